/*
 * Runs a shadow-matching game over six pages, in which the player drags each animal onto the
 * shadow with the same id. Each page shows a row of animal sprites and a shuffled row of shadow
 * containers. Start builds every page from a pool of twelve sprite names and stores them per page,
 * then shows one page at a time with a pop-in animation. Releases from the static Draggable event
 * are tested against the current page's containers. A match snaps and locks the draggable and
 * hides the shadow; clearing a page advances the progress bar and the page, and the last page ends
 * on a success screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SombrasSceneController : SceneController
{
	/// <summary>
	/// Draggable count for pages 1 and 2, also the fallback for page numbers outside 1 to 6.
	/// </summary>
	private const int kNumItemsPage1 = 2;

	/// <summary>
	/// Number of pages built, and the divisor for the progress bar steps.
	/// </summary>
	private const int kMaxPages = 6;

	private const float kMaxWidthProgressBar = 211f;

	public GameObject draggableToInstantiate;

    public GameObject containerToInstantiate;

    public GameObject containerDraggables;

	public GameObject containerContainers;

    public ButtonAtras btnAtrasController;

    public InfoBoxScript infoBoxController;

    public ExitoScript exitoController;

    public tk2dSlicedSprite sprProgressBar;

    public AudioClip clipSuccess;

    public AudioClip clipError;

    public AudioSource audioSourceFX;

    public AudioSource audioSourceNarration;

    public tk2dTextMesh lblTitle;

	/// <summary>
	/// Index i holds the draggables of page i, starting at 0; listContainersAtPages pairs with it
	/// by index.
	/// </summary>
	private List<List<GameObject>> listDraggablesAtPages;

	private List<List<GameObject>> listContainersAtPages;
	
	/// <summary>
	/// Zero-based index into the per-page lists, starting at 0.
	/// </summary>
	private int currentPage;

    /// <summary>
    /// Counts down on each match; at 0 the page is done.
    /// </summary>
    private int objectivesLeftInCurrentPage;

    private bool infoAlreadyShowed;

    private string infoboxGeneralDescription;
    
    private AudioClip infoboxGeneralAudio;
    
    private AudioClip infoBoxCurrentObjectiveAudio;

	/// <summary>
	/// The twelve base names; a draggable uses the name plus _A and its container the name plus _C.
	/// </summary>
	private List<string> listAvailableSpriteNamesForItems;

	/// <summary>
	/// Names not yet used, refilled from listAvailableSpriteNamesForItems when empty.
	/// </summary>
	private List<string> listSpriteNamesLeftToChoose;

	/// <summary>
	/// Kept the same length as listSpriteNamesLeftToChoose; both are trimmed at the same index.
	/// </summary>
	private List<int> listSpritesIndexLeft;

    /// <summary>
    /// Builds the lists and the sprite name table at construction, so they exist before Start.
    /// </summary>
    public SombrasSceneController()
	{
		listDraggablesAtPages = new List<List<GameObject>>();
		listContainersAtPages = new List<List<GameObject>>();

		infoboxGeneralDescription = string.Empty;

		listAvailableSpriteNamesForItems = new List<string>();
		listAvailableSpriteNamesForItems.Add("pulpo");
		listAvailableSpriteNamesForItems.Add("caballo");
		listAvailableSpriteNamesForItems.Add("rana");
		listAvailableSpriteNamesForItems.Add("cerdo");
		listAvailableSpriteNamesForItems.Add("tortuga");
		listAvailableSpriteNamesForItems.Add("pez");
		listAvailableSpriteNamesForItems.Add("burro");
		listAvailableSpriteNamesForItems.Add("gallina");
		listAvailableSpriteNamesForItems.Add("vaca");
		listAvailableSpriteNamesForItems.Add("estrella");
		listAvailableSpriteNamesForItems.Add("caracol");
		listAvailableSpriteNamesForItems.Add("oveja");

		listSpritesIndexLeft = new List<int> ();
	}

    private void Start()
    {
       if (GameState.Instance.ActiveUserLanguaje.Equals("EN"))
        {
           lblTitle.text = LocalizedMessages.getLocalizedMessageForKeyAndLanguage("kMenuJuegosSombras", "EN").ToLower();
        }
        else
        {
            lblTitle.text = LocalizedMessages.getLocalizedMessageForKey("kMenuJuegosSombras").ToLower();
        }


        //inicializar info box...
        infoboxGeneralDescription = LocalizedMessages.getLocalizedMessageForKeyAndLanguage("kSombrasDescription", GameState.Instance.ActiveUserLanguaje);
        infoBoxController.setDescription(infoboxGeneralDescription);
        // With language EN this builds Interactius_globals_76_EN, loaded from the Sombras folder
        // under Resources.
        string genericPath = "Interactius_globals_" + 76 + "_" + GameState.Instance.ActiveUserLanguaje;
        infoboxGeneralAudio = Resources.Load<AudioClip>(Path.Combine("Sombras", genericPath));
        infoBoxController.audioInstruccionesFicha.clip = infoboxGeneralAudio;

       // Pages must be built before the first page is shown and counted.
       setDraggablesInPages();
       StartCoroutine(showCurrentPageItems());
       objectivesLeftInCurrentPage = getNumObjetivosForCurrentPage();
       showInfo(true);
    }

    private void Update()
    {

    }

    private void OnEnable()
    {
        Draggable.onDraggableRelease += onDraggableRelease;
        InfoBoxScript.onInfoBoxHide += onInfoboxHide;
    }

    private void OnDisable()
    {
        Draggable.onDraggableRelease -= onDraggableRelease;
        InfoBoxScript.onInfoBoxHide -= onInfoboxHide;
    }

	private void setDraggablesInPages() {
		int numDraggablesToInstantiate = 0;
		initListSpritesLeft ();
		
		// Page numbers run 1 to 6 here, while stored pages are indexed 0 to 5.
		for (int i = 1; i <= kMaxPages ; i++) {
            List<GameObject> listDraggablesForPage = new List<GameObject>();
            List<GameObject> listContainersForPage = new List<GameObject>();

            numDraggablesToInstantiate = getNumDraggablesForPage (i);
			getDraggables (numDraggablesToInstantiate, listDraggablesForPage, listContainersForPage);
            // Shuffles only the container spots, so shadows no longer sit under their own animals.
            randomizeContainers(listContainersForPage);

            listDraggablesAtPages.Add(listDraggablesForPage);
            listContainersAtPages.Add(listContainersForPage);
        }
	}

    private void randomizeContainers(List<GameObject> listContainers)
    {
        int index = 0;
        Vector3 auxPos;
        auxPos = new Vector3();

        foreach (GameObject item in listContainers)
        {
            // Each container swaps localPosition with a random one, possibly itself; the set of
            // spots stays the same and only their assignment changes.
            index = UnityEngine.Random.Range(0, listContainers.Count);
            auxPos = item.transform.localPosition;
            item.transform.localPosition = listContainers[index].transform.localPosition;
            listContainers[index].transform.localPosition = auxPos;
        }
    }

	private int getNumDraggablesForPage(int numPage) {
		// Pages 1 and 2 get 2, pages 3 and 4 get 3, pages 5 and 6 get 4. That is 18 draggables in
		// all, more than the twelve names, so the pool is refilled during page 5.
		if (numPage < 3) {
			return kNumItemsPage1;
		} else if (numPage < 5) {
			return 3;
		} else if (numPage < 7) {
			return 4;
		} else {
			return kNumItemsPage1;
		}
	}

	private void initListSpritesLeft() {
        // Copies the names into a fresh pool and rebuilds the index list 0 to n-1, so a refill
        // restores all twelve.
        string[] aux = new string[ listAvailableSpriteNamesForItems.Count ];
		listAvailableSpriteNamesForItems.CopyTo (aux);
		listSpriteNamesLeftToChoose = new List<string>(aux);

		listSpritesIndexLeft.Clear ();
		for (int i = 0; i < listAvailableSpriteNamesForItems.Count; i++) {
			listSpritesIndexLeft.Add(i);
		}
	}

	private void getDraggables(int numDraggables, List<GameObject> listResultDraggables, List<GameObject> listResultContainers) {
		List<string> auxListSpriteNames = new List<string> ();

		int objectivesLeft = numDraggables;
		int index = 0;

		float deltaX = 300;
		// Four items use a tighter 250 spacing instead of 300.
		if (numDraggables == 4) {
			deltaX = 250f;
		}

		// Start x centers the row on 0: 2 items sit at -150 and 150, and 3 at -300, 0 and 300. For
		// 4, x starts at -125 and then drops by 250*((4-1)/2); integer division gives 1, so the
		// items sit at -375, -125, 125 and 375.
		float posX = ((numDraggables % 2) > 0) ? (deltaX * (-1f)) : (deltaX * (-0.5f));

        if (numDraggables > 3)
        {
            posX -= deltaX * ((numDraggables - 1) / 2);
        }

        while (objectivesLeft > 0) {
			
			// An empty pool mid-page is refilled, which can bring back names already on this page.
			if (listSpriteNamesLeftToChoose.Count == 0) {
				initListSpritesLeft();
			}

			index = UnityEngine.Random.Range (0, listSpriteNamesLeftToChoose.Count);		

            //check que el sprite no este ya en el array de sprites de la pagina!!!!
            if (auxListSpriteNames.Count > 0)
            {
                bool pasarAlSiguienteElemento = true;
                while (pasarAlSiguienteElemento)
                {
                    pasarAlSiguienteElemento = false;
                    foreach (string spriteName in auxListSpriteNames)
                    {
                        if (spriteName.Equals(listSpriteNamesLeftToChoose[index]))
                        {
                            Debug.Log("El sprite " + spriteName + " ya esta en esta pagina!!!");
                            index = UnityEngine.Random.Range(0, listSpriteNamesLeftToChoose.Count);
                            pasarAlSiguienteElemento = true;
                            break;
                        }
                    }
                }
                
            }
            
            auxListSpriteNames.Add(listSpriteNamesLeftToChoose[index]);

			GameObject draggableInstantiated = Instantiate (draggableToInstantiate);
			
			draggableInstantiated.GetComponent<Draggable> ().setSprite (listSpriteNamesLeftToChoose[index] + "_A");			

			// The draggable and its container share the base name as id; matching compares the ids
			// case-insensitively.
			draggableInstantiated.GetComponent<Draggable>()
				.id = listSpriteNamesLeftToChoose[index];				
						
			draggableInstantiated.transform.SetParent (containerDraggables.transform);			

			draggableInstantiated.transform.localPosition = new Vector2 (posX, 0);

            GameObject containerInstantiated = Instantiate(containerToInstantiate);

            containerInstantiated.GetComponent<Container>().setSprite(listSpriteNamesLeftToChoose[index] + "_C");
            containerInstantiated.GetComponent<Container>().id = listSpriteNamesLeftToChoose[index];
            containerInstantiated.transform.SetParent(containerContainers.transform);

            // Same local x as its draggable but under a different parent, so the pair starts
            // aligned until randomizeContainers moves the containers.
            containerInstantiated.transform.localPosition = new Vector2(posX, 0);
            
            listResultDraggables.Add(draggableInstantiated);
            listResultContainers.Add(containerInstantiated);

            // Removing the name keeps it out of later picks until the next refill.
            listSpritesIndexLeft.RemoveAt(index);
            listSpriteNamesLeftToChoose.RemoveAt(index);

            objectivesLeft--;
            posX += deltaX;
        }
    }

    private void gameOver()
    {
        Invoke("showExito", 1);
    }

    private void nextPage()
    {
		// On the last page (index 5), clearing it ends the game instead of advancing.
		if (currentPage == listDraggablesAtPages.Count - 1) {
			gameOver ();
			return;
		}

		// Hiding must come before the increment because it reads currentPage.
		hideCurrentPageItems ();            //hide del contenido actual...
		
		currentPage++;

        StartCoroutine(showCurrentPageItems());

		// Resets the countdown to the new page's draggable count.
		objectivesLeftInCurrentPage = getNumObjetivosForCurrentPage ();
	}

	private IEnumerator showCurrentPageItems() {

        // Containers appear at once; draggables grow from zero scale with an elastic 0.5 s tween,
        // started 0.1 s apart.
        foreach (GameObject itemContainer in listContainersAtPages[currentPage]) {
			itemContainer.SetActive (true);
		}
		
		foreach (GameObject itemDraggable in listDraggablesAtPages[currentPage]) {
			itemDraggable.transform.localScale = Vector3.zero;
			itemDraggable.SetActive (true);
			iTween.ScaleTo (itemDraggable, iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
			yield return new WaitForSeconds (0.1f);
		}
	}

	private void hideCurrentPageItems() {
		foreach (GameObject itemContainer in listContainersAtPages[currentPage]) {
			itemContainer.SetActive (false);
		}
		
		foreach (GameObject itemDraggable in listDraggablesAtPages[currentPage]) {
			itemDraggable.SetActive (false);
		}
	}

    private int getNumObjetivosForCurrentPage()
    {
        return listDraggablesAtPages[currentPage].Count;
    }

    private void playClipSuccess()
    {
        audioSourceFX.Stop();
        audioSourceFX.clip = clipSuccess;
        audioSourceFX.Play();
    }

    private void playClipError()
    {
        audioSourceFX.Stop();
        audioSourceFX.clip = clipError;
        audioSourceFX.Play();
    }

    /// <summary>
    /// Snaps the draggable onto the shadow and hides the shadow. It then sets sorting order 4 and
    /// disables the drag item and collider so the item stays put.
    /// </summary>
    private void success(Draggable draggable, Container container)
    {
        Debug.Log("Correcto!!!");
        audioSourceNarration.Stop();
        playClipSuccess();
        draggable.transform.position = container.transform.position;
        container.gameObject.SetActive(false);
        draggable.GetComponent<Draggable>().setSortingOrder(4);
        draggable.GetComponent<tk2dUIDragItem>().enabled = false;
        draggable.GetComponent<BoxCollider>().enabled = false;
        objectivesLeftInCurrentPage--;
        // After the page's last match, the progress bar update and the page change both run after
        // one second.
        if (objectivesLeftInCurrentPage == 0)
        {
            Invoke("updateProgressBar", 1);
            Invoke("nextPage", 1);
        }
    }

    private void fail(Draggable draggable)
    {
        playClipError();
        draggable.MoveToInitialPosition();
    }

    private void checkDraggableOnContainers(Draggable draggable)
    {
        float minContainerX = 0;
        float maxContainerX = 0;
        float maxContainerY = 0;
        float minContainerY = 0;

        // The first container whose box contains the draggable's position decides: the same id is
        // success and any other id is fail, even if a later container would match.
        foreach (GameObject itemContainer in listContainersAtPages[currentPage])
        {
                // The box is centered on the container's world position, extends half the sprite
                // size each way and includes its edges.
                minContainerX = itemContainer.transform.position.x - (itemContainer.GetComponent<Container>().getContainerSpriteSize().x * 0.5f);
				maxContainerX = itemContainer.transform.position.x + (itemContainer.GetComponent<Container>().getContainerSpriteSize().x * 0.5f);
                maxContainerY = itemContainer.transform.position.y + (itemContainer.GetComponent<Container>().getContainerSpriteSize().y * 0.5f);
                minContainerY = itemContainer.transform.position.y - (itemContainer.GetComponent<Container>().getContainerSpriteSize().y * 0.5f);

                if (draggable.transform.position.x <= maxContainerX)
                {
                    if (draggable.transform.position.x >= minContainerX)
                    {
                        if (draggable.transform.position.y <= maxContainerY)
                        {
                            if (draggable.transform.position.y >= minContainerY)
                            {
                                Debug.Log("Hemos soltado en container...");

                                if (itemContainer.GetComponent<Container>().id.ToUpper().Equals(draggable.id.ToUpper()))
                                {
                                    success(draggable, itemContainer.GetComponent<Container>());
                                    return;
                                }
                                else
                                {
                                    fail(draggable);
                                    return;
                                }
                            }
                        }
                    }
                }
        }

        // Released outside every container on the page.
        Debug.Log("NO Hemos soltado en container...");
        fail(draggable);
    }

    private void clickBtnInfo(tk2dUIItem item)
    {
        item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
        // Stops narration, then reopens the general instructions.
        audioSourceNarration.Stop();
        showInfo(true);
    }

    private void onDraggableRelease(Draggable draggable)
    {
        checkDraggableOnContainers(draggable);
    }

    private void onInfoboxHide()
    {
        // Only records that the info box has been closed.
        infoAlreadyShowed = true;
    }

    public void showInfo(bool withGeneralInfo)
    {
        // Always shows the general instructions, whatever withGeneralInfo is.
        infoBoxController.setDescription(infoboxGeneralDescription);
        infoBoxController.audioInstruccionesFicha.clip = infoboxGeneralAudio;

        audioSourceNarration.Stop();
        StartCoroutine(infoBoxController.show());
    }

    private void showExito()
    {
        StartCoroutine(exitoController.showExito());
    }

    private void updateProgressBar()
    {
        // Each page adds 211/6 ≈ 35.17; currentPage 2 gives about 105.5, and index 5 gives the
        // full 211.
        float increment = kMaxWidthProgressBar / kMaxPages;
        float newWidth = (currentPage + 1) * increment;
        sprProgressBar.dimensions = new Vector3(newWidth, sprProgressBar.dimensions.y);
    }
}
