/*
 * Runs a selection page where touchables are checked against the current objective. Start builds
 * the card and pages, puts the pages container under the background sprite, shows the background,
 * works out the fail allowance for three stars and opens the info box. showElements sets up each
 * page in this order: selection type, objective, touchables, buttons, statics. Update copies the
 * objective's touchable count into the page goal until the success splash shows. selectedIsCorrect
 * counts fails and successes and, on pages with several objectives, calls getNewRandomObjetivo to
 * pick the next one. calculateStars turns the summed page fails into zero to three stars.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;

using System.Collections.Generic;
using System;

using SQLite4Unity3d;
using System.Linq;

public class PintarSeleccionScript : ViewerController {

	public GameObject sprBackground, objetivosCounter;
	/// <summary>
	/// Overwritten with each button's and touchable's sorting order during setup, so only the last
	/// element's value remains.
	/// </summary>
	int  zOrder;

	/// <summary>
	/// Number of touchables the current objective expects. showObjective replaces the starting 6
	/// with the objective's ListTouchablesIds count, and Update copies it into the page's
	/// SuccessGoals.
	/// </summary>
	int  numObjetivosToShow = 6;
	Color  colorSelected;
	/// <summary>
	/// Data of the current objective. showObjective sets it from the first objective prefab, and
	/// getNewRandomObjetivo replaces it with each newly drawn one.
	/// </summary>
	ElementObjective objetivo;
	/// <summary>
	/// Objective prefab currently on screen. getNewRandomObjetivo assigns it, and selectedIsCorrect
	/// reads it when the page has more than one objective.
	/// </summary>
	GameObject objetivoPrefab;
	/// <summary>
	/// calculateMaxFails adds every page's allowance into this field. calculateStars may replace a
	/// zero value with the page count.
	/// </summary>
	int  maxFailsFor3Stars = 0; // Total de fallos aceptados para conseguir 3 estrellas
	int  fails = 0; // Fallos actuales

	bool  backgroundScrolling = false;

	public GameObject selectedButton;
    
	/// <summary>
	/// Pool of initial positions of this page's buttons and touchables. It is cleared in
	/// showElements, and random placement removes each position it hands out.
	/// </summary>
	List<Vector3> listAvailablePositions = new List<Vector3>();
	/// <summary>
	/// Buttons whose action is "Paint". Each one's ActionValue has already been turned into its
	/// Color.
	/// </summary>
	List<GameObject> paletaList = new List<GameObject>();

	void Start() 
	{
        initCard ();
        initPages();
        // Putting the pages container under sprBackground makes the scroll tweens that move the
        // background carry every page with it.
        GameObject.Find (kPagesContainerName).transform.parent = sprBackground.transform;
        showBackground ();
        calculateMaxFails ();
        showInfoBox ();
	}

    /// <summary>
    /// While the success splash is showing, neither the base update nor the goal copy runs.
    /// </summary>
    public override void Update() {
        if (SuccessSplashShowing) {
            return;
        }

        base.Update();
    
        calculateGoals ();
    }

    protected override void showElements() {
        
        setSelectionType ();
        
        // Cleared so the random placement pool only holds positions of the page being shown.
        listAvailablePositions.Clear ();
        
        // Must run before showTouchables: it sets numObjetivosToShow and the CorrectOne flags
        // that the touchables rely on.
        showObjective ();
        showTouchables ();
        showButtons ();
        showStatics ();
    }
    
  
    /// <summary>
    /// selectedIsCorrect only moves to another objective while SuccessGoals is greater than
    /// SuccessCounter.
    /// </summary>
    void calculateGoals() {
        currentPage.SuccessGoals = numObjetivosToShow;
    }

    void showBackground () {

        // The background sprite is set only when the card names an image. The extension is
        // stripped to get the sprite name, and sorting order -1 draws it behind the other
        // elements.
        if (card.ImageBackGround.Length > 0) {
            sprBackground.GetComponent<tk2dSprite> ().SetSprite (spriteCollectionData, UtilitiesViewers.stringWithoutExtension (card.ImageBackGround));
            sprBackground.GetComponent<tk2dSprite>().GetComponent<MeshRenderer>().enabled = true;
            sprBackground.GetComponent<tk2dSprite>().SortingOrder = -1;
        } 

        // The added collider is what the scroll sequence disables before panning and enables again
        // afterwards.
        if (HasScroll) {
            sprBackground.AddComponent<BoxCollider> ();
        }
    }
	
    /// <summary>
    /// Wires each button to this controller and adds its initial position to the pool. Buttons are
    /// hidden when the card scrolls. Paint buttons get their colour from ActionValue, upper-cased
    /// before hexToColor.
    /// </summary>
    void showButtons () {

		foreach( GameObject button in currentPage.ListButtonsPrefabs ) {
            button.GetComponent<ButtonScript>().showButton();
                        
            zOrder = button.GetComponent<tk2dSprite>().SortingOrder;
                        
            button.GetComponent<ButtonScript>().viewerController = this;
            button.GetComponent<ButtonScript>().MainController = controller;
            
            Vector3 position = new Vector3(button.GetComponent<ButtonScript>().Button.PosInitialX, button.GetComponent<ButtonScript>().Button.PosInitialY, 0);
            listAvailablePositions.Add(position);

            if (HasScroll) {
                button.SetActive (false);
            }

            if (button.GetComponent<ButtonScript> ().Button.Label != null && button.GetComponent<ButtonScript> ().Button.Label.Count > 0) {
                button.GetComponent<ButtonScript>().showLabel();
            }

            if ( button.GetComponent<ButtonScript>().Button.Action.Equals ("Paint") ){
                string value = button.GetComponent<ButtonScript>().Button.ActionValue;
                value = value.ToUpper();
                
                Color   color = UtilitiesViewers.hexToColor(value);
                button.GetComponent<ButtonScript>().Button.Color = color;

                paletaList.Add(button);
            }
        }
        // A second random placement. showTouchables already used up one pool position per
        // touchable, so touchables now draw from what is left plus these button positions.
        if (card.TouchablesRandom) {
            showTouchablesAtRandomPositionsAtPage();
        }
    }

    /// <summary>
    /// Wires each touchable to this controller and adds its initial position to the pool. It relies
    /// on the CorrectOne flags that showObjective has already set.
    /// </summary>
    void showTouchables () {

        foreach( GameObject touchable in currentPage.ListTouchablesPrefabs ) {

            touchable.GetComponent<TouchableScript>().showTouchable();

            zOrder = touchable.GetComponent<tk2dSprite>().SortingOrder;

            touchable.GetComponent<TouchableScript>().viewerController = this;
            touchable.GetComponent<TouchableScript>().MainController = controller;

            Vector3 newPosition = new Vector3( touchable.GetComponent<TouchableScript>().Touchable.PosInitialX, touchable.GetComponent<TouchableScript>().Touchable.PosInitialY, 0);
            listAvailablePositions.Add(newPosition);

            // Hidden during scroll setup; activateContainers switches them on again when the first
            // objective is shown.
            if ( HasScroll) {
                touchable.SetActive (false);
            }
            
            if (touchable.GetComponent<TouchableScript>().Touchable.Label != null && touchable.GetComponent<TouchableScript>().Touchable.Label.Count > 0) {
                touchable.GetComponent<TouchableScript>().showLabel();
            }
        }
        if (card.TouchablesRandom) {
            showTouchablesAtRandomPositionsAtPage();
        }
	}

	/// <summary>
	/// Reads the first objective prefab, so the page needs at least one. Its collider is turned off
	/// so it can't be touched. Every touchable whose Id is in the objective's list is flagged
	/// CorrectOne; an Id listed twice flags it only once. An empty list logs an error, leaves all
	/// flags alone and makes numObjetivosToShow 0.
	/// </summary>
	void showObjective () {
        objetivo = currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>().Objective;
        
        numObjetivosToShow = objetivo.ListTouchablesIds.Count;

        currentPage.ListObjectivesPrefabs[0].gameObject.GetComponent<BoxCollider>().enabled = false;

        if (objetivo.ListTouchablesIds.Count > 0) {

            foreach( GameObject touchable in currentPage.ListTouchablesPrefabs ) {

                foreach( string identifier in objetivo.ListTouchablesIds ) {

                    if (touchable.GetComponent<TouchableScript>().Touchable.Id.Equals(identifier)) {
                        touchable.GetComponent<TouchableScript>().CorrectOne = true;
                    }
                }
            }

        } else {
            Debug.Log("*** ATENCION!!! HAY UN OBJETIVO SIN TOUCHABLE ASOCIADOS. ESTO ES UN ERROR. ***");
        }
    }

    void showStatics () {
       
        foreach( GameObject staticPrefab in currentPage.ListStaticsPrefabs ) {
            staticPrefab.GetComponent<StaticScript>().MainController = controller;
            staticPrefab.GetComponent<StaticScript>().showStatics();
            // A z of 1 puts statics further from the camera than elements at z 0 or below.
            staticPrefab.transform.localPosition = new Vector3(staticPrefab.transform.localPosition.x, staticPrefab.transform.localPosition.y, 1);
        }
    }
    
    public void hideSelectedImage() {
	}

	/// <summary>
	/// Waits one second, disables the background collider, then chains three linear moves through
	/// oncomplete. With width 1024 the moves are +512, -1024 after 0.5 s, and +512 after 0.5 s, so
	/// the background ends where it started.
	/// </summary>
	IEnumerator doScroll () {

		yield return new WaitForSeconds (1);

		sprBackground.GetComponent<BoxCollider>().enabled = false;

		iTween.MoveBy( sprBackground, iTween.Hash( "x", UtilitiesViewers.getDesignResolutionWidth() * 0.5, "y", 0f, "time", 1f, "easeType", iTween.EaseType.linear, "oncompletetarget", this.gameObject, "oncomplete", "scrollToRight"  ));
	}
	
	void scrollToRight () {
		iTween.MoveBy( sprBackground, iTween.Hash( "x", -UtilitiesViewers.getDesignResolutionWidth(), "y", 0f, "time", 2f, "easeType", iTween.EaseType.linear, "oncompletetarget", this.gameObject, "oncomplete", "scrollToCenter", "delay", 0.5f  ));
	}

	void scrollToCenter () {
		iTween.MoveBy( sprBackground, iTween.Hash( "x", UtilitiesViewers.getDesignResolutionWidth() * 0.5f, "y", 0f, "time", 1f, "easeType", iTween.EaseType.linear, "oncompletetarget", this.gameObject, "oncomplete", "onCompleteScroll", "delay", 0.5f  ));
	}

	/// <summary>
	/// Gives back the collider taken in doScroll, shows the first objective with no delay and
	/// unpauses the game.
	/// </summary>
	void onCompleteScroll () {

		sprBackground.GetComponent<BoxCollider>().enabled = true;

        StartCoroutine ( showFirstObjetivo(0) );
        
        GameState.Instance.setGamePaused(false);
	}
    
    /// <summary>
    /// Shows the touchables that were hidden while the scroll was pending.
    /// </summary>
    void activateContainers () {
        Debug.Log ("activateContainers");

        foreach ( GameObject touchable in currentPage.ListTouchablesPrefabs) {
            touchable.SetActive (true);
        }
    }

    /// <summary>
    /// A wrong pick only adds a page fail and plays fail audio. A right pick plays success audio
    /// and adds to SuccessCounter only when the element was not already painted, so repainting
    /// isn't counted twice. The objective switching below runs only on pages with several
    /// objectives.
    /// </summary>
    public IEnumerator selectedIsCorrect(bool correct, bool wasPainted) {

        if (!correct) {
            currentPage.Fails ++;
            playAudioFail();
            yield break;
        }
        
        playAudioSuccess();

        if (!wasPainted) {
            currentPage.SuccessCounter ++;   
        }        
        
        if (!HasObjetivoUnico) {
            Debug.Log("HasObjetivoUnico");

            bool nextObjective = true;

            // With MarkAllObjectives, every touchable of the objective gets a check mark. A
            // touchable counts as solved once its tk2dUIItem is disabled. For example, with three
            // ids and two solved, the same objective stays on screen.
            if (card.MarkAllObjectives) {
                nextObjective = false;
                int numObjetivos    = objetivoPrefab.GetComponent<ObjectiveScript>().Objective.ListTouchablesIds.Count;
                int resueltos       = 0;

                foreach (string identifier in objetivoPrefab.GetComponent<ObjectiveScript>().Objective.ListTouchablesIds) {

                    foreach( GameObject touchablePrefab in currentPage.ListTouchablesPrefabs ) {

                        if (touchablePrefab.GetComponent<TouchableScript>().Touchable.Id.Equals(identifier)) {
                            touchablePrefab.GetComponent<TouchableScript>().showCheck();
                            if (!touchablePrefab.gameObject.GetComponent<tk2dUIItem>().enabled) {
                                resueltos++;
                            }
                        }
                    }
                }

                if (resueltos == numObjetivos) {
                    nextObjective = true;
                }
            }
            
            // The counter widget advances and the next objective is drawn only while goals remain
            // and the objective is finished.
            if ( currentPage.SuccessGoals > currentPage.SuccessCounter && nextObjective ) {

                if (objetivosCounter.activeInHierarchy) {
                    objetivosCounter.GetComponent<ObjetivosCounterScript>().addObjetivoConseguido();
                }
                
                objetivoPrefab.GetComponent<ObjectiveScript>().Found = true;
                StartCoroutine ( getNewRandomObjetivo() );
            }
        }
    }

    /// <summary>
    /// Hides the previous objective and draws a new one from those still listed. After 1.1 s it
    /// shows the new one at sorting order 5 and z -2, then plays its sound. Every CorrectOne flag
    /// is reset, and only the new objective's touchables are flagged and moved to z -5. This needs
    /// at least one objective left in the list.
    /// </summary>
    public IEnumerator getNewRandomObjetivo () {
        
        if (objetivoPrefab) {
            objetivoPrefab.SetActive(false);
        }
        
        // The integer Random.Range excludes the maximum, so the index falls between 0 and Count-1.
        int randomIndex = UnityEngine.Random.Range(0, currentPage.ListObjectivesPrefabs.Count);
        
        objetivoPrefab = currentPage.ListObjectivesPrefabs[randomIndex];
        
        yield return new WaitForSeconds(1.1f);
        objetivoPrefab.SetActive(true);
        
        objetivoPrefab.GetComponent<ObjectiveScript>().showObjectiveWithFirstTimeScaleEffect();
        
        objetivoPrefab.GetComponent<tk2dSprite>().SortingOrder = 5;
        objetivoPrefab.transform.position = new Vector3(objetivoPrefab.GetComponent<ObjectiveScript>().Objective.PosInitialX, objetivoPrefab.GetComponent<ObjectiveScript>().Objective.PosInitialY, -2);
        
        objetivo = objetivoPrefab.GetComponent<ObjectiveScript>().Objective;
        
        objetivoPrefab.GetComponent<ObjectiveScript>().playSound();

        foreach( GameObject touchable in currentPage.ListTouchablesPrefabs ) {
            touchable.GetComponent<TouchableScript>().CorrectOne = false;
        }
        
        foreach( GameObject prefab in currentPage.ListTouchablesPrefabs ) {

            foreach( string identifier in objetivoPrefab.GetComponent<ObjectiveScript>().Objective.ListTouchablesIds ) {

                if (prefab.GetComponent<TouchableScript>().Touchable.Id.Equals(identifier)) {
                    prefab.transform.localPosition = new Vector3(prefab.transform.localPosition.x, prefab.transform.localPosition.y, -5);
                    prefab.GetComponent<TouchableScript>().CorrectOne = true;
                }
            }
        }

        // Removing the drawn prefab means each objective is shown at most once per page.
        currentPage.ListObjectivesPrefabs.Remove( objetivoPrefab );
        
        
        yield return 0;
    }


	/// <summary>
	/// Each touchable takes a random position from the pool, and that position is then removed, so
	/// no two touchables share one. The pool must hold at least as many positions as there are
	/// touchables.
	/// </summary>
	void showTouchablesAtRandomPositionsAtPage() {
        
		int randomPos;
		int cont = 0;

        
		foreach (GameObject touchable in currentPage.ListTouchablesPrefabs){
        
			// Recalculo cada vez la posicion aleatoria
			randomPos = UnityEngine.Random.Range(0, listAvailablePositions.Count);

			touchable.transform.position =  new Vector3(listAvailablePositions[randomPos].x, listAvailablePositions[randomPos].y, listAvailablePositions[randomPos].z);
			
			// Borro la posicion de la lista
			listAvailablePositions.RemoveAt(randomPos);
			cont ++;
		}
	}

    /// <summary>
    /// After the delay, resets the counter widget to the page's SuccessGoals, but only if the
    /// widget is active.
    /// </summary>
    IEnumerator resetObjetivosCounter (float delay) {
        yield return new WaitForSeconds(delay);
        if (objetivosCounter.activeInHierarchy) {
            objetivosCounter.GetComponent<ObjetivosCounterScript>().initWithTotalObjetivos(currentPage.SuccessGoals);
        }
    }

	public void goBack() {
        StartCoroutine( goBackWithLoadingScene() );
	}

    /// <summary>
    /// Collects the prefabs by index first and removes them afterwards, so removals don't shift the
    /// remaining indexes. With indexes [0,2] on A,B,C it collects A and C and leaves B; removing at
    /// index 0 first would put index 2 out of range.
    /// </summary>
    void removeIndexFromObjectivesList(List <int> listIndexes) {

        Debug.Log("removeIndexFromObjectivesList");

        List<GameObject> auxList = new List<GameObject>();

        foreach ( int index in listIndexes) {
            auxList.Add(currentPage.ListObjectivesPrefabs[index]);
        }
        
        foreach ( GameObject objetivoPrefab in auxList) {
            currentPage.ListObjectivesPrefabs.Remove(objetivoPrefab);
            Destroy(objetivoPrefab);
        }
    }

	public GameObject getObjetivoPrefab () {
		return objetivoPrefab;
	}

    /// <summary>
    /// getNewRandomObjetivo waits a further 1.1 s itself, while the touchables are switched on at
    /// once.
    /// </summary>
    IEnumerator showFirstObjetivo (float delay) {
        yield return new WaitForSeconds(delay);
        
        StartCoroutine ( getNewRandomObjetivo() );
        activateContainers ();        
    }

    /// <summary>
    /// The first objective is started 0.5 s later only when infoShow is false. The info box is
    /// hidden in either case.
    /// </summary>
    public void clickInfoBox (tk2dUIItem item) {
        if (!infoShow) {
            StartCoroutine (showFirstObjetivo (0.5f) );
        }
        hideInfoBox ();
    }
    
    /// <summary>
    /// Each page allows 20% of its SuccessGoals, truncated. For example, 7 goals gives (int)1.4 = 1
    /// and 4 goals gives 0. A zero allowance becomes 1 on even-numbered pages with more than 3
    /// touchables. The field is never reset here, so a second call adds the totals again.
    /// </summary>
    void calculateMaxFails () {

        int maxFailsPerPage = 0;
        int  paginaActual = 1;

        //Sacamos cuantos fallos se acepta para tener 3 estrellas en cada página
        foreach( Page tempPage in listPages ) {
            
            maxFailsPerPage = (int)(tempPage.SuccessGoals * 0.2f); // 20%

            if (maxFailsPerPage == 0 && tempPage.ListTouchablesPrefabs.Count > 3 && (paginaActual % 2  == 0) ) {
                maxFailsPerPage = 1;
            }

            paginaActual ++;
            maxFailsFor3Stars += maxFailsPerPage;
        }
    }
    
    
    /// <summary>
    /// Sums the fails of all pages and compares them with the allowance and its multiples. With an
    /// allowance of 2, fails 0–2 give 3 stars, 3–4 give 2, 5–6 give 1 and 7 or more give 0.
    /// </summary>
    int calculateStars () {

        int totalFails = 0;

        foreach (Page page in listPages) {
            totalFails += page.Fails;
        }

        Debug.Log("Fallos totales: " + totalFails);


        if (totalFails <= maxFailsFor3Stars) {
            stars = 3;
            return stars;
        }

        // En el caso de todos los elementos son distractores, forzamos a que se apliquen algunas reglas para que puedan obtener al menos 1 o 2 estrellas.
        if (maxFailsFor3Stars == 0) {
            maxFailsFor3Stars = listPages.Count;
        }

        if (totalFails <= maxFailsFor3Stars*2) {
            stars = 2;
            return stars;
        }

        if (totalFails <= maxFailsFor3Stars*3) {
            stars = 1;
            return stars;
        }

        stars = 0;
        return stars;
    }
    
    /// <summary>
    /// After the wait, loads the success splash from Resources, starts its animation and stops the
    /// statics' audio.
    /// </summary>
    IEnumerator showSplashWithDelay (float time) {
         yield return new WaitForSeconds(time);

        exitoSplashPrefab = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/Viewer/ExitoSplashPrefab", typeof(GameObject)));
        
        StartCoroutine ( exitoSplashPrefab.GetComponent<ExitoScript>().showExito () );
        
        StartCoroutine (stopAllStaticsAudios());
    }

    protected override void showExitoSplash() {
        // The flag is raised before the one-second delay, so it is already set while the splash
        // waits to appear.
        successSplashShowing = true;
        StartCoroutine (showSplashWithDelay(1));
    }
    
    public void playAudioSuccess () {
        audioSourceSuccess.Play();
    }
    
    public void playAudioFail () {
        audioSourceFail.Play();
    }

	public int Fails {
		get { return this.fails; }
		set { fails = value; }
	}

	public Color ColorSelected {
		get { return this.colorSelected; }
		set { colorSelected = value; }
	}

    public bool isBackgroundScrolling () {
        return this.backgroundScrolling;
    }
    
    public void setBackgroundScrolling (bool value) {
        this.backgroundScrolling = value;
    }
    
    public bool isObjetivoUnicoCard () {
        return this.HasObjetivoUnico;
    }

    /// <summary>
    /// More than one objective prefab makes the page multi-objective; zero or one makes it single.
    /// It runs before showObjective, while the list still holds every objective.
    /// </summary>
    void setSelectionType () {

        if (currentPage.ListObjectivesPrefabs.Count > 1) {
            HasObjetivoUnico = false;
        } else {
            HasObjetivoUnico = true;
        }
    }
}
