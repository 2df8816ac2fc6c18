using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;

public class VocabularyScript : GeneralControllerScript
{
	// Texto del titulo
	public tk2dTextMesh txtTitulo;

	public tk2dSprite sprFranjaSuperior;

	const int kPagesToShow = 0;

	const string kVocabularyPlist			= "vocabulary.plist";
	
	const string kSufijoFichaVocabulario = "F07";
	
	// Para guardar el ID de la ficha en la que estamos
	string vocabularioCardId;

	// Para guardar los textos con informacion fonetica
	List<string> listFonetics = new List<String> ();

	// Para guardar los textos con traduccion
	List<string> listTranslations = new List<String> ();

	// Lista de prefabas instanciados para los vocabularios
	private List<GameObject>  listVocabularioPrefabs = new List<GameObject>();

	// Lista de los sprites placeholders de elementos de la pagina actual
	private List<GameObject>  listPlaceHoldersSprites = new List<GameObject>();


	// Use this for initialization
	void Start ()
	{
		// Sacamos el ID del cuaderno en el que nos encontramos
		setCardID ();

		// Seteamos el titulo
		setTitle ();

		// Le saco la fonetica y traduccion a las tarjetas de vocabulario
		createFoneticsAndTranslations ();
		
		initCard ();
		
		initPages();

		// Escondo el contador de tiempo aleatorio
		counterPrefab.SetActive( false);
		
		showElements ();
		
	}

	// Update is called once per frame
	void Update () {
	
	}

	void initPages()
	{
		// Elijo al azar las paginas a mostrar
		selectRandomPages (kPagesToShow);

		// Hack para copiar el array
		listPages = new List<Page>(listPages);
		
		// With kPagesToShow at 0 this picks the first page of the list, and it assumes the list
		// has at least one page.
		currentPage =listPages[kPagesToShow];
		currentPage.Showing=true;
	}


	void setCardID ()
	{
		// Tomamos primero el ID del cuaderno para poder sacar el ID de la ficha de vocabulario
		string strCuadernoId =GameState.Instance.CurrentNotebookCode;
		// The vocabulary card ID is the notebook code with the F07 suffix appended to it.
		vocabularioCardId =strCuadernoId + kSufijoFichaVocabulario;

		// Ahora que tenemos el ID de la ficha de vocabulario nos fijamos de buscarla en la lista de fichas de este cuaderno
		Notebook notebook =NotebooksController.getNotebookByID(GameState.Instance.CurrentNotebookCode);
		List<Card > cards = UtilitiesViewers.getCardsForWorkBook (notebook);
		
		foreach (Card c in cards ) 
		{
			if (c.FolderName.Equals(vocabularioCardId))
			{
				GameState.Instance.CurrenCard=c;
				
				return;
			}
		}
		
		// When nothing matches, CurrenCard keeps its previous value and only this message is
		// logged.
		Debug.Log ("*** ATENCION: No se ha encontrado la ficha de vocabulario en la lista de fichas para este cuaderno. ESTO ES UN ERROR. ***");

	}

	void setTitle ()
	{
		Notebook notebook =NotebooksController.getNotebookByID (GameState.Instance.CurrentNotebookCode);
		txtTitulo.text=notebook.getTitleForLanguage (GameState.Instance.ActiveUserLanguaje);
	}

	void createFoneticsAndTranslations ()
	{
		string filePath = UtilitiesViewers.getPersistentDataPath();


		FileInfo fileInfo = new FileInfo(kVocabularyPlist);
		// Only the file name is kept, so the plist is always read from the persistent data folder.
		string vocabularioPlistFullPath = filePath + "/" + fileInfo.Name;
		

		PList pList = new PList (vocabularioPlistFullPath);
		
		List<object> notebooks = (List<object>)pList["Cuadernos"];
		
		for (int n=0;n<notebooks.Count;n++) 
		{
			Dictionary <object,object> nb = (Dictionary <object,object>)notebooks[n];

			if (nb.ContainsKey ("ID"))
			{
				// Busco el cuaderno correspondiente
				string strCuadernoId=(string)nb["ID"];
				
				if (strCuadernoId.Equals (GameState.Instance.CurrentNotebookCode))
				{
					// Entries with no text for the active language keep their place with an empty
					// text, so list positions match the statics that use them.
					List <object> foneticas =(List<object>) nb["Fonetica"];
					List <object> traducciones =(List<object>) nb["Traduccion"];
					
					// Agrego las fonetica y traducciones en el lenguaje correspondiente
					foreach ( Dictionary <object,object> fonetica in foneticas)
					{
						if (fonetica.ContainsKey (GameState.Instance.ActiveUserLanguaje)) 
						{
							listFonetics.Add ((string)fonetica[GameState.Instance.ActiveUserLanguaje]);
						}
						else
						{
							listFonetics.Add (string.Empty);
						}
						
					}
					
					foreach ( Dictionary <object,object> traduccion in traducciones)
					{
						if (traduccion.ContainsKey (GameState.Instance.ActiveUserLanguaje)) 
						{
							listTranslations.Add ((string)traduccion[GameState.Instance.ActiveUserLanguaje]);
						}
						else
						{
							listTranslations.Add (string.Empty);
						}
						
					}

				}
				
			}
		}
	}

