/*
 * Runs an ordering activity in which touchables carry an OrderSolution, -1 marking distractors,
 * and must be tapped in ascending order. showElements anchors an answer row at the first position
 * prefab and lays out the touchables in shuffled order, wrapping them into rows by RowSize.
 * selectedIsCorrect accepts a tap only when no lower order remains, then moves the touchable into
 * the answer row. Fails per page feed a grade of 0 to 3 stars, and a button's auto sound plays
 * when later pages are shown and once on the first page after the info box closes.
 */
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using UnityEngine;

public class SeleccionOrdenadoScript : ViewerController
{
    const int kPagesToShow = 0;
    int zOrder;
    [SerializeField]
    public tk2dSprite sprBackground;
    
    
    List<UnityEngine.Vector3> listAvailablePositions = new List<UnityEngine.Vector3>();
    List<UnityEngine.GameObject> listContainersUsed = new List<UnityEngine.GameObject>();
    List<GameObject> listPlaceHoldersSprites = new List<GameObject>();
	
	int fails;
    int index;
    /// <summary>
    /// Starts at 0, and calculateMaxFails adds each page's allowance.
    /// </summary>
    int maxFailsFor3Stars = 0; // número máximo de errores que el alumno puede cometer para conseguir máximo de estrellas
    
    /// <summary>
    /// lastPosition is where the next accepted touchable's left edge goes; firstPosition holds the
    /// answer row's starting x and its current y.
    /// </summary>
    Vector3 lastPosition;
    Vector3 firstPosition;

    Element elementAutoSound;
    /// <summary>
    /// Makes the first page's auto sound play only the first time the info box is closed.
    /// </summary>
    bool automaticSoundFirstPagePlayed = false;
	
	
    // Use this for initialization
    void Start()
    {
        base.initCard();
		base.initPages();		
		// The counter is hidden on this card.
		counterPrefab.SetActive(false);
        // Calculamos maximos fallos
        calculateMaxFails();
        base.showInfoBox();
    }

    public override void Update()
    {
        if (SuccessSplashShowing)
        {
            return;
        }

		base.Update();
    }

    /// <summary>
    /// Counts goals by card type. "Puzzle" counts the current page's containers; "Arrastre" counts
    /// draggables with at least one container id when draggables are consumable, and the page's
    /// containers otherwise. Any other type gives 0.
    /// </summary>
    public int getNumGoals(Page itemPagina)
    {
        int returnValue = 0;
        if (card.Type.Equals("Puzzle"))
        {
            returnValue = currentPage.ListContainersPrefabs.Count;
        }
        if (card.Type.Equals("Arrastre"))
        {
            if (card.DraggablesConsumibles)
            {
                foreach (GameObject prefab in itemPagina.ListDraggablesPrefabs) {
                    if (prefab.GetComponent<DraggableScript>().Draggable.ListContainersIds.Count > 0) {
                        returnValue ++;
                    }

                }

            }
            else
            {
                returnValue = itemPagina.ListContainersPrefabs.Count;
            }
        }
        return returnValue;
    }

