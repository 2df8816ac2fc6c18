using UnityEngine;

/// <summary>
/// The time counter of a card: a timer counts down to zero, otherwise it counts the time up. It
/// only runs between start (or resume) and pause, and shows whole seconds in its text mesh.
/// </summary>
public class CounterScript : MonoBehaviour {

	private float counter;
	private bool isTimeCounter;
	private bool running;

	public void initCounter(float counter, bool isTimer, bool startNow)
	{
		this.counter = counter;
		isTimeCounter = isTimer;
		running = startNow;
	}

	public void startCounter()
	{
		running = true;
	}

	public void pauseCounter()
	{
		running = false;
	}

	public void resumeCounter()
	{
		startCounter();
	}

	public void increaseCounter(float time)
	{
		counter += time;
	}

	public float getCounter()
	{
		return counter;
	}

	void Update()
	{
		if (!running) return;
		counter = isTimeCounter ? Mathf.Max(0f, counter - Time.deltaTime) : counter + Time.deltaTime;
		tk2dTextMesh text = GetComponent<tk2dTextMesh>();
		if (text != null) text.text = Mathf.CeilToInt(counter).ToString();
	}

	public bool IsTimeCounter
	{
		get{ return isTimeCounter; }
	}
}
