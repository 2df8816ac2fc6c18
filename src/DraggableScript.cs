/*
 * Runs one drag-and-drop piece: it lays the piece out from its ElementDraggable data, enlarges it
 * while held, and on release tests it against every container on the current page, then moves,
 * swaps images and reports the result to SeleccionArrastreScript. Size depends on the card type:
 * showDraggable picks the small, big and original scales that the press, release and reset code
 * later apply. Card flags decide whether a matched piece vanishes, whether a copy stays behind
 * while the original returns to its start, and whether a container can be filled only once. Each
 * piece loads its own per-language sound from the card folder, and playing one stops the others on
 * the page.
 */
using UnityEngine;
using System.Collections;

public class DraggableScript : ElementScript
{
	/// <summary>
	/// Sorting order given to a held piece so that it draws above the others.
	/// </summary>
	private const int kZMax = 10;

    public AudioSource audioSourceSound;
	public bool selected;
	public bool stiked;
	public Vector2 stikedPosition;

    /// <summary>
    /// Layout, image, sound and target-container data for this piece; every method here reads it,
    /// so it must be set before showDraggable or Start runs.
    /// </summary>
    private ElementDraggable draggable;
	private GameObject placeHolderPrefab;
	private ViewerController viewerController;

	/// <summary>
	/// Container chosen on the last release, whether it was the right one or not.
	/// </summary>
	private GameObject containerWhereDragged;
	/// <summary>
	/// Set only when the piece lands on a right container of a card whose containers are
	/// consumable.
	/// </summary>
	private bool isPlacedOnContainer;

	/// <summary>
	/// Defaults used when the card type is neither "Puzzle" nor "Arrastre"; showDraggable
	/// overwrites them.
	/// </summary>
	private int kZStandard = 8;
	private float kOriginalScale = 1;
	private float kBigScale = 1.5f;
	private float kSmallScale = 0.5f;

    /// <summary>
    /// Places the piece at its initial spot and chooses the scales for the card type, e.g.
    /// PosInitialZ 3 gives sorting order -3, so a larger z draws further back.
    /// </summary>
    public void showDraggable ()
    {
		tk2dSprite spr = this.Prefab.GetComponent<tk2dSprite>();
		spr.scale = new Vector2(1,1);
		spr.SortingOrder = this.draggable.PosInitialZ * -1;
		this.kZStandard = spr.SortingOrder;
		
        this.Prefab.transform.localPosition = new Vector3(draggable.PosInitialX, draggable.PosInitialY, 0);

		if(this.MainController.GetComponent<ViewerController>().Card.Type.Equals("Puzzle")){
			this.kBigScale = 2f;
			this.kSmallScale = 0.5f;
			this.kOriginalScale = 1;
		}

		if(this.MainController.GetComponent<ViewerController>().Card.Type.Equals("Arrastre")){
			this.kBigScale = 1;
			this.kSmallScale = 1;
			this.kOriginalScale = 1;
		}

		// Pieces rest at the small scale and grow to the big one on press, e.g. 0.5 to 2 on a
		// "Puzzle" card.
		this.gameObject.transform.localScale = new Vector2(this.kSmallScale , this.kSmallScale);
    }


    /// <summary>
    /// Moves the piece to a new spot and stores it as the initial position, so every later return
    /// to the start lands here.
    /// </summary>
    public void showDraggableAtPosition(Vector3 position)
    {
		tk2dSprite spr = this.Prefab.GetComponent<tk2dSprite>();
		spr.SortingOrder = this.draggable.PosInitialZ * -1;
		spr.scale = new Vector2(1,1);

		this.Prefab.transform.localPosition = new Vector3(position.x, position.y, this.draggable.PosInitialZ * -1);

		this.draggable.PosInitialX = position.x;
		this.draggable.PosInitialY = position.y;
    }

	/// <summary>
	/// Eases the piece back to its stored start in local coordinates, overshooting elastically.
	/// </summary>
	public void effectMoveToInitialPosition(float time){
		float xValue = this.draggable.PosInitialX;
		float yValue = this.draggable.PosInitialY;
		float zValue = this.draggable.PosInitialZ;
		
		iTween.MoveTo(this.gameObject, iTween.Hash("x", xValue, "y", yValue, "z", zValue, "islocal", true, "time", time, "easeType", iTween.EaseType.easeOutElastic));
	}

