/*
 * A drop zone for draggable items on the current page of a ViewerController found by object name.
 * showContainer places the prefab and sets its depth from the container data. On touch movement,
 * the zone checks every draggable on the page. In one mode it enlarges while a dragged item
 * overlaps it. In the other mode it captures an item and pulls it to its centre, releasing it
 * again only after the finger moves far enough away. Ending the touch returns the zone to normal
 * size.
 */
using UnityEngine;

public class ContainerScript : MonoBehaviour {

	public tk2dSprite sprImage;
	public tk2dSprite sprSusticionImage;
	
	GameObject prefab;
	
	ElementContainer container;
	Card card;
	
	ViewerController viewerController;
	
	GameObject mainController;
	
	// Use this for initialization
	void Start () {
		// Without an object with this name, viewerController stays null and Update returns at
		// once.
		GameObject mController = GameObject.Find("SeleccionArrastreController");
		
		if(mController == null){ return;}
		
		viewerController = mController.GetComponent<ViewerController>();
	}
	
	public void showContainer()
	{
		tk2dSprite spriteTmp = prefab.GetComponent<tk2dSprite>();
		// Sorting order is the negated initial z, so a container at z = -3 draws with order 3.
		// card and prefab must both be set before this call.
		spriteTmp.SortingOrder = container.PosInitialZ * -1;
		spriteTmp.scale = new Vector2(1, 1);
		prefab.transform.localPosition = new Vector3(container.PosInitialX, container.PosInitialY, container.PosInitialZ);

		// Puzzle cards get their collider turned off, so this container receives no hits.
		if( card.Type.Equals("Puzzle") )
		{
			GetComponent<BoxCollider>().enabled = false;
		}

	}

	public void showSustitucionImage()
	{
		Debug.Log("showSustitucionImage: "+ sprSusticionImage);

		// If there is no substitution sprite, the original image stays visible.
		if( sprSusticionImage == null ){
			return;
		}

		sprImage.GetComponent<Renderer>().enabled = false;
		sprSusticionImage.GetComponent<Renderer>().enabled = true;
	}
	
	//
	// Getters/Setters...
	//
	
	public GameObject Prefab
	{
		get
		{
			return prefab;
		}
		set
		{
			prefab = value;		
		}
	}
	
	public ElementContainer Container
	{
		get
		{
			return container;
		}
		set
		{
			container = value;
		}
	}
	
	public Card Card
	{
		get
		{
			return card;
		}
		set
		{
			card = value;
		}
	}
	
	public GameObject MainController
	{
		get
		{
			return mainController;
		}
		set
		{
			mainController = value;
		}
	}

	
	// Update is called once per frame
	void Update () {
		
		if(viewerController == null){ return; }
		
		if(viewerController.currentPage.ListDraggablesPrefabs.Count < 1){ return; }
	}
	
