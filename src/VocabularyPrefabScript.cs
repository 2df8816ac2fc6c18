using UnityEngine;
using System.Collections;

/// <summary>
/// Controller of one vocabulary card picture: plays the word's sound for the active user language
/// when the picture is pressed and released.
/// </summary>
public class VocabularyPrefabScript : MonoBehaviour 
{
	// Objeto card de la ficha
	private Card card;

	// Prefab donde se muestra esta imagen
	private GameObject prefab;

	// Estaticos que se muestran
	private ElementStatic eStatic;
	
	// Controler del juego
	private GameObject mainController;

	private bool enabled=true;

	// Para identificar cuando hay un mouseDown y un mouseUp sobre el mismo game object
	bool down = false;

	// Sonido de los objetos estaticos
	public AudioSource audioSourceStatic;

	// Imagen
	public tk2dSprite sprImagen;

	// Texto fonetico
	public tk2dTextMesh txtFonetica;

	// Texto traduccion
	public tk2dTextMesh txtTraduccion;

	// Caja donde van las imagenes
	public tk2dSprite sprCaja;
	
	// Use this for initialization
	void Start () 
	{
	}

	
	// Update is called once per frame
	void Update () 
	{
	}

	public void showStatics()
	{
		prefab.transform.localPosition = new Vector3 (eStatic.PosInitialX, eStatic.PosInitialY, (float)eStatic.PosInitialZ);
	}

	public void showStaticAtPosition(Vector3 position)
	{
		prefab.transform.localPosition = position;
	}

	public void onDown()
	{
		// Se pulso el boton
		down = true;
	}
	
	public void onRelease()
	{
		// A release counts only after a press on this same object, so dragging a touch onto the
		// picture plays nothing.
		if (down == false)
		{
			// No hay pulsacion inicial previa, no lanzo el sonido ni la animacion
			return;
		}
		
		down = false;
		
		// Animacion del efecto de pulsacion del objeto
		if (eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje).Length > 0) 
		{
			// The press effect and the sound are only triggered when the static has a sound for
			// the active user language.
			sprCaja.gameObject.GetComponent<ButtonScript>().effectScale(prefab,false);
			playSound();
		}
		else {
			Debug.Log ("No hay sonido...");		
		}
	}

	public IEnumerator loadSound() 
	{
		// Only yields a frame when a clip is already loaded; it does not stop, so the sound file
		// is read again and the clip replaced.
		if (audioSourceStatic.clip) yield return null;

		string strAudio = eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje);
		if (strAudio.Length > 0) 
		{
			WWW www = new WWW ("file://" + card.FolderLocation + "/" + strAudio);
			while (!www.isDone) yield return null;
			audioSourceStatic.clip = www.GetAudioClip (false);
			www.Dispose ();
		}
	}

	public IEnumerator loadSoundAndPlay() 
	{
		if (audioSourceStatic.clip) yield return null;
		
		string strAudio = eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje);
		if (strAudio.Length > 0) 
		{
			WWW www = new WWW ("file://" + card.FolderLocation + "/" + strAudio);
			while (!www.isDone) yield return null;
			
			audioSourceStatic.clip = www.GetAudioClip (false);
			www.Dispose ();
			audioSourceStatic.Play ();
		}
	}
	
	public void playSound()
	{
		if (eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje).Length == 0) return;
		// Ignores taps while the sound is still playing, so repeated taps do not restart it.
		if (audioSourceStatic.isPlaying) return;

		// The first tap loads the clip from disk and plays it once loaded; later taps reuse the
		// cached clip.
		if (!audioSourceStatic.clip) 
		{
			StartCoroutine(loadSoundAndPlay());
		}
		else
		{
			audioSourceStatic.Play ();
		}
	}


	public IEnumerator playSoundWithDelay (float delay)
	{
		yield return new WaitForSeconds(delay);

		// Does nothing if the clip has not finished loading by the end of the delay.
		if (audioSourceStatic.clip && !audioSourceStatic.isPlaying) 
		{
			audioSourceStatic.Play ();
		}
	}

	public void stopSound()
	{
		if (audioSourceStatic.isPlaying) 
		{
			audioSourceStatic.Stop();
		}
	}

	public GameObject Prefab
	{
		get { return prefab;}
		set { prefab = value;}
	}
	
	public ElementStatic Static
	{
		get { return eStatic;}
		set { eStatic = value;}
	}

	public GameObject MainController
	{
		get { return mainController;}
		set { mainController = value;}
	}

	public bool Enabled
	{
		get { return enabled;}
		set { enabled = value;}
	}	

	public Card Card
	{
		get { return card;}
		set { card = value;}
	}

}
