/*
 * Runs a selection activity in which the player taps touchables on each page to match the current
 * objective. Start prepares the card, pages and background and computes the fail allowance.
 * showElements lays out each page and schedules the first objective, while clickInfoBox starts it
 * on the first page. On single-objective pages showObjective marks the matching touchables as
 * correct; on other pages getNewRandomObjetivo draws objectives at random, re-marks the touchables
 * and removes each drawn objective from the page list. selectedIsCorrect scores each reported tap
 * into the page's Fails and SuccessCounter, and at game over calculateStars turns the total fails
 * into 3 or 0 stars.
 */
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using UnityEngine;
using System;

public class SeleccionObjetivosScript : ViewerController
{
    /// <summary>
    /// Target count per page when several objectives exist, capped by calculateGoals at the
    /// page's objective count; single-objective pages use the objective's touchable count, or 1.
    /// </summary>
    public int kNumObjetivosToShow = 4;
	
	#region PRIVATES MEMBERS
	/// <summary>
	/// Overwritten with the sorting order of each touchable and button shown, so it ends up holding
	/// the last one's value.
	/// </summary>
	int zOrder;
    /// <summary>
    /// The objective data currently in play; showObjective, getNewRandomObjetivo and calculateGoals
    /// all reassign it.
    /// </summary>
    ElementObjective objetivo;
    /// <summary>
    /// The objective GameObject currently displayed; getNewRandomObjetivo hides it before drawing
    /// the next one, and selectedIsCorrect reads its touchable ids and sets Found on it.
    /// </summary>
    GameObject objetivoPrefab;
    [SerializeField]
    public GameObject sprBackground;	
	int fails; 
	bool backgroundScrolling;
    /// <summary>
    /// Pool of initial positions gathered from the touchables and then the buttons of the current
    /// page; showElements clears it, and random placement uses up its entries one by one.
    /// </summary>
    List<Vector3> listAvailablePositions = new List<Vector3>();
    List<GameObject> listPlaceHoldersSprites = new List<GameObject>();
	/// <summary>
	/// Correct taps counted toward the current objective when every touchable must be marked; it is
	/// reset on each new objective and on each multi-objective page after the first.
	/// </summary>
	int countCorrect;
	/// <summary>
	/// Snapshot of the page's objective count taken in showElements, before getNewRandomObjetivo
	/// starts removing drawn objectives, so calculateGoals keeps using the original count.
	/// </summary>
	int numObjetivosPage;
    /// <summary>
    /// Starts at 1, and calculateMaxFails adds each page's allowance on top of it.
    /// </summary>
    int maxFailsFor3Stars = 1; // número máximo de errores que el alumno puede cometer para conseguir máximo de estrellas
    /// <summary>
    /// Set by selectedIsCorrect to decide whether a correct tap completes the current objective, so
    /// that a new one should be drawn.
    /// </summary>
    bool nextObjective = false;
    [SerializeField]
    public GameObject objetivosCounter;
    /// <summary>
    /// Filled from the objective's label in the active user language; onClickOnObjective shows it.
    /// </summary>
    string currentObjectiveDescription;
    /// <summary>
    /// Filled only once the narration download finishes; until then it keeps the previous
    /// objective's clip, or null.
    /// </summary>
    AudioClip currentObjectiveAudioClip;

    #endregion
    // Use this for initialization
    void Start()
    {
		base.initCard();
		base.initPages();	
			
		// Reparenting the pages container under the background makes the pages move with it when
		// the background is panned.
		GameObject.Find(kPagesContainerName).transform.parent = sprBackground.transform;        	
        showBackground();
        // Calculamos maximos fallos
        calculateMaxFails();
        base.showInfoBox();
    }
	void OnEnable() {
		// Subscribing on enable and unsubscribing on disable keeps the static click event from
		// calling this controller while it is disabled.
		ObjectiveScript.onClickObjective += onClickOnObjective;
	}
	void OnDisable() {
		ObjectiveScript.onClickObjective -= onClickOnObjective;
	}

