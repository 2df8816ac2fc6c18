/*
 * Drives one tappable element of a card viewer. It places and sizes the element's sprite, and on
 * release it sends the tap to a handler picked by the card type string. The handlers read the
 * correctOne flag through checkContainer, update counters and the touched list on the controller
 * found on MainController, and swap sprites, spawn check prefabs or play sounds. Update records
 * the world point of the last mouse-down raycast hit, so checkPixelHasAlpha can use it on release.
 * Touchable must be assigned before any show or release method runs, since these read eTouchable.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Card, Prefab, MainController, txtLabel and showLabel(ElementTouchable) are used without being
/// declared here, so they come from ElementScript.
/// </summary>
public class TouchableScript : ElementScript {

	/// <summary>
	/// Element data behind this script, set through the Touchable property.
	/// </summary>
	private ElementTouchable eTouchable;
	public AudioSource audioSourceFlipCard;
	public AudioSource audioSourceSuccess;
	public AudioSource audioSourceFail;
	public AudioSource audioSourceShowHint;

	public AudioClip audioClipShowCard;
	public AudioClip audioClipReverseCard;
	public AudioClip audioClipSuccessCard;
	/// <summary>
	/// Whether this touchable is a target; checkContainer returns it, and a correct Seleccion tap
	/// clears it so a second tap no longer counts.
	/// </summary>
	private bool correctOne;
	/// <summary>
	/// Set to true by checkContainer every time it is consulted outside pause and game over.
	/// </summary>
	private bool cheked;
	/// <summary>
	/// Crossword cells of this word, in order; selectCeldasCrucigrama puts the marker on index 0,
	/// so the list needs at least one cell.
	/// </summary>
	public List<GameObject> listCeldasCrucigrama = new List<GameObject>();
	public ViewerController viewerController;

	/// <summary>
	/// Gates crossword and Memory taps; changed through Enabled or setEnabledWithDelay.
	/// </summary>
	private bool enabled = true;
	/// <summary>
	/// Flipped by every Libre tap to alternate between the two images.
	/// </summary>
	private bool successImageShowed = false;
	/// <summary>
	/// Passed to the paint controller before being set, so the first successful paint reports false
	/// and later ones report true.
	/// </summary>
	private bool wasPainted = false;

	/// <summary>
	/// World-space point written by Update and read by checkPixelHasAlpha.
	/// </summary>
	private Vector3 tappedPosition;
	

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Sorting order is the negated stored Z, so PosInitialZ 3 gives order -3 and draws behind an
	/// element with Z 1. Translation cards without images use the sliced sprite, which is resized
	/// to fit the label afterwards; all other cards use the plain sprite.
	/// </summary>
	public void showTouchable(){
		if(Card.Type.Equals("Translation") && !Card.SonImagenes){
			tk2dSlicedSprite tkSlicedSprite=Prefab.GetComponent<tk2dSlicedSprite>();
			tkSlicedSprite.SortingOrder=eTouchable.PosInitialZ *-1;
			tkSlicedSprite.scale=new Vector2(1,1);
			Prefab.transform.localPosition=new Vector3(eTouchable.PosInitialX,eTouchable.PosInitialY,0);
		}else{
			tk2dSprite tkSprite=Prefab.GetComponent<tk2dSprite>();
			tkSprite.SortingOrder=eTouchable.PosInitialZ *-1;
			tkSprite.scale=new Vector2(1,1);
			Prefab.transform.localPosition=new Vector3(eTouchable.PosInitialX,eTouchable.PosInitialY,0);

		}
		// Must run before the resize below, because the width is measured from txtLabel.text.
		showLabel();
		if(Card.Type.Equals("Translation") && !Card.SonImagenes){
			tk2dSlicedSprite tkSlicedSprite=Prefab.GetComponent<tk2dSlicedSprite>();
			// The label width plus 20 is doubled: an estimated width of 100 gives dimensions.x =
			// (100 + 20) * 2 = 240. The height is twice the untrimmed bounds height.
			tkSlicedSprite.dimensions=new Vector2((txtLabel.GetEstimatedMeshBoundsForString(txtLabel.text).size.x+20)*2,tkSlicedSprite.GetUntrimmedBounds().size.y*2);
			tkSlicedSprite.SetBorder(0.2f,0.1f,0.5f,0.1f);

			// The collider takes half of each dimension, so a width of 240 gives a collider 120
			// wide.
			gameObject.GetComponent<BoxCollider>().size=new Vector2(tkSlicedSprite.dimensions.x*0.5f,tkSlicedSprite.dimensions.y*0.5f);

		}
	}
	/// <summary>
	/// Same as showTouchable, except the given position is used and then stored back into
	/// eTouchable, so a later showTouchable reuses it.
	/// </summary>
	public void showTouchableAtPosition(Vector3 position){
		if(Card.Type.Equals("Translation") && !Card.SonImagenes){
			tk2dSlicedSprite tkSlicedSprite=Prefab.GetComponent<tk2dSlicedSprite>();
			// Reads the old PosInitialZ, because the new Z is stored only further down.
			tkSlicedSprite.SortingOrder=eTouchable.PosInitialZ *-1;
			tkSlicedSprite.scale=new Vector2(1,1);
			Prefab.transform.localPosition=new Vector3(position.x,position.y,0);
		}else{
			tk2dSprite tkSprite=Prefab.GetComponent<tk2dSprite>();
			tkSprite.SortingOrder=eTouchable.PosInitialZ *-1;
			tkSprite.scale=new Vector2(1,1);
			Prefab.transform.localPosition=new Vector3(position.x,position.y,0);
			
		}
		eTouchable.PosInitialX=position.x;
		eTouchable.PosInitialY=position.y;
		// Truncates z, so 2.7 is stored as 2.
		eTouchable.PosInitialZ=(int)position.z;
		showLabel();
		if(Card.Type.Equals("Translation") && !Card.SonImagenes){
			tk2dSlicedSprite tkSlicedSprite=Prefab.GetComponent<tk2dSlicedSprite>();
			tkSlicedSprite.dimensions=new Vector2((txtLabel.GetEstimatedMeshBoundsForString(txtLabel.text).size.x+20)*2,tkSlicedSprite.GetUntrimmedBounds().size.y*2);
			tkSlicedSprite.SetBorder(0.2f,0.1f,0.5f,0.1f);
			
			gameObject.GetComponent<BoxCollider>().size=new Vector2(tkSlicedSprite.dimensions.x*0.5f,tkSlicedSprite.dimensions.y*0.5f);
			
		}
	}

	public void onDown(){
	}
	/// <summary>
	/// Taps are ignored during pause or game over. If the element has a sound for the active
	/// language, the hint plays before the tap is routed.
	/// </summary>
	public void onRelease(){
		if(GameState.Instance.getGamePaused() || GameState.Instance.getGameOver()){
			return;
		}

		//Si el touchable tiene sonido, al hacer click reproduce el audio
		if(eTouchable.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje).Length>0){
			playAudioShowHint();
		}

		// Cached here; checkForScroll, showCheck and the handlers cast or read it, so they depend
		// on onRelease running first.
		viewerController=MainController.GetComponent<ViewerController>();
		//Si es de tipo Translation
		if(Card.Type.Equals("Translation")){
			StartCoroutine(MainController.GetComponent<SeleccionOrdenadoScript>().selectedIsCorrect(gameObject));
			
		}else if(viewerController.Card.Type.Equals("Memory")){
			// Once two Memory cards are face up, further taps start nothing until onReleaseMemory
			// clears the list.
			if(viewerController.getListTouchedTouchablesPrefabs().Count<2){
				StartCoroutine(onReleaseMemory());
			}

		}else if(viewerController.Card.Type.Equals("MemoryObjective")){
			StartCoroutine(onReleaseMemoryObjectives());

		}else if(viewerController.Card.Type.Equals("Crucigrama")){
			onReleaseCrucigrama();
		}else if(viewerController.Card.Type.Equals("Wordsearch")){
			onReleaseSopaLetras();
		}else if(viewerController.Card.Type.Equals("Difference")){
			onReleaseDifference();
		}else if(viewerController.Card.Type.Equals("Seleccion")){
			onReleaseSeleccionObjetivos();
		}else if(viewerController.Card.Type.Equals("SelectPaint")){
			onReleaseSelectPaint();
		}else if(viewerController.Card.Type.Equals("Libre")){
			onReleaseSelectLibre();
		}
	}

	/// <summary>
	/// Both branches return false, so onReleaseDifference goes on to check the target.
	/// </summary>
	private bool checkForScroll(){
		if(viewerController.Card.Type.Equals("Difference")){
			return false;
		}

		return false;
	}

	/// <summary>
	/// Each tap alternates the sprite, starting with SuccessImageName because successImageShowed
	/// begins false.
	/// </summary>
	private void onReleaseSelectLibre(){

		if(successImageShowed)gameObject.GetComponent<tk2dSprite>().SetSprite(UtilitiesViewers.stringWithoutExtension(eTouchable.ImageName));
				else gameObject.GetComponent<tk2dSprite>().SetSprite(UtilitiesViewers.stringWithoutExtension(eTouchable.SuccessImageName));

				successImageShowed = !successImageShowed;
		
	}

	/// <summary>
	/// A correct tap shows the success sprite or a check, counts the hit and disables both the UI
	/// item and the collider, so each target counts once.
	/// </summary>
	private void onReleaseSeleccionObjetivos(){
		SeleccionObjetivosScript seleccionObjetivosScript=(SeleccionObjetivosScript)viewerController;
		if(checkContainer()){
			if(eTouchable.SuccessImageName.Length>0){
				gameObject.GetComponent<tk2dSprite>().SetSprite(UtilitiesViewers.stringWithoutExtension(eTouchable.SuccessImageName));
			}else{
				showCheck();
				// The check is removed after one second unless the card keeps checks.
				if(!Card.KeepCheck){
					StartCoroutine(hideCheckIn(1f));
				}
			}
			correctOne=false;
			seleccionObjetivosScript.CountCorrect++;
			StartCoroutine(seleccionObjetivosScript.selectedIsCorrect(true));
			((tk2dUIItem)GetComponent(typeof(tk2dUIItem))).enabled=false;
			GetComponent<BoxCollider>().enabled=false;
		}else{
			StartCoroutine(seleccionObjetivosScript.selectedIsCorrect(false));
			// A wrong tap shakes the element by 15 units on x and y for 0.5 seconds.
			iTween.ShakePosition(gameObject, iTween.Hash("x",15f, "y",15f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutElastic));
		}
	}

	/// <summary>
	/// The item and collider are disabled whether or not the tap hit a difference, so any tap
	/// spends this touchable.
	/// </summary>
	private void onReleaseDifference(){
		if(checkForScroll()){
			GarbenorDebug.Log("Hay scroll");
			return;
		}

		if(checkContainer()){
			DifferencesScript differencesScript=(DifferencesScript)viewerController;
			// The controller is told which difference was found by the element's Id.
			StartCoroutine(differencesScript.selectedIsCorrect(eTouchable.Id));
		}
		((tk2dUIItem)GetComponent(typeof(tk2dUIItem))).enabled=false;
		GetComponent<BoxCollider>().enabled=false;
	}

	/// <summary>
	/// Paints only when the element is a target, the pixel under the tap is not transparent and the
	/// selected colour has alpha above zero; otherwise failure is reported with the current
	/// wasPainted.
	/// </summary>
	private void onReleaseSelectPaint(){

		PintarSeleccionScript pintarSeleccionScript=(PintarSeleccionScript)viewerController;

		if(checkContainer() && checkPixelHasAlpha() ){
			Color color=pintarSeleccionScript.ColorSelected;
			if(color.a>0){
				gameObject.GetComponent<tk2dSprite>().color=color;
				StartCoroutine(pintarSeleccionScript.selectedIsCorrect(true,wasPainted));
				wasPainted=true;
				return;
				
			}
		}
		StartCoroutine(pintarSeleccionScript.selectedIsCorrect(false,wasPainted));
	}

	private void onReleaseSopaLetras(){
		showDescription();
	}

	/// <summary>
	/// Ignored while disabled; otherwise the crossword controller handles the tap and receives this
	/// GameObject.
	/// </summary>
	public void onReleaseCrucigrama(){
		if(!enabled){
			return;
		}
		MainController.GetComponent<CrucigramaScript>().onReleaseTouchableCrucigrama(gameObject);
	}

	/// <summary>
	/// Selects the cells one by one, 0.02 seconds apart, so five cells take about 0.1 seconds; the
	/// marker then appears on the first cell.
	/// </summary>
	public IEnumerator selectCeldasCrucigrama(){
		foreach (GameObject celda in listCeldasCrucigrama) {
			celda.GetComponent<CeldaCrucigrama>().selectCelda();
			yield return new WaitForSeconds(0.02f);
		}
		listCeldasCrucigrama[0].GetComponent<CeldaCrucigrama>().showMarcador();
	}
	/// <summary>
	/// Undoes selectCeldasCrucigrama with the same pacing, removing the marker from every cell.
	/// </summary>
	public IEnumerator unselectCeldasCrucigrama(){
		foreach (GameObject celda in listCeldasCrucigrama) {
			celda.GetComponent<CeldaCrucigrama>().unselectCelda();
			celda.GetComponent<CeldaCrucigrama>().hideMarcador();
			yield return new WaitForSeconds(0.02f);
		}
	}

	/// <summary>
	/// Scans every GameObject in the scene and finds check clones by their ToString text. It
	/// shrinks them to zero over 0.4 seconds but does not destroy them.
	/// </summary>
	public void hideLastCheck(){
		GameObject[] allObjects=(GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
			foreach (GameObject check in allObjects) {
				if(check.ToString().Equals("CheckPrefab(Clone) (UnityEngine.GameObject)")){
					iTween.ScaleTo(check, iTween.Hash("x",0f,"y",0f,"z",check.transform.localScale.z,"easetype", iTween.EaseType.easeOutSine,"time",.4f));
						
				}
			}
	}


	/// <summary>
	/// After the delay, each check is shrunk and then destroyed in turn, 0.4 seconds apiece, so
	/// three checks finish 1.2 seconds after the delay.
	/// </summary>
	public IEnumerator hideCheckIn(float delay){
		yield return new WaitForSeconds(delay);
		
		//Busco los checks para esconderlos
		GameObject[] allObjects=(GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));

		foreach (GameObject check in allObjects) {
			if(check.ToString().Equals("CheckPrefab(Clone) (UnityEngine.GameObject)")){
				iTween.ScaleTo(check, iTween.Hash("x",0f,"y",0f,"z",check.transform.localScale.z,"easetype", iTween.EaseType.easeOutSine,"time",.4f));
				yield return new WaitForSeconds(.4f);
				Destroy(check);
			}
		}
	}

	/// <summary>
	/// Turns tappedPosition into texture coordinates by subtracting the bottom-left corner of the
	/// renderer bounds. With the centre at (200,100) and a size of 100x50, the corner is (150,75),
	/// and a tap at (170,90) reads pixel (20,15).
	/// </summary>
	public bool checkPixelHasAlpha(){
		tk2dSprite sprite=(tk2dSprite)gameObject.GetComponent(typeof(tk2dSprite));
		Texture2D texture=(Texture2D)UtilitiesViewers .getTexture2D(sprite);
		
		Vector3 spriteCenter=gameObject.GetComponent<Renderer>().bounds.center;
		int width=(int)gameObject.GetComponent<Renderer>().bounds.size.x;
		int height=(int)gameObject.GetComponent<Renderer>().bounds.size.y;
		
		int x= (int)(spriteCenter.x-width*0.5);
		int y =  (int)(spriteCenter.y-height*0.5);
		
		int finalX=(int)tappedPosition.x-x;
		int finalY=(int)tappedPosition.y-y;
		
		// The cast truncates, so only alpha 1.0 gives 1; any lower alpha returns false.
		int alpha=(int)texture.GetPixel(finalX, finalY).a;

		if(alpha==0)return false;
		return true;
	}

	/// <summary>
	/// Returns false during pause or game over without setting cheked; otherwise marks the element
	/// as checked and returns correctOne.
	/// </summary>
	public bool checkContainer(){
		if(GameState.Instance.getGamePaused() || GameState.Instance.getGameOver()){
			return false;
		}

		cheked=true;

		return correctOne;
	}

	private void showSubstitutionImage(){
		gameObject.GetComponent<tk2dSprite>().SetSprite(UtilitiesViewers.stringWithoutExtension(eTouchable.ImageSustitucionName));
	}

	/// <summary>
	/// Parents a check to Prefab, centred and drawn one sorting order above it, then bounces it in.
	/// </summary>
	public void showCheck(float posX,float posY, float posZ){
		GarbenorDebug.Log("Muestra el check");
		GameObject checkInstanced=(GameObject)GameObject.Instantiate(Resources.Load("Prefabs/Viewer/CheckPrefab",typeof(GameObject)));
		checkInstanced.transform.parent=Prefab.transform;
		checkInstanced.GetComponent<tk2dSprite>().SortingOrder=Prefab.GetComponent<tk2dSprite>().SortingOrder+1;
		checkInstanced.transform.localPosition=new Vector3(0,0,0);
		checkInstanced.GetComponent<CheckScript>().showWithElasticBounce();
		// Uses viewerController, which onRelease sets. The check hides after one second unless the
		// card has a single objective.
		if (!viewerController.GetComponent<SeleccionObjetivosScript>().isObjetivoUnicoCard()) {
			checkInstanced.GetComponent<CheckScript>().hideWithDelay(1f);
		}
	}

	/// <summary>
	/// Spawns the hit animation at this element's local position.
	/// </summary>
	public void showCircleAnimation(){
		GameObject aciertoDiferencias=(GameObject)GameObject.Instantiate(Resources.Load("Prefabs/Viewer/AnimAciertoDiferenciasPrefab",typeof(GameObject)));
		aciertoDiferencias.transform.localPosition=gameObject.transform.localPosition;
	}

	/// <summary>
	/// Shows the success sprite when there is one; otherwise an unparented check grows from zero to
	/// 0.7 scale over 0.3 seconds at this element's local position.
	/// </summary>
	public void showCheck(){

		if(eTouchable.SuccessImageName.Length>0){
			GarbenorDebug.Log("TIENE IMAGEN DE SUSTITUCION");
			gameObject.GetComponent<tk2dSprite>().SetSprite(UtilitiesViewers.stringWithoutExtension(eTouchable.SuccessImageName));
		}else{
			GarbenorDebug.Log("MUESTRA EL CHECK");
			GameObject checkInstanced=(GameObject)GameObject.Instantiate(Resources.Load("Prefabs/Viewer/CheckPrefab",typeof(GameObject)));
			checkInstanced.transform.localPosition=transform.localPosition;
			checkInstanced.transform.localScale=new Vector3(0,0,checkInstanced.transform.localScale.z);
			iTween.ScaleTo(checkInstanced, iTween.Hash("x",0.7f,"y",0.7f,"z",checkInstanced.transform.localScale.z,"easetype", iTween.EaseType.easeOutElastic,"time",.3f));
		}
	}

	/// <summary>
	/// The element joins the touched list and loses its collider. A hit increments SuccessCounter,
	/// plays the language-specific success sound if one exists or the default otherwise, and
	/// reveals the image.
	/// </summary>
	private IEnumerator onReleaseMemoryObjectives(){
		playSoundShowCard();
		MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs().Add(Prefab);
		Prefab.GetComponent<BoxCollider>().enabled=false;
		if(checkContainer()){
			MainController.GetComponent<ViewerController>().getCurrentPage().SuccessCounter++;

			//Reproduce el sonido de victoria
			if(eTouchable.SuccessSound.ContainsKey(GameState.Instance.ActiveUserLanguaje)){
				StartCoroutine(MainController.GetComponent<ViewerController>().loadSoundType(eTouchable,eTouchable.SuccessSound));
			}else{
				audioSourceSuccess.Play();
			}
			showTouchableImage(Prefab.GetComponent<tk2dSprite>());
		}else{//Es incorrecto

			// On a miss the fail is counted and the collider is enabled again. After 0.5 seconds
			// both images are shown, unless the solution is given by sound, and then the
			// controller turns the cards back. SuccessCounter is reset to zero, so the run of hits
			// starts over.
			MainController.GetComponent<ViewerController>().getCurrentPage().Fails++;
			Prefab.GetComponent<BoxCollider>().enabled=true;
			yield return new WaitForSeconds(0.5f);

				if(!Card.SolutionBySound){
					showCeldaImage(Prefab.GetComponent<tk2dSprite>());
					showTouchableImage(Prefab.GetComponent<tk2dSprite>());
					yield return new WaitForSeconds(1f);
				}

				MainController.GetComponent<MemoryObjectiveScript>().showReverseCards();

			playAudioFail();

			MainController.GetComponent<ViewerController>().getCurrentPage().SuccessCounter=0;
		}
		
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Does nothing if two cards are already up, the reverse countdown is running or this element
	/// is disabled. Otherwise it flips the card and adds it to the touched list.
	/// </summary>
	private IEnumerator onReleaseMemory(){
		if(MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs().Count==2 || MainController.GetComponent<MemoryScript>().isCounterToReverseStarted() || !enabled){
			yield return 0;
		}else{
			playSoundShowCard();
			MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs().Add(Prefab);
			Prefab.GetComponent<BoxCollider>().enabled=false;

			showTouchableImage(Prefab.GetComponent<tk2dSprite>());
			//Si hay dos cartas seleccionadas se comprueba si son pareja
			if(MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs().Count==2){
				GameObject gameObject1= MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs()[0];
				GameObject gameObject2= MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs()[1];
				
				
				// A match adds a success, adds time to the counter and locks both cards. It raises
				// their sorting order by one while they pulse; onCompleteRestoreSortingOrder
				// lowers it again.
				if(checkMemoryParity(gameObject1.GetComponent<TouchableScript>().Touchable,gameObject2.GetComponent<TouchableScript>().Touchable)){
					yield return new WaitForSeconds(0.5f);
					MainController.GetComponent<ViewerController>().currentPage.SuccessCounter++;
					MainController.GetComponent<ViewerController>().counterPrefab.GetComponent<CounterScript>().increaseCounter(MainController.GetComponent<ViewerController>().getCounterTimeToAddWhenSuccess());
					gameObject1.GetComponent<BoxCollider>().enabled=false;
					gameObject2.GetComponent<BoxCollider>().enabled=false;
					
					playAudioSuccess()  ;

					tk2dSprite spriteTouchable1=gameObject1.GetComponent<tk2dSprite>();
					spriteTouchable1.SortingOrder=spriteTouchable1.SortingOrder+1;
					tk2dSprite spriteTouchable2=gameObject2.GetComponent<tk2dSprite>();
					spriteTouchable2.SortingOrder=spriteTouchable2.SortingOrder+1;
					
					gameObject1.GetComponent<TouchableScript>().effectScaleUpDown(1.2f,0.5f);
					gameObject2.GetComponent<TouchableScript>().effectScaleUpDown(1.2f,0.5f);
				}else{//Es incorrecto					
					
						// The one-second wait keeps both faces visible before they turn back to
						// the cell image.
						yield return new WaitForSeconds(1f);
					
					//Suma los fallos en la pagina
					MainController.GetComponent<ViewerController>().currentPage.Fails++;

					//El prefab puede volverse a seleccionar
					gameObject1.GetComponent<BoxCollider>().enabled=true;
					gameObject2.GetComponent<BoxCollider>().enabled=true;

					showCeldaImage(gameObject1.GetComponent<tk2dSprite>());
					showCeldaImage(gameObject2.GetComponent<tk2dSprite>());
					playAudioFail();
				}
				//Limpia la lista de seleccionados
				MainController.GetComponent<ViewerController>().getListTouchedTouchablesPrefabs().Clear();
			}
		}
	}

	
	/// <summary>
	/// Scales to scaleDown, then onCompleteEffectScaleDownUp returns to 1. The callback is sent to
	/// Prefab, so Prefab must carry this script.
	/// </summary>
	public void effectScaleDownUp(float scaleDown,float time){
		iTween.ScaleTo(gameObject, iTween.Hash("x",scaleDown,"y",scaleDown,"time",time,"easeType",iTween.EaseType.easeOutElastic,"oncompletetarget",Prefab,"oncomplete","onCompleteEffectScaleDownUp"));
	}

	private void onCompleteEffectScaleDownUp(){
		iTween.ScaleTo(gameObject, iTween.Hash("x",1f,"y",1f,"time",0.2,"delay",0.2f));
	}

	/// <summary>
	/// Scales up over time, returns to 1 over 0.2 seconds after a 0.2 second delay, and then
	/// restores the sorting order.
	/// </summary>
	public void effectScaleUpDown(float scaleUp,float time){
		iTween.ScaleTo(gameObject, iTween.Hash("x",scaleUp,"y",scaleUp,"time",time,"easeType",iTween.EaseType.easeOutElastic,"oncompletetarget",Prefab,"oncomplete","onCompleteEffectScaleUpDown"));
	}
	
	private void onCompleteEffectScaleUpDown(){
		iTween.ScaleTo(gameObject, iTween.Hash("x",1f,"y",1f,"time",0.2,"delay",0.2f,"oncompletetarget",Prefab,"oncomplete","onCompleteRestoreSortingOrder"));
	}

	/// <summary>
	/// Only Memory cards decrement, matching the increment made in onReleaseMemory.
	/// </summary>
	private void onCompleteRestoreSortingOrder(){
		//Restaura el sortingOrder
		if(MainController.GetComponent<ViewerController>().Card.Type.Equals("Memory")){
			tk2dSprite spriteTouchable=Prefab.GetComponent<tk2dSprite>(); 
			spriteTouchable.SortingOrder=spriteTouchable.SortingOrder-1;
		}
	}

	/// <summary>
	/// Pulses to 1.1 and back; the second tween waits 0.5 seconds so it starts after the first. It
	/// reveals the txtDescription child, which must exist, growing it from zero, and
	/// descriptionHide runs when that tween finishes.
	/// </summary>
	private void showDescription(){
		playAudioShowHint();

		iTween.ScaleTo(gameObject, iTween.Hash("x",1.1f,"y",1.1f, "time", 0.5f,"easeType",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(gameObject, iTween.Hash("x",1f,"y",1f,"time", 0.3f,"easeType",iTween.EaseType.easeOutSine,"delay",0.5f));
		Transform txtDescription=Prefab.transform.Find("txtDescription");
		GameObject txtDescriptionObj=txtDescription.gameObject;
		txtDescriptionObj.GetComponent<Renderer>().enabled=true;
		txtDescriptionObj.transform.localScale=new Vector3(0,0,1);
		iTween.ScaleTo(txtDescriptionObj, iTween.Hash("x",1f,"y",1f,"time",0.5f, "easeType",iTween.EaseType.easeOutElastic,"oncompletetarget",Prefab,"oncomplete","descriptionHide"));			
	}

	/// <summary>
	/// Shrinks the description back to zero after a one-second delay.
	/// </summary>
	private void descriptionHide(){
		iTween.ScaleTo(gameObject, iTween.Hash("x",1f,"y",1f,"time",0.5f,"delay",1f));
		Transform txtDescription=Prefab.transform.Find("txtDescription");
		GameObject txtDescriptionObj=txtDescription.gameObject;
		iTween.ScaleTo(txtDescriptionObj, iTween.Hash("x",0f,"y",0f,"time",0.5f,"delay",1f));
	}

	/// <summary>
	/// Sets the face image from the controller's sprite collection.
	/// </summary>
	public void showTouchableImage(tk2dSprite sprite){
		sprite.SetSprite(MainController.GetComponent<ViewerController>().getSpriteCollectionData(), UtilitiesViewers.stringWithoutExtension(eTouchable.ImageName));
	}
	public IEnumerator showTouchableImageWithDelay(float delay){
		yield return new WaitForSeconds(delay);
		showTouchableImage(Prefab.GetComponent<tk2dSprite>());
	}
	public IEnumerator showCeldaImageWithDelay(float delay){
		yield return new WaitForSeconds(delay);
		showCeldaImage(Prefab.GetComponent<tk2dSprite>());
	}
	/// <summary>
	/// Sets the cell image, the face-down look used for Memory cards.
	/// </summary>
	public void showCeldaImage(tk2dSprite sprite){
		sprite.SetSprite(MainController.GetComponent<ViewerController>().getSpriteCollectionData(), UtilitiesViewers.stringWithoutExtension(Touchable.Celda.ImageName));
	}
	public IEnumerator setEnabledWithDelay(float delay, bool enabledValue){
		yield return new WaitForSeconds(delay);
		enabled=enabledValue;
	}

	/// <summary>
	/// Two cards form a pair exactly when their ImageName strings are equal.
	/// </summary>
	public bool checkMemoryParity(ElementTouchable touchable1,ElementTouchable touchable2){

		if(touchable1.ImageName.Equals(touchable2.ImageName)){
			//Si lo acierta
			GarbenorDebug.Log("Pareja");
			return true;
		}else{
			GarbenorDebug.Log("NO Pareja");
		}

		return false;
	}

	public ElementTouchable Touchable{
		set{
			eTouchable=value;
		}get{
			return eTouchable;
		}
	}

	public bool CorrectOne{
		set{
			correctOne=value;
		}get{
			return correctOne;
		}
	}

	public bool Cheked{
		set{
			cheked=value;
		}get{
			return cheked;
		}
	}

	public bool Enabled{
		set{
			enabled=value;
		}get{
			return enabled;
		}
	}

	public void showLabel(){
		showLabel(eTouchable);
	}
	

	
	public void playAudioSuccess(){
		audioSourceSuccess.Play();
	}
	public void playAudioShowHint(){
		if(audioSourceShowHint!=null)audioSourceShowHint.Play();
    }

    /// <summary>
    /// Runs on every left mouse press and records the hit point of any collider. When the ray hits
    /// nothing, the previous point is kept.
    /// </summary>
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                tappedPosition = hit.point;
            }
        }
    }

	/// <summary>
	/// Plays the hint source if the element has a sound for the active language; otherwise it plays
	/// the flip source.
	/// </summary>
	void playSoundShowCard(){
		GarbenorDebug.Log ("playSoundShowCard");
		string strAudio = eTouchable.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje);
		if(strAudio.Length>0){
			audioSourceShowHint.Play();
		}else{
			audioSourceFlipCard.Play();
		}
	}
	public IEnumerator loadSound(){
		if(audioSourceShowHint.clip){
			Debug.Log("Ya hay audio...");
			yield break;
		}
		
		string strAudio=eTouchable.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje);
		int indexOfExtensionPoint=strAudio.LastIndexOf(".");
		Debug.Log("Posicion del punto: "+indexOfExtensionPoint);

		if(indexOfExtensionPoint!=-1){
			// The extension is dropped before .ogg is added, so "a.b.mp3" becomes "a.b.ogg".
			strAudio=strAudio.Substring(0,indexOfExtensionPoint);
			Debug.Log("Sonido sin extension: "+strAudio);
		}


		Debug.Log("Hay audio..."+strAudio);
		// An empty sound name loads nothing, and the hint source keeps no clip.
		if(strAudio.Length>0){
			strAudio+=".ogg";
			WWW www=new WWW("file://"+Card.FolderLocation+"/"+strAudio);
			Debug.Log("file://"+Card.FolderLocation+"/"+strAudio);
			while(!www.isDone){
				yield return null;
			}
			audioSourceShowHint.clip=www.GetAudioClip(false);
			www.Dispose();
		}
	}
	/// <summary>
	/// Replaces the flip source's clip, so later plays of that source use whichever clip was set
	/// last.
	/// </summary>
	void playSoundReverseCard(){
		GarbenorDebug.Log ("playSoundReverseCard");
		audioSourceFlipCard.clip = audioClipReverseCard;
		audioSourceFlipCard.Play ();
	}
	void playSoundSuccessCard(){
		GarbenorDebug.Log ("playSoundSuccessCard");
		audioSourceFlipCard.clip = audioClipSuccessCard;
		audioSourceFlipCard.Play ();
	}
	public void playAudioFail(){
		GarbenorDebug.Log ("playAudioFail");
		audioSourceFail.Play ();
	}
}
