/*
 * Shows the sprite by enabling its renderer and growing it from zero to full size with an elastic
 * bounce over half a second. Hiding shrinks it to zero over 0.2 s after the given delay and leaves
 * the renderer enabled.
 */
using UnityEngine;

public class CheckScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showWithElasticBounce()
	{
		GetComponent<Renderer>().enabled = true;
		gameObject.transform.localScale = new Vector3( 0.0f, 0.0f, 1.0f);

		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic , "oncompletetarget", this.gameObject, "oncomplete", "onComplete"));
	}

	public void onComplete()
	{
	}

	public void hideWithDelay(float delay)
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.2f, "easeType", iTween.EaseType.linear, "delay", delay ) );
	}
}