	/// <summary>
	/// Without "islocal" iTween moves in world coordinates, so the position given must be a world
	/// position.
	/// </summary>
	public void effectMoveToPositionWithSine(Vector3 position, float time){
		iTween.MoveTo(this.gameObject, iTween.Hash("x", position.x, "y", position.y, "z", position.z, "time", time, "easeType", iTween.EaseType.easeInSine));
	}


	//=========================================================================
	//=========================================================================
	//======================= ACCIONES SOBRE EL DRAGGIBLE =====================
	//=========================================================================
	//=========================================================================
	void Start () {
		this.selected = false;
		this.stiked = false;
		// The viewer is looked up by object name, so renaming that scene object stops the piece
		// from finding its page.
		GameObject viewerControllerGO = GameObject.Find("SeleccionArrastreController");
		this.viewerController = viewerControllerGO.GetComponent<ViewerController>();
		// Starts fetching the sound early so the first press can usually play it at once.
		StartCoroutine(this.loadSound ());
	}
	
	void Update () {}

	//EVENTOS DE ARRASTRE DEL DRAGGIBLE
	public void onDown(){
		this.selected = true;
		// The raised order and big scale last until release, when releaseOnDraggable sets a new
		// order on a match or miss and restores the scale if no right container was found.
		this.gameObject.GetComponent<tk2dSprite>().SortingOrder = kZMax;
		this.gameObject.GetComponent<tk2dSprite>().scale = new Vector2(kBigScale, kBigScale);
		
		string sound = this.draggable.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje);
		if(sound.Length > 0){
			playSound();
		}
	}
	
	/// <summary>
	/// Releases during pause or game over are ignored, so the piece keeps its held state.
	/// </summary>
	public void onRelease(){

		if (GameState.Instance.getGamePaused() || GameState.Instance.getGameOver())
						return;
		this.selected = false;
		this.stiked = false;
		this.gameObject.GetComponent<tk2dUIDragItem>().enabled = true;
		this.releaseOnDraggable();
	}

	//SE EJECUTA CUANDO EL DRAGGABLE ES SOLTADO
	private void releaseOnDraggable(){
		if ( Prefab.GetComponent<tk2dUIDragItem>().enabled ) {
			bool isCorrect = false;
			bool alreadyFoundContainer = false;

			foreach (GameObject container in this.viewerController.currentPage.ListContainersPrefabs)
			{
				// With errors enabled, the first unused container under the piece takes it even
				// when wrong, and is marked used only when right.
				if (this.MainController.GetComponent<SeleccionArrastreScript>().Card.ErrorEnabled) {
					
					if(this.checkForContainer( container)){
						containerWhereDragged = container;
						// StartCoroutine runs the coroutine body at once up to its first yield, so
						// on non-"Puzzle" cards the piece is moved before the next check runs.
						StartCoroutine( this.movedToRightContainer(container));
						alreadyFoundContainer = true;
						if(checkForRightContainer(container)){
							isCorrect= true;
							MainController.GetComponent<SeleccionArrastreScript>().getListContainersUsed().Add(container);
						}else{
							isCorrect= false;
						}
						break;
					}
				}else{
					// Without errors enabled, only a right container takes the piece; a wrong one
					// just notes that a container was hit, and the search goes on.
					if(checkForRightContainer(container)){
						StartCoroutine( this.movedToRightContainer(container));
						
						if(container.GetComponent<ContainerScript>().sprSusticionImage != null){
							container.GetComponent<ContainerScript>().showSustitucionImage();
						}
						
						containerWhereDragged = container;
						alreadyFoundContainer = true;
						isCorrect= true;
						break;
					}else{
						if(checkForContainer( container)){
							alreadyFoundContainer = true;
						}
					}
				}
			}
			
			//NO ENCONTRO EL CONTAINER
			if(!isCorrect && alreadyFoundContainer){
				//Personalizar la imagen de fail del draggable
				this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 9;
				if(this.Draggable.FailImageName.Length>0){
					this.gameObject.GetComponent<tk2dSprite>().SetSprite(UtilitiesViewers.stringWithoutExtension(this.Draggable.FailImageName));
				}
			}

			//ENCONTRO CONTAINER CORRECTO
			if(isCorrect && alreadyFoundContainer){
				this.gameObject.GetComponent<tk2dSprite>().SortingOrder = -1 * draggable.PosInitialZ;
				//Personalizar la imagen de exito del container
				if(this.Draggable.SuccessImageName.Length>0){
					this.gameObject.GetComponent<tk2dSprite>().SetSprite(UtilitiesViewers.stringWithoutExtension(this.Draggable.SuccessImageName));
				}
			}

			//si no hay containers para dejar el draggable, regresa el draggable a su tamaño original
			if(!isCorrect){
				this.gameObject.GetComponent<tk2dSprite>().scale = new Vector2(kOriginalScale, kOriginalScale);
			}
			// The main script gets the verdict, the piece and whether any container was hit; with
			// no hit both flags are false.
			StartCoroutine (this.MainController.GetComponent<SeleccionArrastreScript>().selectedIsCorrect(isCorrect, this.Prefab, alreadyFoundContainer));
		}
	}

	/// <summary>
	/// Places a matched piece: it either shrinks it away or moves it to its final position or onto
	/// the container, then may leave a copy there.
	/// </summary>
	private IEnumerator movedToRightContainer(GameObject container){
		viewerController = MainController.GetComponent<ViewerController>();
		if(viewerController.Card.Type.Equals("Puzzle")){
			// On "Puzzle" cards the rest is deferred by one frame.
			yield return 0;
		}

		if(MainController.GetComponent<SeleccionArrastreScript>().Card.DisapearDraggableElement){
			// The shrink tween calls onCompleteEffectScaleDownAndDissapear when done, which
			// restores the piece unless draggables are consumable.
			effectScaleDownAndDissapear(0.5f);
			this.gameObject.GetComponent<tk2dUIDragItem>().enabled = false;
		}else{

			// A piece with a set final position goes there; otherwise it snaps to the container's
			// local position.
			if(hasFinalPosition()){
				moveToFinalPosition();
			}else{
				moveToPosition(container.transform.localPosition);
			}

			// Reusable pieces leave a small, depth-restored, input-disabled copy at the drop spot
			// while this object goes back to its start with its normal image.
			if(!MainController.GetComponent<SeleccionArrastreScript>().Card.DraggablesConsumibles){
				
				var draggInstance = Instantiate(gameObject);
				draggInstance.transform.position = gameObject.transform.position;
				
				//DEVOLVEMOS LA ESCALA
				draggInstance.transform.localScale = new Vector2(kSmallScale, kSmallScale);
				
				//DEVOLVEMOS LA PROFUNDIDAD
				draggInstance.GetComponent<tk2dSprite>().SortingOrder = draggable.PosInitialZ * -1;
				
				//DESHABILITAMOS EL COLLIDER
				draggInstance.GetComponent<tk2dUIItem>().enabled = false;
				
				draggInstance.transform.parent = gameObject.transform.parent;
				gameObject.transform.parent = gameObject.transform.parent;
				
				
				
				gameObject.GetComponent<tk2dSprite>().SetSprite( UtilitiesViewers.stringWithoutExtension(gameObject.GetComponent<DraggableScript>().Draggable.ImageName));
				gameObject.transform.localPosition = new Vector3(gameObject.GetComponent<DraggableScript>().Draggable.PosInitialX, gameObject.GetComponent<DraggableScript>().Draggable.PosInitialY, 0);
			}
		}

		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Uses the final X and Y but keeps the initial depth.
	/// </summary>
	private void moveToFinalPosition(){
		this.Prefab.transform.localPosition = new Vector3(draggable.PosFinalX,draggable.PosFinalY,draggable.PosInitialZ);
	}
	
	//=========================================================================
	//=========================================================================
	//======================= ACCIONES SOBRE LOS SONIDOS ======================
	//=========================================================================
	//=========================================================================
	public IEnumerator loadSound(){
		if (this.audioSourceSound.clip) {
			yield return null;
		}
		
		string strAudio = this.draggable.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje);
		if(strAudio.Length>0){
			WWW www = new WWW("file://" + viewerController.Card.FolderLocation + "/" + strAudio);
			Debug.Log("file://" + viewerController.Card.FolderLocation + "/" + strAudio);
			while (!www.isDone) {
				yield return null;
			}

			this.audioSourceSound.clip = www.GetAudioClip(false);
			www.Dispose();
		}
		
	}
	
	/// <summary>
	/// Same load as loadSound, but plays the clip as soon as it arrives.
	/// </summary>
	public IEnumerator loadSoundAndPlay(){
		if (this.audioSourceSound.clip) {
			yield return null;
		}
		
		string strAudio = this.draggable.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje);
		if(strAudio.Length>0){
			WWW www = new WWW("file://" + viewerController.Card.FolderLocation + "/" + strAudio);
			
			while (!www.isDone) {
				yield return null;
			}
			
			this.audioSourceSound.clip = www.GetAudioClip(false);
			www.Dispose();
			this.audioSourceSound.Play();
		}
		
	}


    /// <summary>
    /// Does nothing when the language has no sound; otherwise stops every piece on the page, then
    /// plays the clip or loads and plays it.
    /// </summary>
    public void playSound()
	{
		Debug.Log("REPORODUCE EL SONIDO");

		if(this.draggable.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje).Length == 0){
			return;
		}

		foreach (GameObject prefab in this.viewerController.currentPage.ListDraggablesPrefabs) {
			prefab.GetComponent<DraggableScript>().audioSourceSound.Stop();
		}

		if(this.audioSourceSound.isPlaying){
			return;
		}
		
		if(!this.audioSourceSound.clip){
			StartCoroutine(this.loadSoundAndPlay());
			return;
		}

		this.audioSourceSound.Play();
	}

	/// <summary>
	/// Plays only an already loaded clip; it never starts a load.
	/// </summary>
	public IEnumerator playSoundWithDelay(float delay){
		yield return new WaitForSeconds(delay);
		if(this.audioSourceSound.clip && !this.audioSourceSound.isPlaying){
			this.audioSourceSound.Play();
		}
	}
	
	public void stopSound()
	{
		if(this.audioSourceSound.isPlaying){
			this.audioSourceSound.Stop();
		}
	}


	//=========================================================================
	//=========================================================================
	//======================= COLISIONES SOBRE LOS CONTAINERS =================
	//=========================================================================
	//=========================================================================
	
	//SI EL DRAGGABLE TIENE ASIGNADA LA POSICION FINAL
	//DEVUELVE TRUE, SI NO DEVUELVE FALSO
	private bool hasFinalPosition(){
		if (this.draggable.PosFinalX == 0f && this.draggable.PosFinalY == 0f && this.draggable.PosFinalZ == 0) {
			return false;
		}
		return true;
	}

	//MUEVE EL DRAGGABLE A LA POSICION ORIGINAL
	private void moveToInitialPosition(){
		this.Prefab.transform.localPosition = new Vector3(draggable.PosInitialX,draggable.PosInitialY,draggable.PosInitialZ);
	}
	
	//MUEVE EL DRAGGABLE A LA POSICION ESPECIFICADA
	private void moveToPosition(Vector3 pos){
		this.Prefab.transform.localPosition = pos;
	}
	
	//DETECTA SI SE LLEGO A UN CONTAINER AUN NO USADO
	private bool checkForContainer(GameObject containerPrefab){
		tk2dSprite spritePrefab = containerPrefab.GetComponent<tk2dSprite>();
		string containerId = containerPrefab.GetComponent<ContainerScript>().Container.Id;
		
		
		// The rectangle is centred on the container, e.g. a container at (4, 2) with size 2 x 1
		// spans x 3 to 5 and y 1.5 to 2.5.
		float xMin = containerPrefab.transform.position.x - spritePrefab.GetUntrimmedBounds( ).size.x * 0.5f;
		float xMax = containerPrefab.transform.position.x + spritePrefab.GetUntrimmedBounds( ).size.x * 0.5f;
		
		float yMax = containerPrefab.transform.position.y + spritePrefab.GetUntrimmedBounds( ).size.y * 0.5f;
		float yMin = containerPrefab.transform.position.y - spritePrefab.GetUntrimmedBounds( ).size.y * 0.5f;

			if (this.Prefab.transform.position.x <= xMax && this.Prefab.transform.position.x >= xMin) {
				if (this.Prefab.transform.position.y <= yMax && this.Prefab.transform.position.y >= yMin) {

					foreach (GameObject selectedCont in this.MainController.GetComponent<SeleccionArrastreScript>().getListContainersUsed()) {
						if (selectedCont.Equals(containerPrefab)) {
							return false;
						}
					}
					return true;
				}
			}
		return false;
	}
	
	//DETECTA SI SE LLEGO AL CONTAINER CORRECTO Y EL ID ES CORRECTO TAMBIEN
	private bool checkForRightContainer(GameObject containerPrefab){
		if(this.checkForContainer(containerPrefab)){
			foreach(string id in this.draggable.ListContainersIds){
				if(id.Equals(containerPrefab.GetComponent<ContainerScript>().Container.Id)){

					// A consumable container is closed on first match: its collider goes off and
					// its id is blanked, so later pieces with non-empty ids no longer match it.
					if( MainController.GetComponent<SeleccionArrastreScript>().Card.ContainerConsumibles){
						//Bloqueamos el collider
						containerPrefab.GetComponent<BoxCollider>().enabled = false;

						//Invalidamos por ID
						containerPrefab.GetComponent<ContainerScript>().Container.Id = string.Empty;

						this.IsPlacedOnContainer = true;

					}

					return true;
					
				}
			}
			return false;
		}
		return false;
	}


	public ElementDraggable Draggable{
		get{return this.draggable;}
		set{this.draggable = value;}
	}

	public GameObject ContainerWhereDragged{
		get{return this.containerWhereDragged;}
		set{this.containerWhereDragged = value;}
	}
	
	public GameObject PlaceHolderPrefab{
		get{return this.placeHolderPrefab;}
		set{this.placeHolderPrefab = value;}
	}
	
	public bool IsPlacedOnContainer{
		get{return this.isPlacedOnContainer;}
		set{this.isPlacedOnContainer = value;}
	}
	
	/// <summary>
	/// Passes this piece's data to the label overload that takes an element.
	/// </summary>
	public void showLabel(){
		this.showLabel(this.draggable);
	}
	
	public void effectScaleDownAndDissapear(float time)
	{
		// The completion callback is named by string, so renaming
		// onCompleteEffectScaleDownAndDissapear silently breaks it.
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", time, "oncompletetarget", this.gameObject, "oncomplete", "onCompleteEffectScaleDownAndDissapear"));
	}
	
	public void onCompleteEffectScaleDownAndDissapear()
	{
		//IMPORTANTE RECORDAR QUE ESTA FUNCION FUE UTILIZADA PARA
		//HACER EL EFECTO DE QUE DESAPRECIEREN LOS ELEMENTOS ENCONTRADOS

		Debug.Log("onCompleteEffectScaleDownAndDissapear ");
		// For reusable pieces the vanished piece is restored at its start at its resting size and
		// made draggable again.
		if(!MainController.GetComponent<SeleccionArrastreScript>().Card.DraggablesConsumibles){
			//REEMPLAZAMOS LA IMAGEN DEL DRAGGIBLE ENCONTRADO
			
			gameObject.transform.parent = gameObject.transform.parent;
			gameObject.GetComponent<tk2dSprite>().SetSprite( UtilitiesViewers.stringWithoutExtension(gameObject.GetComponent<DraggableScript>().Draggable.ImageName));
			gameObject.transform.localPosition = new Vector3(gameObject.GetComponent<DraggableScript>().Draggable.PosInitialX, gameObject.GetComponent<DraggableScript>().Draggable.PosInitialY, 0);
			// The tween shrank the transform to zero, so both the transform scale and the sprite
			// scale must be reset before the piece can be seen again.
			gameObject.transform.localScale = new Vector3(kSmallScale,kSmallScale,1f);
			gameObject.GetComponent<tk2dSprite>().scale = new Vector2(kOriginalScale, kOriginalScale);
			gameObject.GetComponent<tk2dUIDragItem>().enabled = true;
		}
	}
}
