/*
 * Changes a character's sprite over time while a karaoke player plays. loadHabito loads one sprite
 * for each timeline key from Habitos/<age>/ and shows the first one. Player events start, pause or
 * reset an internal clock that Update advances each frame; when the clock passes a new key, that
 * key's sprite is shown.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;

public class HabitoItemController : MonoBehaviour {

	public SpriteRenderer renderer = null;
	private HabitoItemInfo habitoInfo;
	
	/// <summary>
	/// Maps each timeline key, compared against timePlaying in seconds, to its loaded sprite.
	/// </summary>
	private Dictionary<float, Sprite> dictSpritesForTimeLine = new Dictionary<float, Sprite>();

	
	private int currentImageIndex					= 0;
	
	private bool playing 							= false;

	/// <summary>
	/// Clock kept by this object: it is set from the player's time on play and advanced by
	/// Time.smoothDeltaTime while playing.
	/// </summary>
	private float timePlaying;

	// Variables para los sprites
	private float currentKey						= 0f;
	private float lastKey 							= 0f;
	
	// Use this for initialization
	void Start () {
	}

	void OnEnable()
	{
		KaraokePlayerController.onPlayerPlay += onPlayerPlay;
		KaraokePlayerController.onPlayerPause += onPlayerPause;
		KaraokePlayerController.onPlayerStop += onPlayerStop;
		KaraokePlayerController.onPlayerSongFinished += onPlayerSongFinished;
	}

	void OnDisable()
	{
		KaraokePlayerController.onPlayerPlay -= onPlayerPlay;
		KaraokePlayerController.onPlayerPause -= onPlayerPause;
		KaraokePlayerController.onPlayerStop -= onPlayerStop;
		KaraokePlayerController.onPlayerSongFinished -= onPlayerSongFinished;
	}

	// Update is called once per frame
	void Update () {
		if(playing)
		{
			// Keeps the last key, in enumeration order, that is not later than the clock and stops
			// at the first later key. For example, with keys 0, 2.5 and 5 at time 3.1, the result
			// is 2.5.
			foreach(float iteratingKey in dictSpritesForTimeLine.Keys)
			{
				if(iteratingKey <= timePlaying)
				{
					currentKey = iteratingKey;
				}
				else
				{
					break;
				}
			}

			// The sprite is set only when the key changes, and never for key 0 here.
			if(currentKey > 0 && currentKey != lastKey)
			{
				lastKey = currentKey;
				setImageForKey(currentKey);
			}

			// We have to increase it manually because players.time don't work good...
			timePlaying += Time.smoothDeltaTime;
		}
	}
	
	public IEnumerator loadHabito(HabitoItemInfo _habitoInfo)
    {
		habitoInfo = _habitoInfo;
		
		dictSpritesForTimeLine.Clear();
		
		int counter = 0;
		float firstKey = 0f;
		
		// The first key enumerated gives the sprite shown before playback.
		foreach(float iteratingKey in habitoInfo.dictSpritesPathForTimeLine.Keys)
		{
			if(counter == 0)
			{
				firstKey = iteratingKey;
			}
			
			Sprite sprite = Resources.Load<Sprite>(Path.Combine(Path.Combine("Habitos", GameState.Instance.ActiveUserAge.ToString()), habitoInfo.dictSpritesPathForTimeLine[iteratingKey]));

			dictSpritesForTimeLine.Add(iteratingKey, sprite);

			counter++;
		}

		setImageForKey(firstKey);
		
		yield break;
	}

	private void setImageForKey(float key)
	{
		renderer.sprite = dictSpritesForTimeLine[key];
	}
	
	private void setImageForSprite(Sprite _sprite)
	{
		renderer.sprite = _sprite;
	}	


	private void Play()
	{
	}

	private void Pause()
	{
	}

	private void Stop()
	{
		// Retorna el personaje a la imagen original.
		setImageForKey(0);
	}
	
	IEnumerator FadeIn()
	{
		float fadeSpeed = 2f;
		 
		yield return new WaitForSeconds(0.1f);
		renderer.color = new Color(renderer.color.r, renderer.color.g, renderer.color.b, Mathf.Lerp(renderer.color.a, 1.0f, Time.deltaTime * fadeSpeed));		
	}

	/// <summary>
	/// Resumes from the time the player reports, not from this object's own clock.
	/// </summary>
	private void onPlayerPlay(float time)
	{
		Debug.Log("Play en el player. Time: " + time);
		timePlaying = time;

		playing = true;

		Play();
	}

	private void onPlayerPause(float time)
	{
		Debug.Log("Pause en el player...");

		playing = false;

		Pause();
	}

	private void onPlayerStop()
	{
		Debug.Log("Stop en el player...");
		
		// Clearing lastKey lets the next pass through the timeline set each sprite again.
		timePlaying = 0f;
		lastKey = 0f;

		playing = false;

		Stop();
	}

	private void onPlayerSongFinished()
	{
		Debug.Log("fin de la cancion...");
		// Unlike a stop, the end of the song keeps lastKey and the current sprite.
		timePlaying = 0f;

		playing = false;
	}
}

public struct HabitoItemInfo 
{
	/// <summary>
	/// Timeline key mapped to a sprite path relative to Habitos/&lt;age&gt;/.
	/// </summary>
	public Dictionary<float, string> dictSpritesPathForTimeLine;

	public string songPath;

	public HabitoItemInfo(Dictionary<float, string> _dictSpritesPathForTimeLine, string _songPath)
	{
		dictSpritesPathForTimeLine = _dictSpritesPathForTimeLine;
		songPath = _songPath;
	}
}