	void HandleTouch(int touchFingerId, Vector3 touchPosition, TouchPhase touchPhase)
	{
		// z is fixed at -1 because Bounds.Contains checks all three axes, so the touch is compared
		// at that depth.
		Vector3 newTouchPosition = new Vector3(touchPosition.x, touchPosition.y, -1);
		
		switch(touchPhase) {
		case(TouchPhase.Began):
			
			break;
		case(TouchPhase.Moved):
			
			
			// Verifica si colisiona con algun draggable...
			
			bool isContain = false;
			
			foreach(GameObject draggable in viewerController.currentPage.ListDraggablesPrefabs)
			{
				if(draggable.GetComponent<DraggableScript>().selected)
				{
					
					if(viewerController.Card.DisapearDraggableElement)
					{
						
						//Cuatros puntos del Draggable...
						
						bool touching = true;
						
						// The zone counts as touched if the touch point, or any of the four
						// corners of the draggable, lies inside this container. The corners come
						// from the draggable collider's unscaled half size around its position.
						if(!GetComponent<BoxCollider>().bounds.Contains(newTouchPosition) )
						{
							
							
							//izquierda-Arriba
							if(!GetComponent<BoxCollider>().bounds.Contains(new Vector3(draggable.transform.position.x - (draggable.GetComponent<BoxCollider>().size.x / 2), draggable.transform.position.y + (draggable.GetComponent<BoxCollider>().size.y / 2), newTouchPosition.z)))
							{
								
								//derecha-Arriba
								if(!GetComponent<BoxCollider>().bounds.Contains(new Vector3(draggable.transform.position.x + (draggable.GetComponent<BoxCollider>().size.x / 2), draggable.transform.position.y + (draggable.GetComponent<BoxCollider>().size.y / 2), newTouchPosition.z)))
								{
									
									//izquierda-Abajo
									if(!GetComponent<BoxCollider>().bounds.Contains(new Vector3(draggable.transform.position.x - (draggable.GetComponent<BoxCollider>().size.x / 2), draggable.transform.position.y - (draggable.GetComponent<BoxCollider>().size.y / 2), newTouchPosition.z)))
									{
										
										//derecha-Abajo
										if(!GetComponent<BoxCollider>().bounds.Contains(new Vector3(draggable.transform.position.x + (draggable.GetComponent<BoxCollider>().size.x / 2), draggable.transform.position.y - (draggable.GetComponent<BoxCollider>().size.y / 2), newTouchPosition.z)))
										{
											touching = false;
										}
										
									}
									
								}
								
							}
							
						}
						
						if(touching)
						{
							isContain = true;
						}
						
						
						// isContain is declared outside the loop. Once one selected draggable
						// touches, the container stays enlarged to 1.2 for the rest of this pass.
						if(isContain)
						{
							iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.2));
						}
						else
						{
							iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2));	
						}
						
					}
					else 
					{
						// Verifica que el contenedor no sea la zona de destino de un contenedor cualquiera, para manejar el stiked...
						if(GetComponent<BoxCollider>().bounds.Contains(newTouchPosition) || GetComponent<BoxCollider>().bounds.Contains(new Vector3(draggable.transform.position.x, draggable.transform.position.y, -1)))
						{
							if(!draggable.GetComponent<DraggableScript>().stiked)
							{
								//Agregarlo al contenedor...
								draggable.GetComponent<tk2dUIDragItem>().enabled = false;
								draggable.GetComponent<DraggableScript>().stiked = true;
								draggable.GetComponent<DraggableScript>().stikedPosition = new Vector2(newTouchPosition.x, newTouchPosition.y);
								
								iTween.MoveTo(draggable, iTween.Hash("x", this.gameObject.transform.position.x, "y", this.gameObject.transform.position.y, "z", draggable.transform.position.z,"time", 0.15f));
							}
						}
						
						// The draggable's own bounds are checked at its own z, so a second point
						// is built with that depth.
						Vector3 newTouchPosition2 = new Vector3(touchPosition.x, touchPosition.y, draggable.transform.position.z);
						if(!GetComponent<BoxCollider>().bounds.Contains(newTouchPosition))
						{
							if(!draggable.GetComponent<BoxCollider>().bounds.Contains(newTouchPosition2))
							{
								//De draggable que se queda adentro de la zona y no permite salir de esta...
								if(draggable.GetComponent<DraggableScript>().stiked)
								{
									float sizeSticked = GetComponent<BoxCollider>().size.x;
									
									if(GetComponent<BoxCollider>().size.y > sizeSticked ) 
									{
										sizeSticked = GetComponent<BoxCollider>().size.y;
									}
									
									// To break free, the finger must move more than half the
									// container's larger side away from the recorded point. For a
									// 2 by 3 collider the limit is 1.5, so moving from (0,0) to
									// (1,1.2), about 1.56 away, releases the item.
									if( Mathf.Sqrt( Mathf.Pow( draggable.GetComponent<DraggableScript>().stikedPosition.x - newTouchPosition.x, 2 ) + Mathf.Pow( draggable.GetComponent<DraggableScript>().stikedPosition.y - newTouchPosition.y, 2 )) > sizeSticked / 2)
									{
										draggable.transform.position = newTouchPosition;
										draggable.GetComponent<tk2dUIDragItem>().enabled = true;
										// The draggable jumps to the finger, and ButtonDown
										// restarts the re-enabled drag item so the drag continues.
										draggable.GetComponent<tk2dUIDragItem>().ButtonDown();
										
										draggable.GetComponent<DraggableScript>().stiked = false;
									}
								}
							}
						}
					}
				}
				else
				{
					// Any draggable not currently selected has its drag item switched back on
					// during each move.
					draggable.GetComponent<tk2dUIDragItem>().enabled = true;
				}
			}
			
			break;
		case(TouchPhase.Ended):
			//Que el contenedor no haga zoom...
			iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2));
			
			break;
		}
		
	}
}
