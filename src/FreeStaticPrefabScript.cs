/*
 * Places a static element's prefab and plays that element's sound for the current language when it
 * is tapped. showStatics puts the prefab at the element's initial X and Y, and
 * showStaticAtPosition puts it at a given point; both use z 0 and a sorting order from the negated
 * initial Z. The sound is loaded lazily from the card's folder through WWW and kept as the audio
 * source's clip. Prefab, Static and Card must be set before any of these calls.
 */
using UnityEngine;
using System.Collections;

public class FreeStaticPrefabScript : MonoBehaviour {

	private Card card;
	private GameObject prefab;//Prefab asociado a la card que representará al estatico
	private ElementStatic eStatic;
	private GameObject mainController;
	private bool down;
	public AudioSource audioSourceStatic;

	/// <summary>
	/// This field hides the inherited Behaviour.enabled. The Enabled property reads and writes this
	/// flag, not the component's enabled state.
	/// </summary>
	private bool enabled = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void showStatics()
	{
		tk2dSprite tk2d_Image = prefab.GetComponent<tk2dSprite>();
		
		// With an initial Z of 3 the sorting order is -3, so a higher Z draws further behind.
		tk2d_Image.SortingOrder = eStatic.PosInitialZ * -1;		
	
		tk2d_Image.scale = new Vector3(1,1,1);

		prefab.transform.localPosition = new Vector3(eStatic.PosInitialX, eStatic.PosInitialY, 0);
	}
	
	public void showStaticAtPosition(Vector3 position)
	{
		tk2dSprite tk2d_Image = prefab.GetComponent<tk2dSprite>();
		
		tk2d_Image.SortingOrder = eStatic.PosInitialZ * -1;		
	
		tk2d_Image.scale = new Vector3(1,1,1);

		prefab.transform.localPosition = new Vector3(position.x, position.y, 0);
	}

	public void onDown()
	{
		down = true;
	}
	
	public void onRelease()
	{		
		// A release without an earlier onDown is ignored. Clearing the flag makes each press count
		// for one release only.
		if (!down)
			return;
		
		down = false;

		// Only an element with a sound in the current language gets the click scale effect and the
		// sound.
		if (eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje).Length > 0) {
			// Efecto de clic para el término estático
			prefab.GetComponent<ButtonScript>().effectScale(prefab, false);

			playSound();
		}
	}
	
	public IEnumerator loadSound()
	{
		if (audioSourceStatic.clip)
			yield return null;

		string strAudio = eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje);


		//Si tiene algun sonido da para cargar la lista
		if (strAudio.Length > 0) {

			WWW www = new WWW("file://"+ card.FolderLocation + "/" + strAudio);
				
			while (!www.isDone)
				yield return null;
			
	
			// The request is disposed after the clip is taken from it.
			audioSourceStatic.clip = www.GetAudioClip(false);
			www.Dispose();
		}
	}
	
	public IEnumerator loadSoundAndPlay()
	{
		if (audioSourceStatic.clip)
			yield return null;
		
		string strAudio = eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje);
	

		//Si tiene algun sonido da para cargar la lista
		if (strAudio.Length > 0) {
			

			WWW www = new WWW("file://"+ card.FolderLocation + "/" + strAudio);
			
			while (!www.isDone)
				yield return null;
			
			
			audioSourceStatic.clip = www.GetAudioClip(false);
			www.Dispose();
			audioSourceStatic.Play();
		}
	}
	
	public void playSound()
	{
		if (eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje).Length == 0)
			return;

		// A tap during playback is ignored, so repeated taps do not restart the sound.
		if (audioSourceStatic.isPlaying)
			return;
		
		// The first play loads the clip and then plays it. Later plays reuse the clip kept on the
		// audio source.
		if (!audioSourceStatic.clip)
		{ 

			StartCoroutine(loadSoundAndPlay());

		}else
		{
			audioSourceStatic.Play();
		}
	}
	
	public IEnumerator playSoundWithDelay(float delay)
	{
		yield return new WaitForSeconds(delay);
	
		// After the delay it plays only if a clip is already loaded and nothing is playing.
		if (audioSourceStatic.clip && !audioSourceStatic.isPlaying){
			audioSourceStatic.Play();
		}
	}
	
	public void stopSound()
	{
		if (audioSourceStatic.isPlaying)
			audioSourceStatic.Stop();
	}
	
	
	//Getters & setters
	public GameObject Prefab
	{
		get{return prefab;}
		set{prefab = value;}
	}
	
	public ElementStatic Static
	{
		get{return eStatic;}
		set{eStatic = value;}
	}
	
	public GameObject MainController
	{
		get{return mainController;}
		set{mainController = value;}
	}

	public bool Enabled
	{
		get{return enabled;}
		set{enabled = value;}
	}

	public Card Card{
		get{ return card; }
		set{ card = value; }
	}
}
