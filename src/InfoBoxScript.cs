using System.Collections.Generic;
using UnityEngine;
using System.Collections;

/// <summary>
/// Instructions box that pauses the game while shown and plays narration after an opening chime.
/// </summary>
public class InfoBoxScript : MonoBehaviour {
	
	public tk2dTextMesh txtTitle;
	public tk2dTextMesh txtDescription;
	public tk2dTiledSprite sprLayerBackground;
	
	public AudioSource audioSourceInfoBox;
	public AudioSource audioInstruccionesFicha;

	public AudioClip audioShow;
	public AudioClip audioHide;
	
	private bool outside = false;
	private bool clicked = false;

	//Variables con valores generales de la infobox
	private string infoboxGeneralDescription;
	private AudioClip infoBoxGeneralAudio;
	
	private float timeIn = 0.3f;
	private float timeOut = 0.2f;

	// Use this for initialization
	void Start () {
		//Inicialmente la infobox tendrá la escala a 0, evitamos de esta manera el problema de aparición
		//de los objetos para una web (PC1)
		gameObject.transform.FindChild("Box").localScale = new Vector3(0f, 0f, 1f);
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void setTitle(string text)
	{
		//60-09-2014 Se pone en mayúsculas
		txtTitle.text = text.ToUpper();
	}

	/// <summary>
	/// True only after the show delay has passed and until hide finishes.
	/// </summary>
	public bool isShowing(){
		return outside;
	}

	public void setDescription(string text)
	{
		txtDescription.text = text;
		infoboxGeneralDescription = text;
	}

	public void setInfoBoxGeneralDescription(string _description){
		infoboxGeneralDescription = _description;
	}

	public string getInfoBoxGeneralDescription(){
		return infoboxGeneralDescription;
	}

	public void setInfoBoxGeneralAudio(AudioClip _audio){
		infoBoxGeneralAudio = _audio;
	}

	public AudioClip getInfoBoxGeneralAudio(){
		return infoBoxGeneralAudio;
	}

	public delegate void delegateInfoBoxHide();

	public static event delegateInfoBoxHide onInfoBoxHide;

	/// <summary>
	/// Only hides when fully shown, scale x exactly 1, so a tap during the opening tween is
	/// ignored.
	/// </summary>
	public IEnumerator hide()
	{
		//Por si se solapaba con la lectura de la propia infobox, no salía bien
		GameObject go = gameObject.transform.Find("Box").gameObject;
		
		if(outside)
		{
			if(go.transform.localScale.x == 1)
			{	
				audioInstruccionesFicha.Stop();
				// Blocks further clicks until the close delay ends.
				clicked = true;
				
				iTween.ScaleTo(go, iTween.Hash(
				"x", 0.0f, "y", 0.0f, "z", 0.0f,
				"easetype",   iTween.EaseType.easeInSine, "time", timeOut));
				
				(sprLayerBackground).gameObject.SetActive(true);

				playInfoHide();

				//Si alguna pantalla usa la infobox se lanza su evento
				if(onInfoBoxHide != null){
					onInfoBoxHide();
				}
	
				yield return new WaitForSeconds(timeOut);

				outside = false;
				clicked = false;
				
				(sprLayerBackground).gameObject.SetActive(false);
				
				Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
				GameState.Instance.setGamePaused(false);

				//Dejo un margen desde que se pulsa hasta que se desactiva el score
				Invoke("deactivateThisGameObject", 0.8f);

			}
		}
		yield return 0;
	}

	private void deactivateThisGameObject(){
		gameObject.SetActive(false);
		(sprLayerBackground).gameObject.SetActive(true);
	}

	//Mostrar el infobox
	public IEnumerator show()
	{
		//Si ya está mostrandose el infobox no se pierde el tiempo en hacerlo de nuevo
		if(gameObject.activeInHierarchy)
			yield break;
		
		GameState.Instance.setGamePaused(true);

		gameObject.SetActive(true);
		
		GameObject go = gameObject.transform.Find("Box").gameObject;
		
		iTween.ScaleTo(go, iTween.Hash(
			"x", 1.0f, "y", 1.0f, "z", 1.0f,
			"easetype",iTween.EaseType.easeInSine,
			"time", timeIn));
	
		StartCoroutine(playInfoShow());

		// outside becomes true after 0.5 s, which gates hide.
		yield return new WaitForSeconds(0.5f);

		outside = true;
	}

	public void showInfoBox() {

		Debug.Log("showInfoBox");

		// The hidden box is inactive and can start no coroutine: the opening's first step shows it
		// here, then the shown box waits out the rest.
		IEnumerator opening = showInfoBoxWithGeneralInfo ();
		if(opening.MoveNext())
			StartCoroutine(new object[]{opening.Current, opening}.GetEnumerator());
	}

	//Nueva función para mostrar la infoBox con una descripción diferente a la que usan todas, para evitar hacer el push y pop de propiedades cada vez que muestra el infoBox
	public IEnumerator showInfoBoxWithCustomInfo(string _description, AudioClip _audio){
		//Set descripción y audio solicitado
		txtDescription.text = _description;
		audioInstruccionesFicha.clip = _audio;
		
		//Mostrar el infobox
		if(gameObject.activeInHierarchy)
			yield break;
		
		GameState.Instance.setGamePaused(true);
		
		gameObject.SetActive(true);
		
		GameObject go = gameObject.transform.Find("Box").gameObject;
		
		iTween.ScaleTo(go, iTween.Hash(
			"x", 1.0f, "y", 1.0f, "z", 1.0f,
			"easetype",iTween.EaseType.easeInSine,
			"time", timeIn));
					
		StartCoroutine(playInfoShow());
				
		yield return new WaitForSeconds(0.5f);
				
		outside = true;
	}

	//Nueva función para mostrar la infoBox con los datos generales que todas las pantallas usan para el infoBox, añadida en 01-10-14 para evitar hacer el push y pop cada vez
	public IEnumerator showInfoBoxWithGeneralInfo(){
		//Set de la descripción general de la infobox
		setDescription(infoboxGeneralDescription);
		//Set del audio
		audioInstruccionesFicha.clip = infoBoxGeneralAudio;
		

		//Mostrar el infobox
		if(gameObject.activeInHierarchy)
			yield break;
		
		GameState.Instance.setGamePaused(true);
		
		gameObject.SetActive(true);
		
		GameObject go = gameObject.transform.Find("Box").gameObject;
		
		iTween.ScaleTo(go, iTween.Hash(
			"x", 1.0f, "y", 1.0f, "z", 1.0f,
			"easetype",iTween.EaseType.easeInSine,
			"time", timeIn));
		
		StartCoroutine(playInfoShow());
		
		yield return new WaitForSeconds(0.5f);
		
		outside = true;
	}

    public IEnumerator setTitleNarration(string text)
    {
        Debug.Log("setTitleNarration: " + text);
        if (text.Equals(string.Empty))
            yield break;

        // Spaces are escaped so the path forms a valid file URL.
        string audioPath = text.Replace(" ", "%20");
        Debug.Log("auidioPath : " + audioPath);

        WWW www = new WWW("file://" + audioPath);

        while (!www.isDone)
            yield return null;

        audioInstruccionesFicha.clip = www.audioClip;
        // The loaded clip also becomes the general audio for later openings.
        infoBoxGeneralAudio = www.audioClip;
    }
	
	private IEnumerator playInfoShow() {

		Debug.Log ("playInfoShow");

		audioSourceInfoBox.clip = audioShow;
		audioSourceInfoBox.Play ();
		
		// Narration starts after the 0.5 s opening chime.
		yield return new WaitForSeconds (0.5f);

		audioInstruccionesFicha.Play();
	}

	
	private void playInfoHide(){
		audioSourceInfoBox.clip = audioHide;
		audioSourceInfoBox.Play ();
	}

	public void click(tk2dUIItem item){
		if(clicked)
			return;

		StartCoroutine(hide());
	}
}