    public override void Update()
    {

        // Once the success splash is showing, nothing below runs, so the splash is not started
        // again on later frames.
        if (SuccessSplashShowing)
        {
            return;
        }

        if (GameState.Instance.getGameOver())
        {
            showExitoSplash();
            return;
        }

        base.Update();
		// Runs every frame, so SuccessGoals is reset to the page's target count each frame.
		calculateGoals ();

    }
    #region METODOS PRIVADOS
	protected override void clickAtPauseButton ()
	{
		// Before the first objective is shown there is no narration to stop.
		if (objetivoPrefab) objetivoPrefab.GetComponent<ObjectiveScript>().audioSourceNarration.Stop();
		StartCoroutine(infoBoxPrefab.GetComponent<InfoBoxScript>().showInfoBoxWithGeneralInfo ());
	}
	void calculateGoals()
	{
		// Single-objective pages count the objective's touchable ids as goals only when the card
		// requires marking all of them; for example, three ids with MarkAllObjectives give 3
		// goals, and otherwise the goal is 1.
		if (base.HasObjetivoUnico)
		{
            objetivo = currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>().Objective;			
            if (card.MarkAllObjectives) currentPage.SuccessGoals = objetivo.ListTouchablesIds.Count;
            else currentPage.SuccessGoals = 1;
		}
		else
		{
			// Example: with kNumObjetivosToShow at 4, a page of 6 objectives needs 4 successes and
			// a page of 3 needs 3.
			currentPage.SuccessGoals = Math.Min(kNumObjetivosToShow, numObjetivosPage);
		}
	
    }

