/*
 * Drives one touchable picture element on a card page: it places the element's sprite, plays its
 * per-language sound, and reacts to taps according to the card type held by the ViewerController
 * on MainController. In a Memory game the tapped card is turned face up and added to that
 * controller's shared touched list; when the list reaches two, the pair is compared by image name
 * and then either scored or turned back, and the list is emptied. In a Crucigrama game the tap is
 * passed on to CrucigramaScript, and in a Wordsearch game the element briefly enlarges and shows
 * its description. The element's ElementStatic must be set through Static before any method that
 * reads it is called.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Collections;

public class StaticScript : ElementScript {

	/// <summary>
	/// One source plays the show, reverse and success card sounds, so starting one replaces the
	/// clip and cuts off any card sound still playing.
	/// </summary>
	public AudioSource audioSourceFlipCard;
	public AudioSource audioSourceSuccess;
	public AudioSource audioSourceFail;
	public AudioSource audioSourceShowHint;

	public AudioClip audioClipShowCard;
	public AudioClip audioClipReverseCard;
	public AudioClip audioClipSuccessCard;

	/// <summary>
	/// The element's data: position, image names and sounds. It is null until Static is assigned.
	/// </summary>
	private ElementStatic eStatic;

	public AudioSource audioSourceStatic;
	
	//Lista de celdas para el prefab crucigrama
	public List<GameObject> listCeldasCrucigrama = new List<GameObject>();
	
	/// <summary>
	/// Touch gate checked by the Memory and Crucigrama handlers. It is changed through Enabled or
	/// setEnabledWithDelay.
	/// </summary>
	private  bool enabled = true;
	
	void Start() {
		
	}
	
	//Imprime los elementos de tipo imágen Static: Elementos que no son ningún tipo (Juego) 
	public void showStatics(){
		tk2dSprite sprite = Prefab.GetComponent<tk2dSprite>();
		// The Z value is negated, so a larger Z draws further back. For example, PosInitialZ 3
		// gives sorting order -3.
		sprite.SortingOrder = eStatic.PosInitialZ * -1;
		sprite.scale = new Vector2(1,1);
		// Depth is always 0; drawing order comes only from SortingOrder.
		Prefab.transform.localPosition = new Vector3(eStatic.PosInitialX,eStatic.PosInitialY,0);
		showLabel();
	}

	public void showStaticAtPosition(Vector3 position){
		tk2dSprite sprite = Prefab.GetComponent<tk2dSprite>();
		sprite.SortingOrder = eStatic.PosInitialZ * -1;
		sprite.scale = new Vector2(1,1);
		Prefab.transform.localPosition = new Vector3(position.x,position.y,0);
		showLabel();
	}
	
	public void onDown() {
		
	}
	
	/// <summary>
	/// Taps are ignored while the game is paused or over. Otherwise the element's sound plays
	/// whatever the card type.
	/// </summary>
	public void onRelease() {
		
		if (GameState.Instance.getGamePaused() || GameState.Instance.getGameOver()) return;

		if (eStatic.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje).Length > 0){
			playSound();
		}

		ViewerController viewerController = MainController.GetComponent<ViewerController>();
		
		// With two cards already face up, new Memory taps are dropped until the pair has been
		// resolved and the list cleared.
		if (viewerController.Card.Type.Equals("Memory") && viewerController.getListTouchedTouchablesPrefabs().Count < 2){
			
			StartCoroutine(onReleaseMemory());
			
		} else if (viewerController.Card.Type.Equals("Crucigrama")){
			
			onReleaseCrucigrama();
			
		} else if (viewerController.Card.Type.Equals("Wordsearch")){
			
			onReleaseSopaLetras();
			
		}
		
		
	}
	
	private void onReleaseSopaLetras() {
 		showDescription();
	}
		
	public void onReleaseCrucigrama() {
		if (!enabled) return;

		// This script's own GameObject is passed to the Crucigrama controller, which decides what
		// the tap means.
		MainController.GetComponent<CrucigramaScript>().onReleaseTouchableCrucigrama (gameObject);
	}
	
	/// <summary>
	/// Highlights the cells one after another, 0.02 s apart, so five cells take about 0.1 s. It
	/// then shows the marker on the first cell, so the list must hold at least one cell.
	/// </summary>
	public IEnumerator selectCeldasCrucigrama(){
		
		foreach (GameObject celda in listCeldasCrucigrama){
			celda.GetComponent<CeldaCrucigrama>().selectCelda();
			yield return new WaitForSeconds(0.02f);
		}

		listCeldasCrucigrama[0].GetComponent<CeldaCrucigrama>().showMarcador();
	}
	
	/// <summary>
	/// Reverses selectCeldasCrucigrama, clearing the highlight and the marker cell by cell with the
	/// same stagger.
	/// </summary>
	public IEnumerator unselectCeldasCrucigrama(){
		
		foreach (GameObject celda in listCeldasCrucigrama){
			
			celda.GetComponent<CeldaCrucigrama>().unselectCelda();
			celda.GetComponent<CeldaCrucigrama>().hideMarcador();
			yield return new WaitForSeconds(0.02f);
		}
	}
	
	private IEnumerator onReleaseMemory(){
		Debug.Log("On release del memory...");
		// Checks again when the coroutine runs, and also refuses the tap while MemoryScript's
		// reverse countdown is running or the element is disabled.
		if (MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs().Count == 2 || 
		    MainController.GetComponent<MemoryScript>().isCounterToReverseStarted() ||
		    !enabled){
			yield return 0;
		} else {
			playSoundShowCard();
			MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs().Add(Prefab);
			// Turning off the collider stops the same card from being tapped twice and counted as
			// its own pair.
			Prefab.GetComponent<BoxCollider>().enabled = false;
			
			showStaticImage(Prefab.GetComponent<tk2dSprite>());
			
			// Only the tap that completes a pair resolves it; a first tap just leaves its card
			// face up.
			if (MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs().Count == 2){
				
				GameObject prefab1 = MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs()[0];
				GameObject prefab2 = MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs()[1];
				
				if (checkMemoryParity(prefab1.GetComponent<StaticScript>().Static,prefab2.GetComponent<StaticScript>().Static)){
					
					// The 0.5 s pause lets the second card stay visible before scoring. Because
					// the list still holds two cards during the pause, further taps are refused.
					yield return new WaitForSeconds(0.5f);
					
					MainController.GetComponent<ViewerController>().getCurrentPage().SuccessCounter++;
					
					// Each match adds the controller's success time bonus to the counter.
					MainController.GetComponent<ViewerController>().counterPrefab.GetComponent<CounterScript>().
						increaseCounter(MainController.GetComponent<ViewerController>().getCounterTimeToAddWhenSuccess());
					
					prefab1.GetComponent<BoxCollider>().enabled = false;
					prefab2.GetComponent<BoxCollider>().enabled = false;
					
					playSoundSuccessCard();
					
					// The matched cards are raised by one so their scale-up draws above their
					// neighbours. onCompleteRestoreSortingOrder lowers each by one again when its
					// animation ends.
					prefab1.GetComponent<tk2dSprite>().SortingOrder = prefab1.GetComponent<tk2dSprite>().SortingOrder + 1;
					prefab2.GetComponent<tk2dSprite>().SortingOrder = prefab2.GetComponent<tk2dSprite>().SortingOrder + 1;
					
					prefab1.GetComponent<StaticScript>().effectScaleUpDown(1.2f,0.5f);
					prefab2.GetComponent<StaticScript>().effectScaleUpDown(1.2f,0.5f);
				} else {
					
					// Colliders are re-enabled before the pause, but the full list still blocks
					// taps until it is cleared.
					prefab1.GetComponent<BoxCollider>().enabled = true;
					prefab2.GetComponent<BoxCollider>().enabled = true;
					
					yield return new WaitForSeconds(0.5f);
					
					showCeldaImage(prefab1.GetComponent<tk2dSprite>());
					showCeldaImage(prefab2.GetComponent<tk2dSprite>());
					playSoundReverseCard();
				}
				
				// Emptying the shared list lets the next pair start.
				MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs().Clear();
			}	
		}
		
	}
	
	//Genera el efecto de scale down up de los elementos touch de tipo imagen
	public void effectScaleDownUp(float scaleDown, float time){
		// The completion callback is sent by name to Prefab, so Prefab must carry this script for
		// the scale to return to 1.
		iTween.ScaleTo(gameObject, 
		               iTween.Hash("x", scaleDown,
		            "y", scaleDown,
		            "time", time, 
		            "easeType",iTween.EaseType.easeOutBack, 
		            "oncompletetarget", Prefab, 
		            "oncomplete", "onCompleteEffectScaleDownUp"));
	}
	
	private void onCompleteEffectScaleDownUp() {
		
		// Returns to normal scale after a 0.2 s delay over 0.2 s, whatever scale the first step
		// reached.
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f,
		                                  "y", 1f,
		                                  "time", 0.2,
		                                  "delay",0.2f));
	}
	
	//Genera el efecto de scale up down de los elementos touch de tipo imagen
	public void effectScaleUpDown(float scaleUp, float time){
		iTween.ScaleTo(gameObject, 
		               iTween.Hash("x", scaleUp,
		            "y", scaleUp,
		            "time", time, 
		            "easeType",iTween.EaseType.easeOutBack, 
		            "oncompletetarget", Prefab, 
		            "oncomplete", "onCompleteEffectScaleUpDown"));
	}
	
	private void onCompleteEffectScaleUpDown() {

		// This second step also chains to onCompleteRestoreSortingOrder. The scale-up, return and
		// sorting-order restore therefore run as one sequence.
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f,
		                                  "y", 1f,
		                                  "time", 0.2,
		                                  "delay",0.2f,
		                                  "oncompletetarget", Prefab, 
		                                  "oncomplete", "onCompleteRestoreSortingOrder"));

	}

	private void onCompleteRestoreSortingOrder() {

		// Only Memory raises the sorting order before this effect, so only Memory lowers it here.
		if (MainController.GetComponent<ViewerController>().Card.Type.Equals("Memory")){
			Prefab.GetComponent<tk2dSprite>().SortingOrder = Prefab.GetComponent<tk2dSprite>().SortingOrder - 1;
		}
		
	}
	
	//Muestra el texto por sobre la imagen
	public void showLabel(){
		showLabel(eStatic);
	}
	
	//Muestra la descripción de tipo imagen
	private void showDescription(){

		playAudioShowHint();
		// The element grows to 1.3 while its description text grows from 0 to 1. Both take 0.5 s,
		// and the text animation's completion starts descriptionHide.
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.3f,
		                                  "y", 1.3f,
		                                  "time", 0.5f,
		                                  "easeType",iTween.EaseType.easeOutBack));


		// Requires a child named txtDescription under Prefab; Find returns null without it.
		Transform txtDescriptionTr = Prefab.transform.Find("txtDescription");
		GameObject txtDescriptionGO = txtDescriptionTr.gameObject;

		txtDescriptionGO.GetComponent<Renderer>().enabled = true;
		// Scale starts at zero so the text appears to grow out of nothing.
		txtDescriptionGO.transform.localScale = new Vector3(0,0,1);
		
		iTween.ScaleTo(txtDescriptionGO, iTween.Hash("x", 1f,
		                                         "y", 1f,
		                                         "time", 0.5f,
		                                         "easeType",iTween.EaseType.easeOutBack,
		                                         "oncompletetarget", Prefab, 
		                                         "oncomplete", "descriptionHide"));
	}
	
	//Oculta la descripción de tipo imagen
	private void descriptionHide(){

		// After a 1 s hold, the element and the text shrink back together over 0.5 s. The whole
		// hint lasts about 2 s.
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f,
		                                  "y", 1f,
		                                  "time", 0.5f,
		                                  "delay",1f));
		
		Transform txtDescriptionTr = Prefab.transform.Find("txtDescription");
		GameObject txtDescriptionGO = txtDescriptionTr.gameObject;
		
		iTween.ScaleTo(txtDescriptionGO, iTween.Hash("x", 0f,
		                                         "y", 0f,
		                                         "time", 0.5f,
		                                         "delay",1f));
	}

	//Muestra la imagen de una celda de memory cuando una carta es valuelta
	public void showStaticImage(tk2dSprite sprite){	
		// Sets the card's face, taken from the element's own image name without its extension.
		sprite.SetSprite(MainController.GetComponent<ViewerController>().getSpriteCollectionData(),
		                 UtilitiesViewers.stringWithoutExtension(eStatic.ImageName));
	}
	
	//Muestra la imagen de una celda de memory cuando una carta es valuelta
	public IEnumerator showStaticImageWithDelay(float delay){
		yield return new WaitForSeconds (delay);			
		showStaticImage(Prefab.GetComponent<tk2dSprite>());
	}

	public IEnumerator showCeldaImageWithDelay(float delay){
		yield return new WaitForSeconds (delay);			
		showCeldaImage(Prefab.GetComponent<tk2dSprite>());
	}

	//Muestra la imagen de una celda de memory cuando una carta no está valuelta
	public void showCeldaImage(tk2dSprite sprite){
		// Sets the card's back, taken from the image of the Celda attached to the element.
		sprite.SetSprite(MainController.GetComponent<ViewerController>().getSpriteCollectionData(),
		                 			UtilitiesViewers.stringWithoutExtension(Static.Celda.ImageName));
	}
	
	//Habilita y desabilita al elemento para que reciba los touch
	public IEnumerator setEnabledWithDelay(float delay, bool enabledValue){
		yield return new WaitForSeconds (delay);			
		this.enabled = enabledValue;
	}
	
	//Verifica si dos elementos Statics pasados por parámetro son iguales para el caso del memory
	public bool checkMemoryParity(ElementStatic static1, ElementStatic static2){
		// A pair matches when both elements' ImageName strings are exactly equal; case matters.
		if (static1.ImageName.Equals(static2.ImageName)){
			Debug.Log("Pareja");
			return true;
		}else{
			Debug.Log("NO Pareja");
			return false;
		}
	}

	public ElementStatic Static
	{
		get{ return eStatic; }
		set{ eStatic = value; }
	}
		
	public IEnumerator loadSound(){
		Debug.Log ("YloadSound...");

		if (audioSourceStatic.clip) yield return null;
		string strAudio = eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje);

		if (strAudio.Length > 0) {
			// The sound file is read from the card's folder through a file URL.
			WWW www = new WWW ("file://" + Card.FolderLocation + "/" + strAudio);
			// wait until the download is done
			while (!www.isDone){
				yield return null;
			}
		
			// GetAudioClip(false) creates a 2D clip. The WWW is disposed only after the clip has
			// been taken from it.
			audioSourceStatic.clip = www.GetAudioClip (false);
			www.Dispose ();
		}
	}
	
	public IEnumerator loadSoundAndPlay(){
		Debug.Log ("loadSoundAndPlay...");
		if (audioSourceStatic.clip) yield return null;
		string strAudio = eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje);
		if (strAudio.Length > 0) {
			WWW www = new WWW ("file://" + Card.FolderLocation + "/" + strAudio);
			// wait until the download is done
			while (!www.isDone){
				yield return null;
			}
		
			audioSourceStatic.clip = www.GetAudioClip (false);
			www.Dispose ();
			// Unlike loadSound, playback starts as soon as the clip is assigned.
			audioSourceStatic.Play ();
		}
	}
	
	public void playSound(){
		Debug.Log ("playSound...");
		// An element with no sound for the active language plays nothing. A sound already playing
		// is not restarted.
		if (eStatic.getSoundForLanguage (GameState.Instance.ActiveUserLanguaje).Length == 0) return;
		if (audioSourceStatic.isPlaying) return;
		// The first play loads the clip asynchronously and plays it when ready. Later plays reuse
		// the stored clip.
		if (!audioSourceStatic.clip) {
			StartCoroutine(loadSoundAndPlay());
			return;
		}

		audioSourceStatic.Play ();
	}

	public IEnumerator playSoundWithDelay(float delay){
		yield return new WaitForSeconds(delay);			
		// Plays only a clip that is already loaded; this method never loads one.
		if (audioSourceStatic.clip && !audioSourceStatic.isPlaying){
			audioSourceStatic.Play ();
		}
	}
	
	public void stopSound(){
		if (audioSourceStatic.isPlaying){
			audioSourceStatic.Stop ();
		}
	}
	
	public bool Enabled
	{
		get{ return enabled; }
		set{ enabled = value; }
	}
	
	void Update () {	
	}

	private void playSoundShowCard(){
		// The clip is assigned before Play, so the shared source always plays the sound chosen
		// last.
		audioSourceFlipCard.clip = audioClipShowCard;
		audioSourceFlipCard.Play();
	}
	
	private void playSoundReverseCard(){
		audioSourceFlipCard.clip = audioClipReverseCard;
		audioSourceFlipCard.Play();
	}
	
	private void playSoundSuccessCard(){
		audioSourceFlipCard.clip = audioClipSuccessCard;
		audioSourceFlipCard.Play();
	}
	
	public void playAudioSuccess(){
		audioSourceSuccess.Play ();
	}

	public void playAudioFail(){
		audioSourceFail.Play ();
	}

	public void playAudioShowHint(){
		audioSourceShowHint.Play ();
	}

}