	void showElements ()
	{
		// eliminar fondo blanco
		if (card.ImageBackGround.Length > 0) {	
			sprBackground.SetSprite (spriteCollectionData, UtilitiesViewers.stringWithoutExtension (card.ImageBackGround));
			sprBackground.SortingOrder = 0;
			sprBackground.GetComponent<MeshRenderer> ().enabled = true;
		}
		
		foreach (Page pageItem in listPages) 
		{
			// Avoid all non showing pages...
			if (!pageItem.Showing) 
			{
				pageItem.PageContainer.SetActive(false);
				continue;
			}

			// Show the containers
			foreach (GameObject containerGameObject in pageItem.ListContainersPrefabs) 
			{
				containerGameObject.GetComponent<ContainerScript>().showContainer();
				
				// After the loop this holds the sorting order of the last container on the page.
				zOrder = containerGameObject.GetComponent<tk2dSprite>().SortingOrder;
			}

			// listAvailablePositions gathers the start positions of this page's draggables, which
			// showDraggablesAtRandomPositionsAtPage later shuffles among them.
			listAvailablePositions.Clear();
			foreach (GameObject draggableGameObject in pageItem.ListDraggablesPrefabs) 
			{
				// Le informo al draggable cual es el controlador
				draggableGameObject.GetComponent<DraggableScript>().MainController=controller;
				
				// Le envio la posicion adonde tiene que ir (este valor sobreescribe lo que viene del JSON del paquete)
				Vector3 draggablePosition = new Vector3 (draggableGameObject.GetComponent<DraggableScript>().Draggable.PosInitialX, 
				                                         draggableGameObject.GetComponent<DraggableScript>().Draggable.PosInitialY,
				                                         (float)draggableGameObject.GetComponent<DraggableScript>().Draggable.PosInitialZ);
				
				
				// Lo ubico en la posicion inicial
				draggableGameObject.transform.localPosition = draggablePosition;
				listAvailablePositions.Add(draggablePosition);
				
				draggableGameObject.GetComponent<DraggableScript>().showDraggable();

				// Draggables draw at order 5, above the vocabulary images at 2 and the background
				// at 0.
				draggableGameObject.GetComponent<tk2dSprite>().SortingOrder=5;

				// Muestro el placeholder si hay definido un placeholders en el json
				if (card.CreatePlaceholderDraggableElements>0)
				{
					GameObject placeholderSpriteObject = new GameObject();
					placeholderSpriteObject.name="DraggablePlaceHolder";

					tk2dSprite placeholderSprite =placeholderSpriteObject.AddComponent<tk2dSprite>();

					placeholderSprite.SetSprite(spriteCollectionData,UtilitiesViewers.stringWithoutExtension(draggableGameObject.GetComponent<DraggableScript>().Draggable.ImageName));
					// The CreatePlaceholderDraggableElements value is used as the alpha, so it
					// also sets how faint the placeholder is.
					placeholderSprite.color=new Color(1f,1f,1f, card.CreatePlaceholderDraggableElements);

					// Seteo el objeto creado al mismo nivel de containers (escenario)
					placeholderSpriteObject.transform.parent=draggableGameObject.transform.parent;

					// Seteo la posicion dependiendo de los valores del js
					placeholderSprite.transform.localPosition = draggableGameObject.transform.localPosition;

					// One step below the draggable, so the placeholder stays visible beneath it.
					placeholderSprite.SortingOrder = draggableGameObject.GetComponent<tk2dSprite>().SortingOrder-1;

					
					// Agregao este nuevo objeto a la lista de objetos a desactivar ni bien arranca el juego
					listPlaceHoldersSprites.Add (placeholderSpriteObject);

					// Le informo al prefab que se creo que tiene un placeholder, para que lo elimine de existir cuando el prefab sea borrado
					draggableGameObject.GetComponent<DraggableScript>().PlaceHolderPrefab=placeholderSpriteObject;

				}

				if (draggableGameObject.GetComponent<DraggableScript>().Draggable.Label!= null &&
				    draggableGameObject.GetComponent<DraggableScript>().Draggable.Label.Count>0 ) 
				{
					draggableGameObject.GetComponent<DraggableScript>().showLabel();
				}
			}


		
			// Muestro los elementos
			int vocabularyCounter=0;
			foreach (GameObject prefabGameObject in pageItem.ListStaticsPrefabs) 
			{
				GameObject newPrefab = (GameObject)Instantiate (Resources.Load("Prefabs/Viewer/VocabularioPrefab",typeof(GameObject)));
				
				// Hago visible solamente la imagen correspondiente...
				tk2dSprite sprImage =newPrefab.transform.FindChild ("Controller").GetComponent<VocabularyPrefabScript>().sprImagen;
					
				sprImage.SetSprite(spriteCollectionData,UtilitiesViewers.stringWithoutExtension (prefabGameObject.GetComponent<FreeStaticPrefabScript>().Static.ImageName));

				// The new card is placed 30 units lower than the static's stored position; for
				// example, a stored Y of 100 puts it at 70.
				newPrefab.transform.localPosition=new Vector3 (prefabGameObject.GetComponent<FreeStaticPrefabScript>().Static.PosInitialX,
				                                          prefabGameObject.GetComponent<FreeStaticPrefabScript>().Static.PosInitialY-30f,
				                                          (float)prefabGameObject.GetComponent<FreeStaticPrefabScript>().Static.PosInitialZ);

				sprImage.SortingOrder = 2;
				
				// Le informo la card y el estatico que en realidad se va a mostrar en el prefab
				newPrefab.transform.FindChild ("Controller").GetComponent<VocabularyPrefabScript>().Prefab=newPrefab;
				newPrefab.transform.FindChild ("Controller").GetComponent<VocabularyPrefabScript>().Static=prefabGameObject.GetComponent<FreeStaticPrefabScript>().Static;
				newPrefab.transform.FindChild ("Controller").GetComponent<VocabularyPrefabScript>().Card=prefabGameObject.GetComponent<FreeStaticPrefabScript>().Card;
				
				
				// Seteo el objeto creado al mismo nivel de containers (escenario)
				newPrefab.transform.parent=prefabGameObject.transform.parent;

				// Agregao este nuevo objeto a la lista de objetos a desactivar ni bien arranca el juego
				listVocabularioPrefabs.Add (newPrefab);

				// Muestro las traducciones y las fonéticas
				newPrefab.transform.FindChild ("Controller").GetComponent<VocabularyPrefabScript>().txtFonetica.text=listFonetics[vocabularyCounter];
				// The Nth static on the page takes the Nth phonetic and translation text, so a
				// page with more statics than texts throws an out-of-range error here.
				newPrefab.transform.FindChild ("Controller").GetComponent<VocabularyPrefabScript>().txtTraduccion.text=listTranslations[vocabularyCounter];

				vocabularyCounter++;

				// Matamos el placeholder
				prefabGameObject.SetActive (false);
				
				// The original static only supplied the data; the vocabulary prefab takes its
				// place on screen.
				Destroy (prefabGameObject);
			}
		}
		
	}

	void showDraggablesAtRandomPositionsAtPage (Page pageItem)
	{
		bool shownDraggables=false;
		int randomNumber;

		int counter = 0;

		foreach (GameObject draggableGameObject in pageItem.ListDraggablesPrefabs) 
		{
			// Range with integer bounds excludes the maximum, so this result is already below
			// listAvailablePositions.Count.
			randomNumber = UnityEngine.Random.Range(0,listAvailablePositions.Count);
			if (randomNumber == listAvailablePositions.Count ) 
			{
				randomNumber = listAvailablePositions.Count-1;
			}
			draggableGameObject.GetComponent<DraggableScript>().showDraggableAtPosition(listAvailablePositions[randomNumber]);
			// Each position is removed once it is used, so no two draggables get the same spot;
			// this needs at least as many positions as draggables.
			listAvailablePositions.RemoveAt (randomNumber);
			shownDraggables=true;
			// The placeholder is moved along with its draggable, so every draggable must have one
			// here or this line throws.
			draggableGameObject.GetComponent<DraggableScript>().PlaceHolderPrefab.transform.localPosition = draggableGameObject.transform.localPosition;
			counter++;
		}
	}

}