    void showBackground()
    {
        // An empty background name leaves the sprite as it is; otherwise the extension is stripped
        // before the sprite is looked up, and sorting order -1 draws it behind the page.
        if (card.ImageBackGround.Length > 0)
        {
			
            sprBackground.GetComponent<tk2dSprite>().SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(card.ImageBackGround));
            sprBackground.GetComponent<tk2dSprite>().GetComponent<MeshRenderer>().enabled = true;
            sprBackground.GetComponent<tk2dSprite>().SortingOrder = -1;
        }
        // The collider is added only on scrolling cards; doScroll and onCompleteScroll switch it
        // off and on around the pan.
        if (base.HasScroll)
        {
            sprBackground.AddComponent<BoxCollider>();
        }
    }

    void showTouchables()
    {

        // Each touchable is wired to this viewer and to the main controller, and its initial
        // position is added to the pool used for random placement.
        foreach (GameObject prefab in currentPage.ListTouchablesPrefabs)
        {
			
            prefab.GetComponent<TouchableScript>().showTouchable();
            zOrder = prefab.GetComponent<tk2dSprite>().SortingOrder;
			prefab.GetComponent<TouchableScript>().viewerController = this;
			prefab.GetComponent<TouchableScript>().MainController = base.controller;
            Vector3 posFinal = new Vector3(prefab.GetComponent<TouchableScript>().Touchable.PosInitialX, prefab.GetComponent<TouchableScript>().Touchable.PosInitialY, 0);            
            listAvailablePositions.Add(posFinal);
			
			// On scrolling cards the touchables start hidden; activateContainers makes them active
			// again when the first objective appears.
			if (base.HasScroll)
			{
                prefab.SetActive(false);
            }

            if (prefab.GetComponent<TouchableScript>().Touchable.Label != null && prefab.GetComponent<TouchableScript>().Touchable.Label.Count > 0) {
                prefab.GetComponent<TouchableScript>().showLabel();
            }

            StartCoroutine(prefab.GetComponent<TouchableScript>().loadSound());    
        }
        // Random placement runs here, after the loop, when the pool holds exactly the touchables'
        // positions and no button positions yet.
        if (card.TouchablesRandom) {
            showTouchablesAtRandomPositionsAtPage();
        }
    }

    void updateInfoBoxDescriptionWithObjectiveDescription(ObjectiveScript objectiveController)
    {
        // The label is stored, not displayed; onClickOnObjective shows it when the objective is
        // tapped.
        this.currentObjectiveDescription = objectiveController.Objective.getLabelForLanguage(GameState.Instance.ActiveUserLanguaje);  
    }
    /// <summary>
    /// Downloads the objective's narration and stores it for onClickOnObjective; when neither the
    /// sound nor the auto sound names a file, the stored clip stays unchanged.
    /// </summary>
    IEnumerator updateInfoBoxNarrationWithObjetiveNarration(ObjectiveScript objectiveController)
    {
        
        string strAudio = objectiveController.Objective.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje);
        
		if (strAudio.Length <= 0) {
			// Si es cadena vacía, buscamos el audio automático
			strAudio = objectiveController.Objective.getAutoSoundForLanguage(GameState.Instance.ActiveUserLanguaje);

		}
        if (strAudio.Length > 0)
        {

            // The file URL is built under the streaming assets folder from the notebook code, the
            // card folder and the file name, with spaces escaped as %20.
            string audioPath = ("file://" + Application.streamingAssetsPath + "/Resources/" + GameState.Instance.CurrentNotebookCode + "/" + GameState.Instance.CurrenCard.FolderName + "/" + strAudio).Replace(" ", "%20");
            
            // The last four characters decide the format: "voz.mp3" becomes "voz.ogg", "voz.ogg"
            // stays as it is, and "voz" becomes "voz.ogg".
            string extension = audioPath.Substring(audioPath.Length - 4, 4);
            if (extension.Equals(".mp3"))
            {
                audioPath = audioPath.Replace(".mp3", ".ogg");

            }
            else if (!extension.Equals(".ogg"))
            {

                audioPath += ".ogg";
            }

            audioPath = audioPath.Replace(" ", "%20");

            
                WWW www = new WWW(audioPath);

                // lo cargamos..
                yield return www;

                
                this.currentObjectiveAudioClip = www.audioClip;
            
           
            
        } 
    }

    // Añadimos el objetivo en BG
	void showObjective()
	{
        Debug.Log("**** Desde el showObjective!!!");
        // Only index 0 is used, because setSelectionType treats a page as single-objective only
        // when it has at most one objective.
        objetivoPrefab = currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>().Prefab;
        objetivo = currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>().Objective;
        currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>().showObjective();
        currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>().playSound();

        updateInfoBoxDescriptionWithObjectiveDescription(currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>());
        StartCoroutine(updateInfoBoxNarrationWithObjetiveNarration(currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>()));
		// Flags every touchable whose Id matches any of the objective's ids; touchables that do
		// not match keep their current CorrectOne value.
		if (objetivo.ListTouchablesIds.Count > 0) {
	        //Dentro de los touchables marcamos los que son correctos, para compararlo luego con la selección
	        foreach (GameObject prefabObjetivo in currentPage.ListTouchablesPrefabs)
	        {	            
	            foreach (string identifier in objetivo.ListTouchablesIds)
	            {
	                if (prefabObjetivo.GetComponent<TouchableScript>().Touchable.Id.Equals(identifier))
	                {
	                    prefabObjetivo.GetComponent<TouchableScript>().CorrectOne = true;
	                }
	            }
	        }
		} else {
			Debug.Log("*** ATENCION!!! HAY UN OBJETIVO SIN TOUCHABLE ASOCIADOS. ESTO ES UN ERROR. ***");
		}
    }

    void showStatics()
    {
        foreach (GameObject prefab in currentPage.ListStaticsPrefabs)
        {
            // Statics receive only the main controller, not this viewer.
            prefab.GetComponent<StaticScript>().MainController = base.controller;            
            prefab.GetComponent<StaticScript>().showStatics();
            prefab.transform.localPosition = new Vector3(prefab.transform.localPosition.x, prefab.transform.localPosition.y, 1);
        }
    }

    void showButtons()
    {

        foreach (GameObject prefab in currentPage.ListButtonsPrefabs)
        {

            prefab.GetComponent<ButtonScript>().showButton();
            zOrder = prefab.GetComponent<tk2dSprite>().SortingOrder;
			prefab.GetComponent<ButtonScript>().viewerController = this;
			prefab.GetComponent<ButtonScript>().MainController = base.controller;

            // Button positions join the same pool after random touchable placement has already
            // run, so they are never handed to touchables; showElements clears them on the next
            // page.
            Vector3 posFinal = new Vector3(prefab.GetComponent<ButtonScript>().Button.PosInitialX, prefab.GetComponent<ButtonScript>().Button.PosInitialY, 0);
            listAvailablePositions.Add(posFinal);
			
			if (base.HasScroll)
				prefab.SetActive(false);

            
            if (prefab.GetComponent<ButtonScript>().Button.Label != null && prefab.GetComponent<ButtonScript>().Button.Label.Count > 0) {
                prefab.GetComponent<ButtonScript>().showLabel();
            }

            // The Forward button is kept in buttonNextPage and hidden, and its tapped flag is
            // reset.
            if (prefab.GetComponent<ButtonScript>().Button.Action.Equals("Forward"))
            {
                buttonNextPage = prefab;
                // hidding button til the end of puzzle
                buttonNextPageTapped = false;
                buttonNextPage.SetActive(false);
            }
        }
    }
	
	protected override void showElements ()
	{
		// setSelectionType must run first, because the branches below and calculateGoals depend on
		// HasObjetivoUnico.
		setSelectionType();
		numObjetivosPage = currentPage.ListObjectivesPrefabs.Count;
		listAvailablePositions.Clear();
		showTouchables();			
		// On pages after the first, the first objective appears after 0.5 s; on the first page
		// clickInfoBox starts it instead. Multi-objective pages also reset countCorrect.
		if (base.HasObjetivoUnico)
		{
			if (currentPage.NumPage > 1){
                StartCoroutine(showFirstObjetivo(0.5f));
            }
		}
		else
		{
			if (currentPage.NumPage > 1){
                countCorrect = 0;
                StartCoroutine(showFirstObjetivo(0.5f));
            }
		}
		showStatics();		
		showButtons();
	}
	
    /// <summary>
    /// Starts a three-step background pan chained through iTween oncomplete callbacks: plus half
    /// the width, then minus the full width, then plus half the width. The net move is zero, so the
    /// background ends where it began, and its collider stays off for the whole pan.
    /// </summary>
    IEnumerator doScroll()
    {
        
        yield return new WaitForSeconds(1.0f);
        sprBackground.GetComponent<BoxCollider>().enabled = false;
        iTween.MoveBy(sprBackground, iTween.Hash("x", UtilitiesViewers.getDesignResolutionWidth() * 0.5, "y", 0.0f, "time", 1.0f, "easeType", iTween.EaseType.easeInOutBack, "oncompletetarget", base.gameObject, "oncomplete", "scrollToRight"));
    }

    void scrollToRight()
    {
        
        iTween.MoveBy(sprBackground, iTween.Hash("x", -UtilitiesViewers.getDesignResolutionWidth(), "y", 0.0f, "time", 2.0f, "easeType", iTween.EaseType.easeInOutBack, "oncompletetarget", base.gameObject, "oncomplete", "scrollToCenter", "delay", 0.5f));
    }

    void scrollToCenter()
    {
        iTween.MoveBy(sprBackground, iTween.Hash("x", UtilitiesViewers.getDesignResolutionWidth() * 0.5f, "y", 0.0f, "time", 1.0f, "easeType", iTween.EaseType.easeInOutBack, "oncompletetarget", base.gameObject, "oncomplete", "onCompleteScroll", "delay", 0.5f));
    }

    /// <summary>
    /// Ends the pan by re-enabling the collider, showing the first objective at once and unpausing
    /// the game.
    /// </summary>
    void onCompleteScroll()
    {
        sprBackground.GetComponent<BoxCollider>().enabled = true;
        StartCoroutine(showFirstObjetivo(0.0f));

        GameState.Instance.setGamePaused(false);
    }

    void activateContainers()
    {
        Debug.Log("activateContainers");
        foreach (GameObject touchable in currentPage.ListTouchablesPrefabs)
        {

            touchable.SetActive(true);

        }
    }
    #endregion
	
    #region METODOS PÚBLICOS	

    
    /// <summary>
    /// Scores one tap. A wrong tap adds a fail to the page and stops there. A correct tap silences
    /// every objective's narration, plays the success sound and refreshes SuccessGoals before
    /// SuccessCounter is compared with it.
    /// </summary>
    public IEnumerator selectedIsCorrect(bool correct)
    {
        audioSourceMulti.Stop();
        if (correct == false) {
            currentPage.Fails++;
            playAudioFail();
            yield break;
        }
        
        // detenemos los sonidos de los demás objetivos ya que tocan a la vez
        foreach (GameObject iteratingObjective in currentPage.ListObjectivesPrefabs) {
            iteratingObjective.GetComponent<ObjectiveScript>().stopNarrationSound();
        }

        //**** CORRECTO! Sumamos punto
        playAudioSuccess();
        calculateGoals();

        // Without MarkAllObjectives, each correct tap completes the objective. With it, the
        // objective completes only when countCorrect equals its touchable id count; countCorrect
        // is read but not advanced here.
        if (!HasObjetivoUnico)
        {
            nextObjective = true;
            //Si cada tocable representa un objetivo en si mismo..
            if (card.MarkAllObjectives)
            {
                
                
                nextObjective = false;
                int numObjetivos = objetivoPrefab.GetComponent<ObjectiveScript>().Objective.ListTouchablesIds.Count;

                if (countCorrect == numObjetivos)
                {
                   currentPage.SuccessCounter++;
                   nextObjective = true;
                }

            }
            else
            {
                currentPage.SuccessCounter++;
            }

            // A new objective is drawn only while goals remain: with 4 goals, the successes that
            // bring the counter to 1, 2 and 3 each draw a new one, and the fourth does not.
            if (currentPage.SuccessGoals > currentPage.SuccessCounter && nextObjective)
            {
                countCorrect = 0;
                if (objetivosCounter.activeInHierarchy) {
                    objetivosCounter.GetComponent<ObjetivosCounterScript>().addObjetivoConseguido();
                }
                
                objetivoPrefab.GetComponent<ObjectiveScript>().Found = true;

                //recargamos el siguiente objetivo..
                
                StartCoroutine(getNewRandomObjetivo());
            }
        }
        else
        {
            // Single-objective pages only count the success; no new objective is drawn.
            currentPage.SuccessCounter++;
            Debug.Log("SuccessCounter   -------------->    ");

        }
        yield break;
    }

    /// <summary>
    /// Replaces the displayed objective: it hides the previous one, draws one at random from those
    /// left, waits 1.1 s, then shows, positions and narrates it.
    /// </summary>
    public IEnumerator getNewRandomObjetivo()
    {
        Debug.Log("******* Nuevo Random objetivo!!!!");
        
        
        // kill last objective
        if (objetivoPrefab) {
            objetivoPrefab.SetActive(false);
        }
        
        // Random.Range with int arguments excludes the maximum, so any remaining objective can be
        // drawn.
        int randomIndex = UnityEngine.Random.Range(0, (currentPage.ListObjectivesPrefabs.Count));
        
        objetivoPrefab = currentPage.ListObjectivesPrefabs[randomIndex];

        
        yield return new WaitForSeconds(1.1f);

        objetivoPrefab.SetActive(true);
        objetivoPrefab.GetComponent<ObjectiveScript>().showObjectiveWithFirstTimeScaleEffect();
        objetivoPrefab.GetComponent<tk2dSprite>().SortingOrder = 5;
        objetivoPrefab.transform.position = new Vector3(objetivoPrefab.GetComponent<ObjectiveScript>().Objective.PosInitialX, objetivoPrefab.GetComponent<ObjectiveScript>().Objective.PosInitialY, -2);




            objetivo = objetivoPrefab.GetComponent<ObjectiveScript>().Objective;
        
        updateInfoBoxDescriptionWithObjectiveDescription(objetivoPrefab.GetComponent<ObjectiveScript>());
        StartCoroutine(updateInfoBoxNarrationWithObjetiveNarration(objetivoPrefab.GetComponent<ObjectiveScript>()));
      
        //Dentro de los draggables marcamos los que son correctos, para compararlo luego con la solución
        foreach (GameObject touchable in currentPage.ListTouchablesPrefabs)
        {
            touchable.GetComponent<TouchableScript>().CorrectOne = false;
        }

        foreach (GameObject prefab in currentPage.ListTouchablesPrefabs)
        {
            foreach (string identifier in objetivoPrefab.GetComponent<ObjectiveScript>().Objective.ListTouchablesIds)
            {
                if (prefab.GetComponent<TouchableScript>().Touchable.Id.Equals(identifier))
                {
                    
                    prefab.GetComponent<TouchableScript>().CorrectOne = true;
                    
                    prefab.transform.localPosition = new Vector3(prefab.transform.localPosition.x, prefab.transform.localPosition.y, -5);
                }
            }
        }

        objetivoPrefab.GetComponent<ObjectiveScript>().playSound();
        // Removing the drawn objective keeps it from being drawn again; this is why calculateGoals
        // uses the count saved in numObjetivosPage.
        currentPage.ListObjectivesPrefabs.Remove(objetivoPrefab);
        yield return 0;
    }

    void showTouchablesAtRandomPositionsAtPage()
    {
        int random;
        
        foreach (GameObject prefab in currentPage.ListTouchablesPrefabs)
        {
            // Maximum is exclusive, so any pool entry can be picked. The pool must hold at least as
            // many positions as touchables.
            random = UnityEngine.Random.Range(0, listAvailablePositions.Count);
            prefab.transform.position = new Vector3(listAvailablePositions[random].x, listAvailablePositions[random].y, listAvailablePositions[random].z);
            // Each position is removed once used, so no two touchables land on the same spot. For
            // example, with positions A, B, C and a draw of 1, the first touchable gets B and the
            // pool becomes A, C.
            listAvailablePositions.RemoveAt(random);
        }
    }

    /// <summary>
    /// Waits, then resets the on-screen counter to the page's SuccessGoals if the counter is
    /// active.
    /// </summary>
    IEnumerator resetObjetivosCounter(float delay)
    {
        yield return new WaitForSeconds(delay);
        if (objetivosCounter.activeInHierarchy) {
            objetivosCounter.GetComponent<ObjetivosCounterScript>().initWithTotalObjetivos(currentPage.SuccessGoals);
        }
    }

    public void goBack()
    {
        StartCoroutine(goBackWithLoadingScene());
    }

    /// <summary>
    /// Builds a list of distinct random indices, as many as the draggables minus
    /// kNumObjetivosToShow, drawing again whenever an index is already in the list.
    /// </summary>
    List<int> populateRandomDraggablesIndexList()
    {
        Debug.Log("populateRandomDraggablesIndexList");
        List<int> listIndex = new List<int>();
        int random;
        bool flag = false;
        while (listIndex.Count != currentPage.ListDraggablesPrefabs.Count - kNumObjetivosToShow)
        {
            random = UnityEngine.Random.Range(0, currentPage.ListDraggablesPrefabs.Count - 1);
            foreach (int i in listIndex)
            {
                if (i == random)
                {
                    flag = true;
                }
            }
            if (!flag)
            {
                listIndex.Add(random);
            }
            else
            {
                flag = false;
            }
        }
        return listIndex;
    }

    /// <summary>
    /// Collects the objectives first and removes them afterwards, because removing by index inside
    /// the first loop would shift the later indices. Each removed objective is also destroyed.
    /// </summary>
    void removeIndexFromObjectivesList(List<int> listIndexes)
    {
        Debug.Log("removeIndexFromObjectivesList");
        List<GameObject> listObjectivesToRemove = new List<GameObject>();
        foreach (int i in listIndexes)
        {
            listObjectivesToRemove.Add(currentPage.ListObjectivesPrefabs[i]);
        }
        foreach (GameObject prefab in listObjectivesToRemove )
        {
            currentPage.ListObjectivesPrefabs.Remove(prefab);
            UnityEngine.Object.Destroy(prefab);
        }
    }

    #endregion

    #region METODOS PÚBLICOS GET SET
    public GameObject getObjetivoPrefab()
    {
        return objetivoPrefab;
    }
	
	/// <summary>
	/// Waits, then shows the first objective, either the single objective directly or a random
	/// draw, and makes the touchables active.
	/// </summary>
	IEnumerator showFirstObjetivo(float delay) {
		yield return new WaitForSeconds(delay);
		if (base.HasObjetivoUnico)
		{			
            showObjective();
            activateContainers();
		}
		else
		{
			
			StartCoroutine(getNewRandomObjetivo());
			activateContainers();
			
		}
	}

    /// <summary>
    /// When infoShow is false, closing the info box also starts the first objective after 0.5 s.
    /// </summary>
    public void clickInfoBox(tk2dUIItem item)
    {
        //start showObjetive
        if (!infoShow) {
            
            
            StartCoroutine(showFirstObjetivo(0.5f));
        }
        
        hideInfoBox();
    }

    /// <summary>
    /// Sums the per-page allowances: 20% of SuccessGoals rounded down, so 5 goals give 1 and 4 give
    /// 0. A page with no allowance, more than 3 touchables and an even position (second, fourth,
    /// ...) gets 1.
    /// </summary>
    void calculateMaxFails()
    {
        int tempMaxFails = 0;
        int currentPageCounter = 1;
        foreach (Page pagina in listPages)
        {
            tempMaxFails = (int)(pagina.SuccessGoals * 0.2f); // Si es el 20% o más damos de margen de error 1 fallo por pagina
            if (tempMaxFails == 0 && pagina.ListTouchablesPrefabs.Count > 3 && currentPageCounter % 2 == 0) {
                // lo ponemos un poquito más fácil
                tempMaxFails = 1;
            }
            currentPageCounter++;
            maxFailsFor3Stars = maxFailsFor3Stars + tempMaxFails;
        }
    }
	
    /// <summary>
    /// Gives only 3 or 0 stars: 3 when the fails summed over all pages are within
    /// maxFailsFor3Stars, otherwise 0.
    /// </summary>
    int calculateStars()
    {
        int fallosTotales = 0;
        foreach (Page pagina in listPages)
        {
            fallosTotales = fallosTotales + pagina.Fails;
        }

        Debug.Log("Fallos totales: " + fallosTotales);
        if (fallosTotales <= maxFailsFor3Stars)
        {
            stars = 3;
            return stars;
        }
		stars = 0;
        return stars;
    }
    

    public void playAudioSuccess()
    {
        audioSourceSuccess.Play();
    }

    public void playAudioFail()
    {
        Debug.Log("REPRODUCE SONIDO FALLO");
        audioSourceFail.Play();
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
    public int CountCorrect
    {
        get
        {
            return countCorrect;
        }
        set
        {
            countCorrect = value;
        }
    }

    public bool isBackgroundScrolling()
    {
        return backgroundScrolling;
    }
    public void setBackgroundScrolling(bool value)
    {
        backgroundScrolling = value;
    }

    public bool isObjetivoUnicoCard() {
        return base.HasObjetivoUnico;
    }

    /// <summary>
    /// More than one objective prefab makes the page multi-objective; zero or one makes it
    /// single-objective.
    /// </summary>
    private void setSelectionType()
    {
        if (currentPage.ListObjectivesPrefabs.Count > 1)
        {
            HasObjetivoUnico = false;
        }
        else
        {
            HasObjetivoUnico = true;
        }
    }
    #endregion
	
    protected override void showExitoSplash()
    {
        Debug.Log("showExitoSplash del memory");
        StartCoroutine(base.showExitoSplashWithStarsAndDelay(calculateStars(), 1.5f));
    }
    
    /// <summary>
    /// Shows the current objective's stored description and clip in the info box when the objective
    /// is clicked.
    /// </summary>
    private void onClickOnObjective()
    {
        Debug.Log("Click en objetivo...");
        StartCoroutine(infoBoxPrefab.GetComponent<InfoBoxScript>().showInfoBoxWithCustomInfo(this.currentObjectiveDescription, this.currentObjectiveAudioClip));
    }

}
