/*
 * Handles one draggable puzzle piece. showDraggable places it at its initial position, onDown
 * lifts it in front of the other layers, and onRelease tests the drop against each container of
 * the current page. A drop on a listed container adds a success, shows the container's substitute
 * image, destroys the piece and plays success audio. Any other drop adds a fail on the
 * PuzzleScript and plays fail or bounce audio. Start looks up the object named
 * SeleccionArrastreController, which must exist.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;


public class PuzzleDraggableScript : MonoBehaviour
{
    /// <summary>
    /// onDown and failed drops set the sorting order to kZMax + 1, which is 11.
    /// </summary>
    const int kZMax = 10;
	const int kZStandard = 5;
	const float kSizeScale = 1;

    public tk2dSprite sustitucion;

	private GameObject	 	prefab;
	private ElementDraggable draggable;
	private GameObject		mainController;
	private ViewerController viewerController;
	private GameObject 		containerWhereDragged;
	
	public void showDraggable () {
		tk2dSprite spriteData = 	prefab.GetComponent<tk2dSprite>();
		spriteData.scale = new Vector2(kSizeScale, kSizeScale);
		gameObject.transform.localScale = new Vector2(kSizeScale, kSizeScale);
		
		prefab.transform.localPosition = new Vector3(draggable.PosInitialX, draggable.PosInitialY, draggable.PosInitialZ);
	}
    
    /// <summary>
    /// Also overwrites the stored initial position, so effectMoveToInitialPosition later returns
    /// here. z is truncated to an int, so 2.7 becomes 2.
    /// </summary>
    public void showDraggableAtPosition (Vector3 position) {
        tk2dSprite spriteData = 	prefab.GetComponent<tk2dSprite>();
        spriteData.scale = new Vector2(kSizeScale, kSizeScale);
        gameObject.transform.localScale = new Vector2(kSizeScale, kSizeScale);
        
        prefab.transform.localPosition = position;

        draggable.PosInitialX = position.x;
        draggable.PosInitialY = position.y;
        draggable.PosInitialZ = (int)position.z;
    }
    
    public void effectMoveToInitialPosition (float time) {
        float x = draggable.PosInitialX;
        float y = draggable.PosInitialY;
        float z = draggable.PosInitialZ;
        
        iTween.MoveTo(gameObject, iTween.Hash("x",x, "y", y, "z", z, "time",time,"easeType",iTween.EaseType.easeOutElastic));
    }
    
    void Start ()
	{
		GameObject controllerObject = GameObject.Find("SeleccionArrastreController");
		viewerController = controllerObject.GetComponent<ViewerController>();
    }
	
	void Update () {
	}
	
	
	public void onDown () {
		
		gameObject.transform.localScale = new Vector2(kSizeScale, kSizeScale);
        gameObject.GetComponent<tk2dSprite>().SortingOrder = kZMax + 1; //Con este valor, el id de la camera de la UI se queda centrada y crea la sensacion de estar por encima de las demás capas.
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -4); // Esto hace que diburje la imagen tocada como la mas cercana a la camara.
	}
	


	/// <summary>
	/// Does nothing while the piece's tk2dUIDragItem is disabled. The loop stops at the first
	/// container whose bounds hold the piece and that is not already in use.
	/// </summary>
	public void onRelease () {
		
		Debug.Log ("onRelease...");

		if (prefab.GetComponent<tk2dUIDragItem>().enabled) {

			bool correct = false;
			bool wrongContainer = false;
			
			foreach( GameObject containerPrefab in viewerController.getCurrentPage().ListContainersPrefabs ) {
				
				if (checkForContainer(containerPrefab)) {
				
					containerWhereDragged = containerPrefab;
					
					// The move starts before the correctness check, so a piece dropped on a wrong
					// container also snaps into it. containerWhereDragged is stored for
					// checkForRightContainerWithErrorEnabled.
					StartCoroutine(movedToRightContainer(containerPrefab));
					
					if (checkForRightContainer(containerPrefab)) {
						
						correct = true;
						
						viewerController.getCurrentPage().SuccessCounter = viewerController.getCurrentPage().SuccessCounter + 1;

                        Debug.Log("puzzleAux.SuccessCounter: " + viewerController.getCurrentPage().SuccessCounter);

                        containerPrefab.GetComponent<ContainerScript>().showSustitucionImage();
                        
                        // The piece is removed at once, and the return skips the fail branch
                        // below.
                        DestroyImmediate(gameObject);
                        mainController.GetComponent<PuzzleScript>().playAudioSuccess();
                        return;
                    }
					Debug.Log("Esta en un contenedor y NOOO es el que toca");
					wrongContainer = true;
					break;
				}
			}
			
			if (!correct) {
				
				Debug.Log("Fallo!!!");
				
				gameObject.transform.localScale = new Vector2(kSizeScale, kSizeScale);
				gameObject.GetComponent<tk2dSprite>().SortingOrder = kZMax + 1; //Se pone SortintOrder a kZMax + 1, con el fin de que se cree la sensación de que el puzzle cae por delante de que el personaje tapandolo todo. Con el agrupamiento de camaras en la precamera UITest se logra esto.
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -4); // Esto hace que diburje la imagen tocada como la mas cercana a la camara.
				
				
				// Landing on a wrong container plays fail audio; landing on no container plays
				// bounce audio. Both cases count one fail.
				if (wrongContainer) {
					mainController.GetComponent<PuzzleScript>().playAudioFail();
				} else {
					mainController.GetComponent<PuzzleScript>().playAudioBounce();
				}
				
				mainController.GetComponent<PuzzleScript>().Fails = mainController.GetComponent<PuzzleScript>().Fails + 1;
			}
		}
	}
	
	/// <summary>
	/// Picks one of three outcomes: no move when the card makes draggables disappear, the final
	/// position when one is set, or otherwise the container's local position.
	/// </summary>
	private IEnumerator movedToRightContainer (GameObject container) {

        if ( mainController.GetComponent<PuzzleScript>().Card.DisapearDraggableElement) {
        }
        else if ( hasFinalPosition() ) {
            moveToFinalPosition();
        }
        else {
            moveToPosition(container.transform.localPosition);
        }
        yield return new WaitForSeconds(0.15f);
	}

    // Posición absoluta
    
    private void moveToFinalPosition () {
		prefab.transform.localPosition = new Vector3(draggable.PosFinalX, draggable.PosFinalY, draggable.PosFinalZ);
    }
	
	private bool hasFinalPosition () {
        // A final position of (0,0,0) is read as none, so the origin can't be used as a final
        // spot.
        if (draggable.PosFinalX == 0 && draggable.PosFinalY == 0 && draggable.PosFinalZ == 0) {
            return false;
        }
        return true;
    }
    
    // Esta posición esta en relación con la posición inicial
    private void moveToInitialPosition () {
        prefab.transform.localPosition = new Vector3(draggable.PosInitialX,  draggable.PosInitialY, draggable.PosInitialZ);
    }
    
    private void moveToPosition (Vector3 pos) {
		prefab.transform.localPosition = pos;
    }

	/// <summary>
	/// Tests the piece's pivot against an axis-aligned box centred on the container, sized from its
	/// untrimmed sprite bounds, edges included. A container at x=100 with width 40 accepts x from
	/// 80 to 120. Containers already in PuzzleScript's used list are rejected.
	/// </summary>
	private bool checkForContainer (GameObject containerPrefab) {
		
		tk2dSprite spriteContainer 	= containerPrefab.GetComponent<tk2dSprite>();
		string container	= containerPrefab.GetComponent<ContainerScript>().Container.Id;

		float containerMinX = containerPrefab.transform.position.x - spriteContainer.GetUntrimmedBounds().size.x * 0.5f;
		float containerMaxX = containerPrefab.transform.position.x + spriteContainer.GetUntrimmedBounds().size.x * 0.5f;
		float containerMaxY = containerPrefab.transform.position.y + spriteContainer.GetUntrimmedBounds().size.y * 0.5f;
		float containerMinY = containerPrefab.transform.position.y - spriteContainer.GetUntrimmedBounds().size.y * 0.5f;
		
		if (prefab.transform.position.x <= containerMaxX && prefab.transform.position.x >= containerMinX && prefab.transform.position.y <= containerMaxY && prefab.transform.position.y >= containerMinY) {
			
			//Miramos que este contenedor este fijo, por lo que no se puede cambiar la ficha que ocupa
			
			foreach (GameObject container2 in mainController.GetComponent<PuzzleScript>().getListContainersUsed()) {
				if (container2 == containerPrefab) return false;
			}
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// True when the container's Id appears in the piece's ListContainersIds; an empty list always
	/// gives false.
	/// </summary>
	private bool checkForRightContainer (GameObject containerPrefab) {
		
		Debug.Log ("checkForRightContainer, dragable container: " + containerPrefab.GetComponent<ContainerScript>().Container.Id + ", lista de este: " + draggable.ListContainersIds.Count);
		
		foreach (string contDrag in draggable.ListContainersIds ) {
			
			Debug.Log("dragable container: " + containerPrefab.GetComponent<ContainerScript>().Container.Id + ", lista de este: " + draggable.ListContainersIds);
			
			if (contDrag.Equals(containerPrefab.GetComponent<ContainerScript>().Container.Id)) {
				Debug.Log("Soltado en el contenedor correcto!!!");
				return true;
			} else {
				Debug.Log("Soltado en el contenedor incorrecto: " + contDrag+ ", puta vida " + containerPrefab.GetComponent<ContainerScript>().Container.Id);
			}
		}
		return false;
	}
	
	/// <summary>
	/// Same Id check against the container stored by the last onRelease that landed on one.
	/// </summary>
	public bool checkForRightContainerWithErrorEnabled () {

		foreach (string contDrag in draggable.ListContainersIds ) {
			
			if (contDrag.Equals(containerWhereDragged.GetComponent<ContainerScript>().Container.Id)) {
				return true;
			}
		}
		return false;
	}

	public GameObject Prefab {
		get { return this.prefab; }
		set { prefab = value; }
	}

	public ElementDraggable Draggable {
		get { return this.draggable; }
		set { draggable = value; }
	}

	public GameObject MainController {
		get { return this.mainController; }
		set { mainController = value; }
	}

	public GameObject ContainerWhereDragged {
		get { return this.containerWhereDragged; }
		set { containerWhereDragged = value; }
	}
	

}
