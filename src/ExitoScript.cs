/*
 * Runs the success splash at the end of a card. showExito scales the image up from zero with an
 * elastic tween, plays the success sound and confetti, and when the tween ends starts an endless
 * float. The star count in starts decides the sprite in showWithStars and selectLanguageImage and
 * the clip in playAudioExito; saveDB sets it while it stores a score record. onRelease pauses the
 * game and fades to the cards menu, and goNext moves the active lesson through the unit's page
 * list.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Collections;

public class ExitoScript : MonoBehaviour {

	//Constantes para seleccionar la imagen del exito en el sprite sheet
	private const int kImageEnglish=11;
	private const int kImageValencia = 9;
	private const int kImageCastellano=10;
	private const int kImageBien=15;
	private const int kImageMal=16;

	public ParticleSystem particulasEstrella1;
	public ParticleSystem confetiDelante;
	public ParticleSystem confetiDetras;

	public AudioSource audioSourceEstrella3;
	public AudioSource audioSourceExito;
	public AudioSource audioSourceFallo;

	public AudioClip clip0Estrellas;
	public AudioClip clip1Estrella;
	public AudioClip clip2Estrellas;
	public AudioClip clip3Estrellas;

	public GameObject exitoPrefab;
	public GameObject imageExito;

	//localized
	public tk2dTextMesh lblExito;

	/// <summary>
	/// The switches handle only 0 to 3. Other values fall to default, which leaves the sprite and
	/// clip unchanged.
	/// </summary>
	public int starts = 0;
	PList hsPlist;
	int minis=0;
	float timeToShow = 1.0f;

	void Start () {
		initLocalizedText ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The comparisons are exact and case-sensitive. Any other language keeps the text the label
	/// had in the scene.
	/// </summary>
	private void initLocalizedText(){
		if(GameState.Instance.ActiveUserLanguaje.Equals("ES")){
			lblExito.text = "¡Genial!";
		}
		
		if(GameState.Instance.ActiveUserLanguaje.Equals("VAL")){
			lblExito.text = "Genial!";
		}
		
		if(GameState.Instance.ActiveUserLanguaje.Equals("EN")){
			lblExito.text = "Well done!";
		}
	}

	public void onRelease(){
		
		Debug.Log ("On release del exito...");

		// The game is paused before the fade starts, so play stays frozen while the scene changes.
		GameState.Instance.setGamePaused(true);
		StartCoroutine(goToMainView());
			
	}
	
	IEnumerator goToMainView()
	{
		Debug.Log ("On release del exito... " + starts);
	
		// The fade runs as its own coroutine on this behaviour. goToMainView ends at once without
		// waiting for it.
		StartCoroutine(GameObject.Find("FadeScene").GetComponent<FadeScript>().goToScene("CardsMenu"));
			
		yield break;
	}
	
	/// <summary>
	/// num is added to the active lesson. If the result reaches numPaginas, the start scene loads.
	/// Otherwise the entry "pagina" plus the lesson is read: with 5 pages, lesson 3 and num 1 it
	/// reads "pagina4". An entry containing C000 is loaded as a card in place, and any other entry
	/// loads CuentoScene.
	/// </summary>
	private void goNext(int num){
		//Level List
		string	levelPath = Application.streamingAssetsPath + "/" + GameState.Instance.ActiveUserUnit + "/";
		// Only the file name is used, so the plist path is the unit folder under streaming assets
		// plus contenido.plist.
		var pListfile = new FileInfo("contenido.plist");
		string sLevelPath = levelPath + pListfile.Name;
		hsPlist = new PList(sLevelPath);
		minis = (int)hsPlist ["numPaginas"];

		GameState.Instance.ActiveUserLesson += num;
		
		if (GameState.Instance.ActiveUserLesson >= minis) {
			Application.LoadLevel ("CuentoInicio");
			
		} else {
			GameObject bansaInferior = GameObject.Find("bansaInferior");
			
			if(hsPlist ["pagina" + GameState.Instance.ActiveUserLesson].ToString().Contains("C000")){
				
				StartCoroutine(bansaInferior.GetComponent<LoadInteractivaVisorFichasScript>().loadCard(hsPlist ["pagina" + GameState.Instance.ActiveUserLesson].ToString()));
			}else{
				Application.LoadLevel ("CuentoScene");
			}
		}
	}

	//Cambia la imagen de la exclamación según las estrellas obtenidas
	public void selectLanguageImage(){

		int posImageX = kImageCastellano; // Imagen del spritesheet por defecto
		string language = GameState.Instance.ActiveUserLanguaje;

		// Zero stars selects sprite 0, and any other count selects kImageValencia, so the default
		// set above is always replaced.
		if(starts == 0){
			posImageX = 0;
		}else{
			posImageX = kImageValencia;
		}

		imageExito.GetComponent<tk2dSprite>().SetSprite(posImageX);
		imageExito.GetComponent<tk2dSprite>().color = Utilities.getColor1();

		Debug.Log("ACTIVA LA IMAGEN QUE TOCA " + posImageX);
	}

	private void saveDB()
	{
		DBManager dbm = new DBManager();
		RecordScore record = new RecordScore();
		record.UserID = GameState.Instance.ActiveUserID;
		record.Workbook = GameState.Instance.CurrenCard.FolderName;
		record.Sheet = GameState.Instance.CurrenCard.FolderName;
		record.Stars = 1;
		record.Level = 1;
		// The record always stores 1 star and level 1. Copying it into starts makes a later
		// showWithStars pick kImageMal.
		starts = record.Stars;
		dbm.SaveRecordScore(record);
	}

	//Muestra el ¡Genial!!!
	public IEnumerator showExito(){
	
		// The image is set to zero scale before the prefab is activated, so the tween grows it
		// from nothing. The oncomplete callback calls floatingImage by name on this game object.
		imageExito.transform.localScale = Vector3.zero;
		exitoPrefab.SetActive (true);
	
		iTween.ScaleTo( imageExito, iTween.Hash( "x", 1.0f, "y", 1.0f, "z", 1.0f,
		                                        "time", timeToShow, "easeType", iTween.EaseType.easeOutElastic, "oncompletetarget", gameObject, "oncomplete", "floatingImage") );
			
		//Lanza el sonido
		playSoundExito();
		//Confetis
		rainConfeti();
		yield return 0;
	}

	private void floatingImage(){
		
		float amplitude = 5f;
		
		// Moves the image 5 units up and back once per second, looping forever. The "flota" name
		// lets iTween stop it by name.
		iTween.MoveBy(imageExito, iTween.Hash( "x", 0.0f, "y", amplitude, "easetype", iTween.EaseType.linear, "time", 1.0f, "name", "flota", "looptype", "pingpong"	));
	}

	//Muestra el exito con el número de estrellas seleccionado
	public void showWithStars(){		
		
		// 0 and 1 star share one sprite, and 2 and 3 stars share the other.
		switch(starts){
		case 0:
			imageExito.GetComponent<tk2dSprite>().SetSprite(kImageMal);
			break;
			
		case 1:
			imageExito.GetComponent<tk2dSprite>().SetSprite(kImageMal);
			break;
			
		case 2:
			imageExito.GetComponent<tk2dSprite>().SetSprite(kImageBien);
			break;
			
		case 3:
			imageExito.GetComponent<tk2dSprite>().SetSprite(kImageBien);
			break;
			
		default:
			break;
		}		
	
		Debug.Log("(showWithStars : " + starts);
		
		// Only ages 3, 4 and 5 get a tint. Any other age keeps the current color.
		switch(GameState.Instance.ActiveUserAge){
		case 3:
			imageExito.GetComponent<tk2dSprite>().color = new Color(4f/255f, 148f/255f, 225f/255f,1f);
			break;
		case 4:
			imageExito.GetComponent<tk2dSprite>().color = new Color(167f/255f, 200f/255f,51f/255f,1f);
			break;
		case 5:
			imageExito.GetComponent<tk2dSprite>().color = new Color(252f/255f, 192f/255f,12f/255f,1f);
			break;
		}
		
		iTween.ScaleTo( imageExito, iTween.Hash( "x", 1.0f, "y", 1.0f, "z", 1.0f,
		                               "time", timeToShow, "easeType", iTween.EaseType.easeOutElastic ) );
		
		StartCoroutine (playAudioExito (starts));
	}
	
	IEnumerator playAudioExito(int estrellas)
	{
		// Waits one frame before choosing and playing the clip.
		yield return 0;
		
		switch (estrellas) {
		case 0:
			audioSourceExito.clip = clip0Estrellas;
			break;
		case 1:
			audioSourceExito.clip = clip1Estrella;
			break;
		case 2:
			audioSourceExito.clip = clip2Estrellas;
			break;
		case 3:
			audioSourceExito.clip = clip3Estrellas;
			break;
		default:
			break;
		}
		
		audioSourceExito.Play ();
	}
	
	private void playSoundExito(){
		audioSourceExito.Play();
	}
	
	
	private void playSoundFallo(){
		audioSourceFallo.Play();
	}
	
	//Activa las partículas de la imagen de exito
	public void rainConfeti(){
		
		// EmissionModule is a struct that writes through to its particle system, so setting rate
		// on the local copies changes both confetti systems. Both emit at a constant maximum of
		// 100.
		ParticleSystem.MinMaxCurve max = new ParticleSystem.MinMaxCurve ();
	
		ParticleSystem.EmissionModule emissionDelante = confetiDelante.emission;
		ParticleSystem.EmissionModule emissionDetras = confetiDetras.emission;
	
		max.constantMax = 100;
		
		emissionDelante.rate = max;
		emissionDetras.rate = max;
		
		confetiDelante.Play();
		confetiDetras.Play();
		
		particulasEstrella1.Play();
	}
	
	/// <summary>
	/// Plays the given system after waiting delay seconds.
	/// </summary>
	private IEnumerator showParticulasAfterDelay(ParticleSystem particulas, float delay)
	{
		yield return new WaitForSeconds(delay);
		particulas.Play();
	}

	//Reproduce el audio de Wow con 3 estrellas
	public void playAudio3Stars(){
		audioSourceEstrella3.Play();
	}
}