    #region METODOS PRIVADOS
	protected override void showElements ()
	{
       
        // Buttons are shown before checkElementsAutoSound runs, so elementAutoSound refers to this
        // page. Both anchors need at least one position prefab and start PaddingX to the left of
        // it.
        listAvailablePositions.Clear();
        showBackground();        
        showButtons();
        showStatics();            
        lastPosition = new Vector3(currentPage.ListPositionsPrefabs[0].GetComponent<PositionScript>().Position.PosInitialX - card.PaddingX, currentPage.ListPositionsPrefabs[0].GetComponent<PositionScript>().Position.PosInitialY, currentPage.ListPositionsPrefabs[0].GetComponent<PositionScript>().Position.PosInitialZ);
        firstPosition = new Vector3(currentPage.ListPositionsPrefabs[0].GetComponent<PositionScript>().Position.PosInitialX - card.PaddingX, currentPage.ListPositionsPrefabs[0].GetComponent<PositionScript>().Position.PosInitialY, currentPage.ListPositionsPrefabs[0].GetComponent<PositionScript>().Position.PosInitialZ);
        showTouchables();

        //check AutoSound
        if (currentPageIndex > 0) {
            checkElementsAutoSound();
        }
	}
    void showBackground()
    {
        
        if (card.ImageBackGround.Length > 0)
        {
            sprBackground.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(card.ImageBackGround));
            sprBackground.SortingOrder = -1;
            sprBackground.GetComponent<MeshRenderer>().enabled = true;
        }
    }
	
    void showStatics()
    {
		foreach (GameObject prefab in currentPage.ListStaticsPrefabs)
        {
            prefab.GetComponent<StaticScript>().showStatics();
            zOrder = prefab.GetComponent<tk2dSprite>().SortingOrder;            
        }
    }

    void showTouchables()
    {
        float maxX = 0;
        float yAux = 0;
        
        foreach (GameObject prefab in currentPage.ListTouchablesPrefabs)
        {
			prefab.GetComponent<TouchableScript>().showTouchable();
            zOrder = prefab.GetComponent<tk2dBaseSprite>().SortingOrder;  
        }

        // 1 ponemos todos los elementos (sin reordenar la solución)
        List<GameObject> originalTouchablesPrefabs = new List<GameObject>(currentPage.ListTouchablesPrefabs);
        // 2 clonamos la lista que vamos a vaciar
        List<GameObject> clonedListTouchablesPrefabs = new List<GameObject>();

        // 3 hago un bucle sobre la lista completa
        do
        {
            // Taking a random element out of the copy on each pass yields a random permutation.
            // The do-while takes one element before it tests, so it expects at least one
            // touchable. The page's own list keeps its order.
            int randomIndex = UnityEngine.Random.Range(0, originalTouchablesPrefabs.Count);
            // 4 cojo un elemento aleatorio de la lista original
            // 5 lo añado a la lista clonada
            clonedListTouchablesPrefabs.Add(originalTouchablesPrefabs[randomIndex]);
            // 6 lo retiro de la lista original
            originalTouchablesPrefabs.RemoveRange(randomIndex,1);

        } while (originalTouchablesPrefabs.Count > 0);


        // Recorremos los touchables para saber cuales son NO intrusos, y calcularme los éxitos posibles
        int successGoals = 0;

        foreach (GameObject prefab in clonedListTouchablesPrefabs)
        {
            if (prefab.GetComponent<TouchableScript>().Touchable.OrderSolution > -1)
            {
                successGoals++;
            }

            if (!card.SonImagenes)
            {
                
                // Wraps to the next row when the item would go past RowSize; each wrap adds one
                // row's height to yAux.
                if (prefab.GetComponent<BoxCollider>().size.x + maxX + card.PaddingX > card.RowSize + card.PaddingX)
                {
                    // The test reduces to width + maxX > RowSize: with RowSize 600, maxX 500 and a
                    // 150-wide item, 650 > 600, so the item wraps and yAux grows by its height
                    // plus PaddingY.
                    yAux += prefab.GetComponent<BoxCollider>().size.y + card.PaddingY;
                    maxX = 0;
                }
                // Centres the item half its width past maxX plus PaddingX and lowers it by yAux;
                // maxX then becomes its right edge.
                prefab.transform.position = new Vector3(prefab.GetComponent<BoxCollider>().size.x * 0.5f + maxX + card.PaddingX, prefab.transform.position.y - yAux, prefab.transform.position.z);
                maxX = prefab.transform.position.x + prefab.GetComponent<BoxCollider>().size.x * 0.5f;
            }


        }

        // SuccessGoals is overwritten each time the page is shown with the number of
        // non-distractors.
        currentPage.SuccessGoals = successGoals;
        

    }
    void showButtons()
    {
        // Reset per page; when several buttons have an auto sound for the active language, the
        // last one wins.
        elementAutoSound = null;
        foreach (GameObject prefab in currentPage.ListButtonsPrefabs)
        {
            prefab.GetComponent<ButtonScript>().MainController = base.controller;
			prefab.GetComponent<ButtonScript>().showButton();

            //Check AutoSound
            if (prefab.GetComponent<ButtonScript>().Button.AutoSound.ContainsKey(GameState.Instance.ActiveUserLanguaje)) {
                elementAutoSound = prefab.GetComponent<ButtonScript>().Button;
            }


        }
    }	

    /// <summary>
    /// A tap on a distractor plays the fail sound but adds no fail.
    /// </summary>
    public IEnumerator selectedIsCorrect(GameObject touchable)
    {
        
        if (touchable.GetComponent<TouchableScript>().Touchable.OrderSolution == -1)
        {
            playAudioFail();

        }
        else
        {
            bool correct = true;
            Debug.Log("Tocables: " + currentPage.ListTouchablesPrefabs.Count + ", firstPosition.x: " + firstPosition.x);
            foreach (GameObject prefab in currentPage.ListTouchablesPrefabs)
            {
                // The tap is correct only if no remaining touchable, distractors (-1) aside, has a
                // lower order.
                if (prefab.GetComponent<TouchableScript>().Touchable.OrderSolution < touchable.GetComponent<TouchableScript>().Touchable.OrderSolution && prefab.GetComponent<TouchableScript>().Touchable.OrderSolution != -1)
                {
                    correct = false;
                    Debug.Log("Error");
                }
            }
            // Example: with orders 0, 1 and 2, tapping 1 first is wrong while 0 remains; once 0 is
            // accepted and removed below, 1 becomes correct.
            if (correct)
            {
                playAudioSuccess();
                currentPage.ListTouchablesPrefabs.Remove(touchable);
                currentPage.SuccessCounter++;

                // encolado en vertical en pantalla
                if (lastPosition.x + touchable.GetComponent<BoxCollider>().size.x  > 64 + card.RowSize)
                {
                    // When the next item would pass 64 + RowSize, the answer row moves down by the
                    // item's height plus PaddingY and restarts 64 to the left of firstPosition.x.
                    firstPosition.y = firstPosition.y - (touchable.GetComponent<BoxCollider>().size.y + card.PaddingY);
                    lastPosition.x = (firstPosition.x) - 64f;
                }
                
                // Tweens the item to its centre in the row; lastPosition then advances by its
                // width plus PaddingX, and the disabled collider keeps it from being tapped again.
                iTween.MoveTo(touchable, iTween.Hash("x", lastPosition.x + touchable.GetComponent<BoxCollider>().size.x * 0.5f, "y", firstPosition.y, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
                lastPosition = new Vector3(lastPosition.x + touchable.GetComponent<BoxCollider>().size.x + card.PaddingX, firstPosition.y, lastPosition.z);
                touchable.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                // A tap out of order counts a fail and shakes the touchable.
                playAudioFail();
                currentPage.Fails++;
                iTween.ShakeScale(touchable, iTween.Hash("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.easeInOutSine, "time", 0.5f));
            }
        }
        yield break;

    }

    void calculateMaxFails()
    {
        int tempMaxFails = 0;
        foreach (Page pagina in listPages)
        {
            tempMaxFails = (int)(pagina.SuccessGoals * 0.2f); // Si es el 20% o más damos de margen de error 1 fallo por pagina
            // Pages with more than 3 touchables get one allowed fail even when 20% gives none.
            if (tempMaxFails == 0 && pagina.ListTouchablesPrefabs.Count > 3)
            {
                tempMaxFails = 1;
            }
            maxFailsFor3Stars = maxFailsFor3Stars + tempMaxFails;
        }
    }

    int calculateStars()
    {
        int fallosTotales = 0;
        foreach (Page pagina in listPages)
        {

            fallosTotales = fallosTotales + pagina.Fails;            
        }

       
        if (fallosTotales <= maxFailsFor3Stars)
        {
            stars = 3;
            return stars;
        } else {
            // Grades below 3 stars. For example, an allowance of 2 gives 3 stars for 0–2 fails, 2
            // for 3–4, 1 for 5–6 and 0 beyond that; with an allowance of 0, the 2-star limit
            // becomes the page count.
            int maxFailsFor2Stars = maxFailsFor3Stars * 2;
            if(maxFailsFor2Stars == 0) maxFailsFor2Stars = listPages.Count;
            if (fallosTotales <= maxFailsFor2Stars)
            {
                stars = 2;
                return stars;
            }
            if (fallosTotales <= maxFailsFor2Stars * 1.5)
            {
                stars = 1;
                return stars;
            }

        }
		stars = 0;
        return stars;
    }
    
    protected override void showExitoSplash()
    {
        StartCoroutine(base.showExitoSplashWithStarsAndDelay(calculateStars(), 1.5f));
    }

    public List<GameObject> getListContainersUsed()
    {
        return listContainersUsed;
    }

    public void clickInfoBox(tk2dUIItem item)
    {
        
        hideInfoBox();
        //Play automatic Sound
        if (currentPageIndex == 0 && !automaticSoundFirstPagePlayed) {
            // Invoke calls the method by name after 1 s; later pages play their auto sound from
            // showElements instead.
            Invoke("checkElementsAutoSound", 1f);
            automaticSoundFirstPagePlayed = true;
        }
        
		
    }

    /// <summary>
    /// Does nothing when the current page has no button with an auto sound for the active language.
    /// </summary>
    void checkElementsAutoSound() {
        //check sound and play automatically if exists
        if (elementAutoSound != null) {
            
            StartCoroutine(loadSoundType(elementAutoSound, elementAutoSound.AutoSound));
        }
    }

    public void goBack()
    {
        StartCoroutine(goBackWithLoadingScene());
    }

    public void playAudioSuccess()
    {
        Debug.Log("playAudioSuccess...");
        audioSourceSuccess.Play();
    }

    public void playAudioFail()
    {
        Debug.Log("playAudioFail...");
        audioSourceFail.Play();
    }

    public void playAudioBounce()
    {
        Debug.Log("playAudioBounce...");
        audioSourceBounce.Play();
    }

    public int Fails
    {
        get
        {
            return fails;
        }
        set
        {
            fails = value;
        }
    }
    #endregion
	
}
