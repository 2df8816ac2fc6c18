/*
 * Drives one card's viewer screen: it reads the card's plist, builds each page's sprites as hidden
 * child objects, then shows the pages one at a time and decides when the card is finished.
 * initCard calls loadCard, which turns each plist page, plus the shared General entry, into a Page
 * holding lists of instantiated prefabs, then runs setup chosen by card.Type. initPages then trims
 * or shuffles the pages for certain folders and shows the first one. Each frame, Update compares
 * the current page's success counter with its goals and either moves to the next page (after the
 * next-page button is tapped or after a 1.5 second delay) or sets game over so that the virtual
 * showExitoSplash runs. The loading and playing phases share currentPage and currentPageIndex, so
 * loadCard must finish and initCard must reset both before showNextPage is first called.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

/// <summary>
/// A MonoBehaviour whose showExitoSplash, showElements and clickAtPauseButton are virtual and empty
/// here, so on this class alone game over, page layout and the special pause action do nothing
/// beyond what the rest of the class shows.
/// </summary>
public class ViewerController : MonoBehaviour
{
    /// <summary>
    /// Full width of the progress bar sprite once every page is done; updateProgressBar gives each
    /// page an equal share of it, e.g. 211 / 4 pages = 52.75 per page.
    /// </summary>
    private const float kMaxWidthProgressBar = 211f;

    public FadeScript fadeController;
    protected Card card;
    protected tk2dSpriteCollectionData spriteCollectionData;

    /// <summary>
    /// Optional counter object; several paths check it for null before pausing, so a card without a
    /// counter leaves it unset.
    /// </summary>
    public GameObject counterPrefab;
    public GameObject infoBoxPrefab;
    public tk2dTextMesh toolbarText;
    public GameObject toolbar;
    protected GameObject pauseBoxPrefab;

    public tk2dSlicedSprite sprProgressBar;
    public tk2dTextMesh lblTitle;

    /// <summary>
    /// Counter start value and the amount added per success, read through getCounterInitTime and
    /// getCounterTimeToAddWhenSuccess.
    /// </summary>
    protected const float kCounterInitTime = 60f;
    protected const float kCounterTimeToAddWhenSuccess = 5f;
    /// <summary>
    /// Name of the scene object that each page root is parented under; when GameObject.Find finds
    /// no object with this name, the page roots stay at the scene root.
    /// </summary>
    protected const string kPagesContainerName = "ContainerPages";

    protected List<GameObject> listTouchedTouchablesPrefabs = new List<GameObject>();
    protected List<string> listWordsSopa = new List<string>();
    /// <summary>
    /// Pages in play order. addPagesWithElements fills it, selectRandomPages and randomizePages
    /// shrink or reorder it and renumber NumPage to 1..Count, and checkCompletedCard relies on that
    /// numbering.
    /// </summary>
    protected List<Page> listPages = new List<Page>();


    protected bool infoShow = false;
    public GameObject pagesIndicator;
    protected GameObject score;
    protected bool narrationOnObjetivo;

    protected bool HasObjetivoUnico;
    protected bool HasScroll;
    protected bool hasOrder;
    protected bool hasPages;

    /// <summary>
    /// The success splash once it has been created; while this object exists,
    /// showExitoSplashDelayed and showExitoSplashWithStarsAndDelay return without building another.
    /// </summary>
    protected GameObject exitoSplashPrefab;

    /// <summary>
    /// How many pages selectRandomPages keeps; 0, the default, leaves the list untouched.
    /// </summary>
    protected int numPagesToSelect;

    /// <summary>
    /// Used in two ways: while loadCard builds pages it is the next NumPage to hand out, starting
    /// at 1. After initCard resets it to 0, it is the zero-based index of the shown page, which
    /// updateProgressBar also uses as the count of finished pages.
    /// </summary>
    protected int currentPageIndex = 1;
    /// <summary>
    /// While loading, this is the page the get* builders fill; during play, it is the page on
    /// screen. initCard clears it so that the first showNextPage picks listPages[0].
    /// </summary>
    public Page currentPage = null;

    public GameObject buttonNextPage;
    /// <summary>
    /// Public flag for the next-page button. Update sets it to false whenever it shows the button,
    /// and acts only once the button is active and this reads true again.
    /// </summary>
    public bool buttonNextPageTapped = true;

    protected int stars= 1;
    protected int wordsToShowAhorcado;

    /// <summary>
    /// Exposed through SuccessSplashShowing; set to true as soon as a success splash starts.
    /// </summary>
    protected bool successSplashShowing = false;

    /// <summary>
    /// Stops Update from starting a second delayed page change while one is waiting: it goes false
    /// when showNextPageDelayed is started and back to true at the end of showNextPage.
    /// </summary>
    private bool nextPageFinished = true;

    public GameObject controller;
    /// <summary>
    /// Once clickBackButton sets it, later back taps are ignored; nothing in this class clears it.
    /// </summary>
    private bool blockBackButton = false;

    /// <summary>
    /// Root object of the page being built; every get* builder and cell creator parents its prefabs
    /// here, so after loading it is the last page's root.
    /// </summary>
    protected GameObject pageGO;
    /// <summary>
    /// Root dictionary of the card's plist, kept for the per-type loaders that read card-level keys
    /// such as txtMemColumns or numFilas.
    /// </summary>
    private PList plist;
    /// <summary>
    /// The plist's Pages dictionary: each value is one page's dictionary, and the one stored under
    /// the General key is shared by every page.
    /// </summary>
    private Dictionary<object, object> pages;

    public AudioSource audioSourceSuccess;
    public AudioSource audioSourceFail;
    public AudioSource audioSourceBounce;
    /// <summary>
    /// Shared source for element sounds; loadSoundType assigns a new clip on each call, so the
    /// newest sound takes over this source.
    /// </summary>
    public AudioSource audioSourceMulti;

    /// <summary>
    /// Only logs; page building and display are started by initCard and initPages, not here.
    /// </summary>
    private void Start() 
    {
        GarbenorDebug.Log("ENTRA  Start");
    }

    /// <summary>
    /// Second stage of setup, run after initCard: it picks how many pages to keep for some folders,
    /// sets the title label, trims the page list and shows the first page. It relies on currentPage
    /// being null so that showNextPage starts at listPages[0].
    /// </summary>
    protected void initPages()
    {
        GarbenorDebug.Log("ENTRA  initPages");
        if(card.FolderName.Equals("C00001F02"))
        {
            // numPagesToSelect is the number of pages kept by selectRandomPages. Any other folder
            // leaves it at 0, which keeps all pages.
            numPagesToSelect = 3;
        }

        if(card.FolderName.Equals("C00001F03"))
        {
            numPagesToSelect = 5;
        }

        if (card.FolderName.Equals("C00001F05"))
        {
            numPagesToSelect = 1;
        }

        if (card.FolderName.Equals("C00001F06"))
        {
            // This folder shuffles all pages in place and renumbers them, with numPagesToSelect
            // left at 0.
            randomizePages();
        }

        // The title comes from the active user's language; a missing card or language gives an
        // empty label.
        lblTitle.text = getCardTitle().ToLower();

        // With numPagesToSelect left at 0 this returns at once, so the shuffled order from the
        // folder above is kept as it is.
        selectRandomPages(numPagesToSelect);

        // Replaces listPages with a new list holding the same Page objects, so a list obtained
        // earlier from getListAvailablePages is no longer the one this class changes.
        listPages = new List<Page>(listPages);

        // currentPage is null here, so this shows listPages[0] without moving the progress bar or
        // the indicators.
        showNextPage();
    }

    /// <summary>
    /// First stage of setup: clears the game-over and pause flags, builds every page through
    /// loadCard, then resets the page cursor for play. loadCard leaves currentPage on the last page
    /// built and currentPageIndex one past the last NumPage, so both are reset here before
    /// showNextPage is ever called.
    /// </summary>
    protected void initCard()
    {
		GarbenorDebug.Log("ENTRA  initCard");
        GameState.Instance.setGameOver(false);
        GameState.Instance.setGamePaused(false);

        loadCard();

        currentPageIndex = 0;
        currentPage = null;

        // Indicators are added only for two or more pages; a single page hides the indicator
        // object instead, and showNextPage makes the same check before advancing them.
        if (listPages.Count > 1)
        {
            pagesIndicator.GetComponent<PagesIndicatorScript>().addIndicators(listPages.Count);
        }
        else
        {
            pagesIndicator.SetActive(false);
        }

        // This folder also hides the bar's parent object, so updateProgressBar still resizes the
        // bar but nothing shows it.
        if (card.FolderName.Equals("C00001F05"))
        {
            sprProgressBar.transform.parent.gameObject.SetActive(false);
        }
    }

    

    /// <summary>
    /// Runs every frame. Game over takes priority on every frame and keeps calling showExitoSplash;
    /// a pause freezes everything else; otherwise a completed page leads to game over (on the last
    /// page) or to the next page. currentPage must be set whenever the game is neither over nor
    /// paused, because checkCompletedPage reads it.
    /// </summary>
    public virtual void Update() 
    {
        if (GameState.Instance.getGameOver())
        {
			GarbenorDebug.Log("Muestro Exito!!!");
            showExitoSplash();
            return;
        }

        if (GameState.Instance.getGamePaused())
        {
            return;
        }

        if (checkCompletedPage(currentPage))
        {
            if (checkCompletedCard())
            {
                // Setting the index to the page count fills the bar to full width before game over
                // is set, however many frames wait for the next button.
                currentPageIndex = listPages.Count;
                updateProgressBar();
                // With a next-page button, finishing the last page takes two steps: the first
                // completed frame shows the button and clears the tapped flag, and game over is
                // set only on a later frame, when the button is active and the flag is true again.
                if (buttonNextPage != null)
                {
                    GarbenorDebug.Log("Activamos el boton y marcamos pulsado como false");
                    if (buttonNextPage.activeSelf)
                    {
                        if (buttonNextPageTapped)
                        {
                            GarbenorDebug.Log("Ficha Paginada Completada!!!");
                            GameState.Instance.setGameOver(true);
                            // Only a counter flagged IsTimeCounter is paused at game over; other
                            // counter kinds keep their state.
                            if ((counterPrefab != null) && (counterPrefab.GetComponent<CounterScript>().IsTimeCounter))
                            {
                                counterPrefab.GetComponent<CounterScript>().pauseCounter();
                            }
                            return;
                        }
                    }
                    else
                    {
                        buttonNextPage.SetActive(true);
                        buttonNextPageTapped = false;
                    }
                }
                else
                {
                    // Without a button, the card ends on the same frame the last page completes.
                    GarbenorDebug.Log("Ficha Paginada Completada!!!");
                    GameState.Instance.setGameOver(true);
                    if ((counterPrefab != null) && (counterPrefab.GetComponent<CounterScript>().IsTimeCounter))
                    {
                        counterPrefab.GetComponent<CounterScript>().pauseCounter();
                    }
                    return;
                }
            }
            else
            {
                // Example: page 1 of 3 completes. With a button, the first frame shows it, and a
                // tap leads to showNextPage, which hides page 1 and shows page 2 with the bar at
                // 211/3 ≈ 70.3. Without a button, nextPageFinished goes false, so later frames on
                // the same completed page start no second coroutine, and page 2 appears 1.5
                // seconds later.
                if (nextPageFinished)
                {
                    if (buttonNextPage != null)
                    {
                        GarbenorDebug.Log("Activamos el boton y marcamos pulsado como false");
                        if (buttonNextPage.activeSelf)
                        {
                            if (buttonNextPageTapped)
                            {
                                showNextPage();
                                // The button is hidden and the flag cleared after the move, so the
                                // new page waits for a fresh tap.
                                buttonNextPage.SetActive(false);
                                buttonNextPageTapped = false;
                            }
                        }
                        else
                        {
                            buttonNextPage.SetActive(true);
                            buttonNextPageTapped = false;
                        }
                    }
                    else
                    {
                        nextPageFinished = false;
                        StartCoroutine(showNextPageDelayed());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides every active object whose ToString equals that of a CheckPrefab clone, that is, its
    /// name followed by the GameObject type tag. FindObjectsOfType returns only active objects, so
    /// checks that are already hidden are skipped; a check that was renamed or not cloned from that
    /// prefab does not match.
    /// </summary>
    public void hideAllChecks()
    {
		GameObject[] objects = UnityEngine.Object.FindObjectsOfType<GameObject>();
		foreach (GameObject gameObject in objects) {
			if(gameObject.ToString().Equals("CheckPrefab(Clone) (UnityEngine.GameObject)")){
				gameObject.SetActive(false);
			}
		}
    }


    /// <summary>
    /// Used by Update when there is no next-page button; WaitForSeconds counts scaled time, so
    /// Time.timeScale stretches or freezes the 1.5 second wait.
    /// </summary>
    public IEnumerator showNextPageDelayed()
    {
        yield return new WaitForSeconds(1.5f);
        showNextPage();
    }

    /// <summary>
    /// Shows the first page when nothing is current; otherwise it hides the current page and its
    /// checks and moves to the next list entry. The caller must make sure a next page exists,
    /// because listPages[currentPageIndex] throws once the index reaches Count; Update avoids this
    /// by calling it only when checkCompletedCard is false.
    /// </summary>
    public void showNextPage()
    {
                
        if (currentPage == null)
        {
            currentPage = listPages[0];
        }
        else
        {
            hideAllChecks();
            currentPage.PageContainer.SetActive(false);
            currentPageIndex++;
            currentPage = listPages[currentPageIndex];
			// Indicators and the progress bar advance only with more than one page, matching
			// initCard, which adds no indicators for a single page.
			if (listPages.Count > 1)
			{
				pagesIndicator.GetComponent<PagesIndicatorScript>().enableNextIndicator(true);
				updateProgressBar();
			}
        }

        currentPage.PageContainer.SetActive(true);

        // showElements is virtual and empty here, so laying out the new page's prefabs depends on
        // an override.
        showElements();

        // Releases the guard that Update set before starting showNextPageDelayed.
        nextPageFinished = true;
    }

    /// <summary>
    /// Sets the bar width to the number of finished pages times an equal share of
    /// kMaxWidthProgressBar, keeping the height. Example with 4 pages: while page 3 is shown,
    /// currentPageIndex is 2 and the width is 2 × 52.75 = 105.5; finishing the card sets the index
    /// to 4 and the width to 211.
    /// </summary>
    private void updateProgressBar()
    {
        float widthPerPage = kMaxWidthProgressBar / listPages.Count;
        float widthCurrent = currentPageIndex * widthPerPage;
        sprProgressBar.dimensions = new Vector2(widthCurrent, sprProgressBar.dimensions.y);
    }

    /// <summary>
    /// A page is complete when its success counter is above zero and equals SuccessGoals. The zero
    /// check stops a page with no goals from finishing at once: goals 0 with counter 0 gives false,
    /// and goals 3 with counter 3 gives true.
    /// </summary>
    protected bool checkCompletedPage(Page page)
    {
		return (currentPage.SuccessCounter > 0) && (currentPage.SuccessGoals == currentPage.SuccessCounter);
    }

	/// <summary>
	/// The card is finished when the current page's NumPage reaches the page count. This needs
	/// NumPage to run 1..Count in list order, which page building gives and which selectRandomPages
	/// and randomizePages restore; e.g. with 3 pages, the page with NumPage 3 ends the card.
	/// </summary>
	protected bool checkCompletedCard()
	{
		return currentPage.NumPage >= listPages.Count;
	}

	
	/// <summary>
	/// Creates the success splash from Resources at once and starts its animation and the
	/// static-sound stop. The exitoSplashPrefab check makes it run a single time, because later
	/// calls find the splash object and return.
	/// </summary>
	protected virtual void showExitoSplashDelayed()
	{
		GarbenorDebug.Log ("showExitoSplash");
		if (exitoSplashPrefab) return;
		
		successSplashShowing = true;
		
		exitoSplashPrefab = Instantiate(Resources.Load("Prefabs/Viewer/ExitoSplashPrefab", typeof(GameObject))) as GameObject;
		exitoSplashPrefab.SetActive (true);
		
		StartCoroutine(exitoSplashPrefab.GetComponent<ExitoScript>().showExito());
		
		StartCoroutine (stopAllStaticsAudios ());
		
		return;
	}

	protected virtual void showExitoSplash()
	{
		//Tiene que ser implementado en las clases derivadas
	}
	
	/// <summary>
	/// Waits delay seconds, builds the splash with the given star count, then calls
	/// clickExitoSplash five seconds later, so the splash is closed even if nobody taps it.
	/// successSplashShowing turns true before the wait, so SuccessSplashShowing already reads true
	/// during the delay.
	/// </summary>
	protected virtual IEnumerator showExitoSplashWithStarsAndDelay(int stars, float delay)
	{
		GarbenorDebug.Log ("ESTRELLAS CALCULADAS -> " + stars);
		if (exitoSplashPrefab) yield break;
		
		successSplashShowing = true;
		
		yield return new WaitForSeconds(delay);
		
		exitoSplashPrefab = Instantiate(Resources.Load("Prefabs/Viewer/ExitoSplashPrefab", typeof(GameObject))) as GameObject;
		// Sends the tk2d UI messages from the background layer to this controller's object instead
		// of the splash.
		exitoSplashPrefab.transform.FindChild("backgroundLayer").gameObject.GetComponent<tk2dUIItem>().sendMessageTarget = gameObject;
		// Built inactive, so the star count is assigned before showExito starts.
		exitoSplashPrefab.SetActive (false);
		
		exitoSplashPrefab.GetComponent<ExitoScript>().starts = stars;
		
		// Started on this controller, so the coroutine runs even though the splash object is
		// inactive at this point.
		StartCoroutine(exitoSplashPrefab.GetComponent<ExitoScript>().showExito());
		StartCoroutine (stopAllStaticsAudios ());
		
		yield return new WaitForSeconds(5f);
		clickExitoSplash();
	}
		
	/// <summary>
	/// Opens the info box with the card's title, description and narration for the active language.
	/// It returns at once if the box is already active in the hierarchy, so repeated taps neither
	/// pause the counter again nor restart the narration.
	/// </summary>
	protected void showInfoBox()
	{
		if (infoBoxPrefab.activeInHierarchy) return;
		
		if (counterPrefab != null)
		{
			pauseCounter();
		}
		
		GarbenorDebug.Log("LLAMA A setTitleNarration: ");
        infoBoxPrefab.GetComponent<InfoBoxScript>().setTitle(getCardTitle());
		infoBoxPrefab.GetComponent<InfoBoxScript>().setDescription(getCardDescription());

		// Narration and the show animation run as two coroutines on this controller; narration
		// gets an empty path when the language has no audio entry.
		StartCoroutine(infoBoxPrefab.GetComponent<InfoBoxScript>().setTitleNarration(getCardTitleNarration()));
		StartCoroutine(infoBoxPrefab.GetComponent<InfoBoxScript>().show());
	}
	
	/// <summary>
	/// Same as showInfoBox, except that a non-empty description or audio path replaces the card's
	/// own. An empty string falls back to the card's value, and a null argument throws on Equals,
	/// so callers pass empty strings rather than null.
	/// </summary>
	protected void showInfoBoxWithDescriptionAndAudioFilePath(string description, string audioFilePath)
	{
		if (infoBoxPrefab.activeInHierarchy) return;
		
		if (counterPrefab != null)
		{
			pauseCounter();
		}
		
		GarbenorDebug.Log("LLAMA A setTitleNarration con parametros: ");
		
		string descriptionToShow = ((description.Equals (string.Empty)) ? getCardDescription () : description);
		string audioFilePathToPlay = ((audioFilePath.Equals (string.Empty)) ? getCardTitleNarration () : audioFilePath);
        infoBoxPrefab.GetComponent<InfoBoxScript>().setTitle(getCardTitle());
		infoBoxPrefab.GetComponent<InfoBoxScript>().setDescription(descriptionToShow);
		
		StartCoroutine(infoBoxPrefab.GetComponent<InfoBoxScript>().setTitleNarration(audioFilePathToPlay));
		StartCoroutine(infoBoxPrefab.GetComponent<InfoBoxScript>().show());
	}
	
	/// <summary>
	/// Shows the box with whatever title, description and narration it already holds; nothing is
	/// refreshed from the card.
	/// </summary>
	protected void showInfoBoxWithoutCardDescriptionAndAudio()
	{
		if (infoBoxPrefab.activeInHierarchy) return;
		
		if (counterPrefab != null)
		{
			pauseCounter();
		}
		
		GarbenorDebug.Log("LLAMA A setTitleNarration sin forzar descripcion y audio al de la ficha: ");
		
		StartCoroutine(infoBoxPrefab.GetComponent<InfoBoxScript>().show());
	}

	/// <summary>
	/// Starts the hide coroutine and sets infoShow; it does not call resumeCounter.
	/// </summary>
	protected void hideInfoBox()
	{
        StartCoroutine(infoBoxPrefab.GetComponent<InfoBoxScript>().hide());
		infoShow = true;
	}
    
    /// <summary>
    /// Looks up the title for GameState's active user language. A missing card is logged and gives
    /// an empty string, as does a language with no entry; e.g. a title dictionary holding only ES,
    /// with EN active, yields an empty string.
    /// </summary>
    private string getCardTitle()
    {
        if (card == null)
        {
            GarbenorDebug.Log("***ESTO ES UN ERROR *** No se encuentra la card para extraer el titulo del infobox.");
            return string.Empty;
        }

        Dictionary<object, object> dicTitle = card.Title;

        string lenguaje = GameState.Instance.ActiveUserLanguaje;

        if (dicTitle.ContainsKey(lenguaje))
        {
            return dicTitle[GameState.Instance.ActiveUserLanguaje].ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Turns the card's narration entry for the active language into an .ogg path under streaming
    /// assets. A missing card, a missing language or an empty entry each return an empty string.
    /// Example: the entry 'intro.mp3' ends as '.../intro.ogg', 'intro' gains '.ogg', and
    /// 'intro.ogg' is left as it is.
    /// </summary>
    private string getCardTitleNarration()
    {
        if (card == null) return string.Empty;

        Dictionary<object, object> audiosDict = card.Narration;

        if (audiosDict.ContainsKey(GameState.Instance.ActiveUserLanguaje))
        {
            if (audiosDict[GameState.Instance.ActiveUserLanguaje].ToString().Equals(string.Empty))
            {
                return string.Empty;
            }
            // Builds the file's path under streaming assets (setTitleNarration makes it a file URL)
            // and escapes spaces as %20. The folder comes from GameState's current card, not from
            // this.card.
            string audioPath = (Application.streamingAssetsPath + "/Resources/" + GameState.Instance.CurrentNotebookCode + "/"
                                                   + GameState.Instance.CurrenCard.FolderName + "/" +
                                                   audiosDict[GameState.Instance.ActiveUserLanguaje].ToString()).Replace(" ", "%20");

            // The last four characters decide the extension; the path always holds the
            // streaming-assets prefix and "/Resources/", so it is long enough for Substring.
            string extension = audioPath.Substring(audioPath.Length - 4, 4);

            if (extension.Equals(".mp3"))
            {
                // Replace changes every ".mp3" in the whole path, not only the one at the end.
                audioPath = audioPath.Replace(".mp3", ".ogg");
            }
            else if (!extension.Equals(".ogg"))
            {
                audioPath += ".ogg";
            }
            Debug.Log("AudioPath desde el viewerController: " + audioPath);
            return audioPath;



        }
        GarbenorDebug.Log("******** ATENCION****** NO EXISTE EL IDIOMA EN EL PLIST -> " + GameState.Instance.ActiveUserLanguaje);
        return string.Empty;

    }

    /// <summary>
    /// Same lookup as getCardTitle, on card.Description, without logging a missing card.
    /// </summary>
    private string getCardDescription()
	{
		if (card == null) return string.Empty;
		
		Dictionary<object, object> dicTitle = card.Description;
		
		if (dicTitle.ContainsKey(GameState.Instance.ActiveUserLanguaje))
		{
			return dicTitle[GameState.Instance.ActiveUserLanguaje].ToString();
		}
		
		return string.Empty;
	}
	
	/// <summary>
	/// These counter helpers need counterPrefab to be set and to carry a CounterScript; the info
	/// box methods check counterPrefab for null before calling pauseCounter, but the helpers
	/// themselves do not.
	/// </summary>
	protected void initCounter(float counter, bool isTimer, bool startNow)
	{
		counterPrefab.GetComponent<CounterScript>().initCounter(counter, isTimer, startNow);
	}
	
	protected void pauseCounter()
	{
		counterPrefab.GetComponent<CounterScript>().pauseCounter();
	}
	
	protected void resumeCounter()
	{
		counterPrefab.GetComponent<CounterScript>().resumeCounter();
	}
	
	protected void startCounter()
	{
		counterPrefab.GetComponent<CounterScript>().startCounter();
	}

    #region load_folder_card

    /// <summary>
    /// Loads the card's sprite collection through UtilitiesViewers from
    /// CurrentNotebookCode/FolderName/atlas. It must run before any builder, because every get*
    /// method calls SetSprite with spriteCollectionData.
    /// </summary>
    public void createAtlas()
    {
        spriteCollectionData = UtilitiesViewers.getAtlasFromPersistentPathFichas(GameState.Instance.CurrentNotebookCode+ "/" + card.FolderName +"/atlas");
    }
	
	/// <summary>
	/// Builds every page for GameState's current card, then runs the setup chosen by card.Type.
	/// Order matters: setting currentPageIndex to 1 makes page numbers start at 1, the plist and
	/// its Pages are read before building, and the atlas exists before addPagesWithElements assigns
	/// sprites. An unknown Type builds the pages and does nothing more.
	/// </summary>
	public void loadCard()
	{
        card = GameState.Instance.CurrenCard;
		GarbenorDebug.Log ("Se ha cargado la ficha: " + card.FolderName + ", card.Type: " + card.Type);

        currentPageIndex = 1;

        plist = readPlist();
        pages = readPages(plist);

        createAtlas();

        addPagesWithElements();
        
        // Ordered or free Arrastre cards stop here with only the generic pages built; other
        // Arrastre cards go on to loadCardArrastre.
        if(card.Type.Equals("Arrastre")){
            hasPages = true;
            if(card.HasOrder){
                return;
            }

            if(card.isFree){
                return;
            }

            loadCardArrastre();
            

        }
		else if (card.Type.Equals("Seleccion")){
			hasPages = true;
			loadCardSeleccionObjetivos();
            // For this folder, MouseOver is turned off on the touchables of every page, including
            // pages that selectRandomPages removes later.
            if (card.FolderName.Equals("C00001F05"))
            {
                foreach (Page page in listPages)
                {
                    foreach (GameObject gameObjectPrefab in page.ListTouchablesPrefabs)
                    {
                        gameObjectPrefab.GetComponent<MouseOver>().enabled = false;
                    }
                }
            }
		}
		else if (card.Type.Equals("Memory"))
		{
            hasPages = true;
            // NumCells is forced to 1, so createCellPrefabsMemory makes one cell per page and
            // loadCardMemory then links every touchable to that cell; the cells must exist before
            // loadCardMemory runs.
            card.NumCells = 1;
			createCellPrefabsMemory();
			loadCardMemory();
		}
        else if (card.Type.Equals("Laberinto"))
		{
			loadCardLaberinto();
		}
        else if (card.Type.Equals("SelectPaint"))
		{
			loadCardSelectPaint();
		}
        else if (card.Type.Equals("MemoryObjective"))
		{
            // MemoryObjective runs the same setup as Memory but leaves hasPages unchanged.
            card.NumCells = 1;
			createCellPrefabsMemory();
			loadCardMemory();
		}
        else if (card.Type.Equals("Wordsearch"))
        {
			GarbenorDebug.Log ("Cargo la escena de Wordsearch...");
            hasPages = true;
            // loadCardWordsearch sets NumCells to rows × columns before the cells are created;
            // e.g. 8 rows and 10 columns give 80 cells per page.
            loadCardWordsearch();
            createCellPrefabsWordsearch();
        }
        else if (card.Type.Equals("Crucigrama"))
        {
            // Crucigrama only reads muestraTexto, so the number of cells made comes from whatever
            // NumCells the card already holds.
            loadCardCrucigrama();
            createCellPrefabsWordsearch();
        }
        else if (card.Type.Equals("Difference"))
        {
            hasPages = true;
        }
        else if (card.Type.Equals("Pintar"))
        {
            loadCardPintar();
        }
        else if (card.Type.Equals("Count"))
        {
            loadCardContar();
        }
        else if (card.Type.Equals("Ahorcado"))
        {
			GarbenorDebug.Log ("Es de ahorcado");
			loadCardAhorcado();
			createCellPrefabHangman();
        }
        else if (card.Type.Equals("Puzzle"))
        {
            hasPages = true;
            loadCardArrastre();
        }
        else if (card.Type.Equals("Translation"))
        {
            loadCardToqueOrdenado();
        }
        


    }

    /// <summary>
    /// Rebuilds each page's cell list with card.NumCells inactive memory cells. The image and
    /// values come from currentPage.ElementCellDefault, and each cell is parented to pageGO; after
    /// loading, both refer to the last page built, whose default cell may have been replaced by the
    /// General entry's CellElements.
    /// </summary>
    private void createCellPrefabsMemory()
    {
        foreach (Page page in listPages)
        {
            page.ListCellsPrefabs.Clear();
            for (int i = 1; i <= card.NumCells; i++)
            {
                GameObject cellGameObject = Instantiate(Resources.Load("Prefabs/Viewer/CeldaMemoryPrefab", typeof(GameObject))) as GameObject;
                tk2dSprite backgroundUnSelected = cellGameObject.transform.Find("sprBackgroundUnSelected").GetComponent<tk2dSprite>();

                // An empty image name leaves the prefab's own sprite in place and only writes a
                // log line.
                if (currentPage.ElementCellDefault.ImageName.Length > 0)
                {
                    backgroundUnSelected.SetSprite(spriteCollectionData,
                    UtilitiesViewers.stringWithoutExtension(currentPage.ElementCellDefault.ImageName));
                    backgroundUnSelected.SortingOrder = 2;
                }
                else
                {
                    GarbenorDebug.Log("FALTA IMAGEN -> : " + currentPage.ElementCellDefault.ImageSustitucionName);
                }

                // The collider is sized to the sprite's bounds after SetSprite, because the bounds
                // depend on the sprite just chosen; taps then match the drawn image.
                cellGameObject.GetComponent<BoxCollider>().size = new Vector3(      backgroundUnSelected.GetBounds().size.x,
                                                                                    backgroundUnSelected.GetBounds().size.y,
                                                                                    backgroundUnSelected.GetBounds().size.z);

                // Each cell gets its own ElementCelda built from the default's values, so changing
                // one cell's data touches neither the other cells nor the page default.
                ElementCelda elementCelda = new ElementCelda();
                elementCelda.HasSolutionLetter = false;
                elementCelda.ContainterId = currentPage.ElementCellDefault.ContainterId;
                elementCelda.ImageName = currentPage.ElementCellDefault.ImageName;
                elementCelda.Result = currentPage.ElementCellDefault.Result;
                elementCelda.PosInitialX = currentPage.ElementCellDefault.PosInitialX;
                elementCelda.PosInitialY = currentPage.ElementCellDefault.PosInitialY;
                elementCelda.PosInitialZ = currentPage.ElementCellDefault.PosInitialZ;

                cellGameObject.GetComponent<CeldaMemoryScript>().ElementCelda = elementCelda;

                cellGameObject.transform.parent = pageGO.transform;

                cellGameObject.SetActive(false);

                page.ListCellsPrefabs.Add(cellGameObject);

            }
        }
    }

	/// <summary>
	/// Builds a single inactive hangman cell from the current page's default cell and parents it to
	/// pageGO; unlike the other cell builders, it loops over no pages.
	/// </summary>
	private void createCellPrefabHangman()
	{
		GameObject cellGameObject = Instantiate(Resources.Load("Prefabs/Viewer/CeldaAhorcadoPrefab", typeof(GameObject))) as GameObject;
		tk2dSprite backgroundUnSelected = cellGameObject.transform.Find("sprBackgroundUnSelected").GetComponent<tk2dSprite>();
		
		if (currentPage.ElementCellDefault.ImageName.Length > 0)
		{
			backgroundUnSelected.SetSprite(spriteCollectionData,
			    UtilitiesViewers.stringWithoutExtension(currentPage.ElementCellDefault.ImageName));
			backgroundUnSelected.SortingOrder = 2;
		}
		else
		{
			GarbenorDebug.Log("FALTA IMAGEN -> : " + currentPage.ElementCellDefault.ImageSustitucionName);
		}
		
		cellGameObject.GetComponent<BoxCollider>().size = new Vector3( backgroundUnSelected.GetBounds().size.x,
		                                                              backgroundUnSelected.GetBounds().size.y,
		                                                              backgroundUnSelected.GetBounds().size.z);
		
		ElementCelda elementCelda = new ElementCelda();
		elementCelda.HasSolutionLetter = false;
		elementCelda.ContainterId = currentPage.ElementCellDefault.ContainterId;
		elementCelda.ImageName = currentPage.ElementCellDefault.ImageName;
		elementCelda.Result = currentPage.ElementCellDefault.Result;
		elementCelda.PosInitialX = currentPage.ElementCellDefault.PosInitialX;
		elementCelda.PosInitialY = currentPage.ElementCellDefault.PosInitialY;
		elementCelda.PosInitialZ = currentPage.ElementCellDefault.PosInitialZ;
		
		cellGameObject.GetComponent<CeldaScript>().ElementCelda = elementCelda;

		cellGameObject.transform.parent = pageGO.transform;

		cellGameObject.SetActive(false);
	}
	
	/// <summary>
	/// Works like the memory builder but uses the Sopa prefab, also sets the selected-state sprite
	/// from ImageSustitucionName, and leaves each cell active. It needs NumCells set first; a
	/// NumCells of 0 leaves every page with an empty cell list.
	/// </summary>
	private void createCellPrefabsWordsearch()
	{
		foreach (Page page in listPages)
		{
			page.ListCellsPrefabs.Clear ();
			for (int i = 1; i <= card.NumCells; i ++)
			{
				GameObject cellGameObject = Instantiate(Resources.Load("Prefabs/Viewer/CeldaSopaPrefab", typeof(GameObject))) as GameObject;
				tk2dSprite backgroundUnSelected = cellGameObject.transform.Find("sprBackgroundUnSelected").GetComponent<tk2dSprite>();
				
				if (currentPage.ElementCellDefault.ImageName.Length > 0)
				{
					backgroundUnSelected.SetSprite(spriteCollectionData,
					    UtilitiesViewers.stringWithoutExtension(currentPage.ElementCellDefault.ImageName));
					backgroundUnSelected.SortingOrder = 2;
				}
				else
				{
					GarbenorDebug.Log("FALTA IMAGEN -> : " + currentPage.ElementCellDefault.ImageSustitucionName);
				}
                
				tk2dSprite backgroundSelected = cellGameObject.transform.Find("sprBackgroundSelected").GetComponent<tk2dSprite>();
				
				if (currentPage.ElementCellDefault.ImageSustitucionName.Length > 0)
				{
					backgroundSelected.SetSprite(spriteCollectionData,
					    UtilitiesViewers.stringWithoutExtension(currentPage.ElementCellDefault.ImageSustitucionName));
					backgroundSelected.SortingOrder = 2;
				}
				else
				{
					GarbenorDebug.Log("FALTA IMAGEN DE SUSTITUCION -> : " + currentPage.ElementCellDefault.ImageSustitucionName);
				}
				
				cellGameObject.GetComponent<BoxCollider>().size = new Vector3(      backgroundUnSelected.GetBounds().size.x,
				                                                                    backgroundUnSelected.GetBounds().size.y,
				                                                                    backgroundUnSelected.GetBounds().size.z);
				
				ElementCelda elementCelda = new ElementCelda();
				elementCelda.HasSolutionLetter = false;
				elementCelda.ContainterId = currentPage.ElementCellDefault.ContainterId;
				elementCelda.ImageName = currentPage.ElementCellDefault.ImageName;
				elementCelda.Result = currentPage.ElementCellDefault.Result;
				elementCelda.PosInitialX = currentPage.ElementCellDefault.PosInitialX;
				elementCelda.PosInitialY = currentPage.ElementCellDefault.PosInitialY;
				elementCelda.PosInitialZ = currentPage.ElementCellDefault.PosInitialZ;
				elementCelda.ImageSustitucionName = currentPage.ElementCellDefault.ImageSustitucionName;
				
				cellGameObject.GetComponent<CeldaScript>().ElementCelda = elementCelda;

				cellGameObject.transform.parent = pageGO.transform;
				
				cellGameObject.SetActive(true);
				
				page.ListCellsPrefabs.Add(cellGameObject);
				
			}
		}
	}

    /// <summary>
    /// Reads only the first CellElements entry into currentPage.ElementCellDefault, which the cell
    /// builders later copy. A missing key or an empty list leaves the existing default as it was.
    /// Unlike the other builders, it stores initialZ as parsed, without flipping its sign.
    /// </summary>
    private void getCellElement(Dictionary<object, object> pageDic)
    {
        if (pageDic.ContainsKey("CellElements"))
        {
            List<object> listAuxElements = (List<object>)pageDic["CellElements"];

            if (listAuxElements.Count < 1)
            {
                return;
            }

            // The first entry is cast to PList, while the other builders cast entries to
            // Dictionary; any other type makes this cast throw InvalidCastException.
            PList elementCell = (PList)listAuxElements.First();
            currentPage.ElementCellDefault = new ElementCelda();

            if (elementCell.ContainsKey("containerId"))
            {
                currentPage.ElementCellDefault.ContainterId = (string)elementCell["containerId"];
            }

            if (elementCell.ContainsKey("imageName"))
            {
                currentPage.ElementCellDefault.ImageName = (string)elementCell["imageName"];
            }

            if (elementCell.ContainsKey("imagenSustitucion"))
            {
                currentPage.ElementCellDefault.ImageSustitucionName = (string)elementCell["imagenSustitucion"];
            }

            if (elementCell.ContainsKey("initialX"))
            {
                // Commas become dots before an invariant-culture parse, so both "12,5" and "12.5"
                // read as 12.5 whatever the device locale.
                currentPage.ElementCellDefault.PosInitialX = float.Parse(elementCell["initialX"].ToString()
                    .Replace(",", "."), CultureInfo.InvariantCulture);
            }

            if (elementCell.ContainsKey("initialY"))
            {
                currentPage.ElementCellDefault.PosInitialY = float.Parse(elementCell["initialY"].ToString()
                    .Replace(",", "."), CultureInfo.InvariantCulture);
            }

            if (elementCell.ContainsKey("initialZ"))
            {
                currentPage.ElementCellDefault.PosInitialZ = int.Parse(elementCell["initialZ"].ToString());
            }

        }

    }

    /// <summary>
    /// Turns each ObjectiveElements entry into an inactive ObjectivePrefab under pageGO and appends
    /// it to currentPage's list, which it also returns. Missing keys leave the element's defaults,
    /// and touchableIds ties the objective to touchables by id.
    /// </summary>
    private List<GameObject> getObjectives(Dictionary<object, object> pageDic)
    {
        if (pageDic.ContainsKey("ObjectiveElements"))
        {
            List<object> listAuxElements = (List<object>)pageDic["ObjectiveElements"];

            if (listAuxElements.Count < 1)
            {
                return currentPage.ListObjectivesPrefabs;
            }

            for (int i = 0; i < listAuxElements.Count; i++)
            {
                Dictionary<object, object> elementPlist = (Dictionary<object, object>)listAuxElements[i];
                ElementObjective element = new ElementObjective();

                if (elementPlist.ContainsKey("touchableIds"))
                {
                    List<object> listAuxTouchableIds = (List<object>)elementPlist["touchableIds"];

                    for (int j = 0; j < listAuxTouchableIds.Count; j++)
                    {
                        element.ListTouchablesIds.Add((string)listAuxTouchableIds[j]);
                    }
                }

                if (elementPlist.ContainsKey("imageName"))
                {
                    element.ImageName = (string)elementPlist["imageName"];
                }

                if (elementPlist.ContainsKey("initialX"))
                {
                    element.PosInitialX = float.Parse(elementPlist["initialX"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialY"))
                {
                    element.PosInitialY = float.Parse(elementPlist["initialY"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialZ"))
                {
                    // initialZ is negated, so a plist value of 3 becomes -3; positions, buttons,
                    // containers, statics, draggables and touchables flip it the same way.
                    element.PosInitialZ = (int.Parse(elementPlist["initialZ"].ToString())) * -1;
                }

                if (elementPlist.ContainsKey("labelText"))
                {
                    element.Label = (Dictionary<object, object>)elementPlist["labelText"];
                }


                if (elementPlist.ContainsKey("touchSound"))
                {

                    element.DictSound = (Dictionary<object, object>)elementPlist["touchSound"];
                }

                if (elementPlist.ContainsKey("labelAlign"))
                {
                    element.LabelAlign = (string)elementPlist["labelAlign"];
                }

                if (elementPlist.ContainsKey("labelPosition"))
                {
                    element.LabelPosition = (string)elementPlist["labelPosition"];
                }

                if (elementPlist.ContainsKey("autoSound"))
                {
                    element.AutoSound = (Dictionary<object, object>)elementPlist["autoSound"];
                    Debug.Log("Tenemos autoSound en objetivo: " + element.getAutoSoundForLanguage("ES"));
                }

                if (elementPlist.ContainsKey("solution"))
                {
                    element.DictSolution = (Dictionary<object, object>)elementPlist["solution"];
                }


                if (elementPlist.ContainsKey("valueTag"))
                {
                    element.ValueTag = int.Parse(elementPlist["valueTag"].ToString());
                }



                GameObject objectivePrefab = Instantiate(Resources.Load("Prefabs/Viewer/ObjectivePrefab", typeof(GameObject))) as GameObject;

                tk2dSprite spriteObjective = objectivePrefab.GetComponent<tk2dSprite>();
                spriteObjective.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageName));
                spriteObjective.GetComponent<BoxCollider>().size = new Vector3(     spriteObjective.GetBounds().size.x,
                                                spriteObjective.GetBounds().size.y,
                                                spriteObjective.GetBounds().size.z);

                // Scale is set to 1 after the collider was sized from the sprite bounds.
                spriteObjective.scale = new Vector2(1f, 1f);

                objectivePrefab.GetComponent<ObjectiveScript>().Prefab = objectivePrefab;
                objectivePrefab.GetComponent<ObjectiveScript>().Objective = element;
                objectivePrefab.GetComponent<ObjectiveScript>().Card = card;

                objectivePrefab.transform.parent = pageGO.transform;

                objectivePrefab.SetActive(false);

                currentPage.ListObjectivesPrefabs.Add(objectivePrefab);
            }
        }

        return currentPage.ListObjectivesPrefabs;
    }

    /// <summary>
    /// Position prefabs are built active. For page entries, their count becomes the page's
    /// SuccessGoals, so each position is one goal; the General entry's positions are added after
    /// that count is taken.
    /// </summary>
    private List<GameObject> getPositions(Dictionary<object, object> pageDic)
    {
        if (pageDic.ContainsKey("PositionElements"))
        {
            List<object> listAuxElements = (List<object>)pageDic["PositionElements"];

            if (listAuxElements.Count < 1)
            {
                return currentPage.ListPositionsPrefabs;
            }

            for (int i = 0; i < listAuxElements.Count; i++)
            {
                Dictionary<object, object> elementPlist = (Dictionary<object, object>)listAuxElements[i];
                ElementPosition element = new ElementPosition();

                if (elementPlist.ContainsKey("imageName"))
                {
                    element.ImageName = (string)elementPlist["imageName"];
                }

                if (elementPlist.ContainsKey("initialX"))
                {
                    element.PosInitialX = float.Parse(elementPlist["initialX"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialY"))
                {
                    element.PosInitialY = float.Parse(elementPlist["initialY"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialZ"))
                {
                    element.PosInitialZ = (int.Parse(elementPlist["initialZ"].ToString())) * -1;
                }



                GameObject positionPrefab = Instantiate(Resources.Load("Prefabs/Viewer/PositionPrefab", typeof(GameObject))) as GameObject;

                tk2dSprite spritePosition = positionPrefab.GetComponent<tk2dSprite>();
                spritePosition.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageName));
                spritePosition.GetComponent<BoxCollider>().size = new Vector3(      spritePosition.GetBounds().size.x,
                                                spritePosition.GetBounds().size.y,
                                                spritePosition.GetBounds().size.z);

                spritePosition.scale = new Vector2(1f, 1f);

                positionPrefab.GetComponent<PositionScript>().Prefab = positionPrefab;
                positionPrefab.GetComponent<PositionScript>().Position = element;
                positionPrefab.GetComponent<PositionScript>().Card = card;

                positionPrefab.transform.parent = pageGO.transform;
                positionPrefab.SetActive(true);

                currentPage.ListPositionsPrefabs.Add(positionPrefab);
            }
        }

        return currentPage.ListPositionsPrefabs;
    }

    /// <summary>
    /// Builds an active ButtonPrefab for each ButtonElements entry. Only the first item of
    /// actionsButton is kept as the action, and txtActionValue is stored as text whatever its plist
    /// type; the collider is not resized to the sprite here.
    /// </summary>
    private List<GameObject> getButtons(Dictionary<object, object> pageDic)
    {
        if (pageDic.ContainsKey("ButtonElements"))
        {
            List<object> listAuxElements = (List<object>)pageDic["ButtonElements"];

            if (listAuxElements.Count < 1)
            {
                return currentPage.ListButtonsPrefabs;
            }

            for (int i = 0; i < listAuxElements.Count; i++)
            {
                Dictionary<object, object> elementPlist = (Dictionary<object, object>)listAuxElements[i];
                ElementButton element = new ElementButton();

                if (elementPlist.ContainsKey("imageName"))
                {
                    element.ImageName = (string)elementPlist["imageName"];
                }
                if (elementPlist.ContainsKey("replacementImage"))
                {
                    element.ImageSustitucionName = (string)elementPlist["replacementImage"];
                }

                if (elementPlist.ContainsKey("initialX"))
                {
                    element.PosInitialX = float.Parse(elementPlist["initialX"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialY"))
                {
                    element.PosInitialY = float.Parse(elementPlist["initialY"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialZ"))
                {
                    element.PosInitialZ = (int.Parse(elementPlist["initialZ"].ToString())) * -1;
                }

                if (elementPlist.ContainsKey("touchSound"))
                {
                    element.DictSound = (Dictionary<object, object>)elementPlist["touchSound"];
                }

                if (elementPlist.ContainsKey("autoSound"))
                {
                    element.AutoSound = (Dictionary<object, object>)elementPlist["autoSound"];
                    Debug.Log("Tenemos autoSound en button: " + element.getAutoSoundForLanguage("ES"));
                }
                
                
                

                if (elementPlist.ContainsKey("actionsButton"))
                {
                    List<object> listActions = (List<object>)elementPlist["actionsButton"];
                    if (listActions.Count > 0)
                    {
                        element.Action = (string)listActions[0];
                    }
                }
                if (elementPlist.ContainsKey("txtActionValue"))
                {
                    element.ActionValue = elementPlist["txtActionValue"].ToString();
                }



                GameObject buttonPrefab = Instantiate(Resources.Load("Prefabs/Viewer/ButtonPrefab", typeof(GameObject))) as GameObject;

                tk2dSprite spriteButton = buttonPrefab.GetComponent<tk2dSprite>();
                spriteButton.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageName));

                buttonPrefab.GetComponent<ButtonScript>().Prefab = buttonPrefab;
                buttonPrefab.GetComponent<ButtonScript>().Button = element;
                buttonPrefab.GetComponent<ButtonScript>().Card = card;

                buttonPrefab.transform.parent = pageGO.transform;
                buttonPrefab.SetActive(true);

                currentPage.ListButtonsPrefabs.Add(buttonPrefab);
            }
        }

        return currentPage.ListButtonsPrefabs;
    }

    /// <summary>
    /// Unlike the other builders, it indexes ContainerElements without checking for the key, so
    /// every page dictionary, General included, must hold that key or a KeyNotFoundException stops
    /// loading. Each container sprite starts at zero scale.
    /// </summary>
    private List<GameObject> getContainers(Dictionary<object, object> pageDic)
    {
        List<object> listAuxElements = (List<object>)pageDic["ContainerElements"];

        if (listAuxElements.Count < 1)
        {
            return currentPage.ListContainersPrefabs;
        }

        for (int i = 0; i < listAuxElements.Count; i++)
        {
            Dictionary<object, object> elementPlist = (Dictionary<object, object>)listAuxElements[i];
            ElementContainer element = new ElementContainer();

            if (elementPlist.ContainsKey("containerId"))
            {
                element.Id = (string)elementPlist["containerId"];
            }

            if (elementPlist.ContainsKey("imageName"))
            {
                element.ImageName = (string)elementPlist["imageName"];
            }

            if (elementPlist.ContainsKey("imagenSustitucion"))
            {
                element.ImageSustitucionName = (string)elementPlist["imagenSustitucion"];
            }

            if (elementPlist.ContainsKey("initialX"))
            {
                element.PosInitialX = float.Parse(elementPlist["initialX"].ToString()
                    .Replace(",", "."), CultureInfo.InvariantCulture);
            }

            if (elementPlist.ContainsKey("initialY"))
            {
                element.PosInitialY = float.Parse(elementPlist["initialY"].ToString()
                    .Replace(",", "."), CultureInfo.InvariantCulture);
            }

            if (elementPlist.ContainsKey("initialZ"))
            {
                element.PosInitialZ = (int.Parse(elementPlist["initialZ"].ToString())) * -1;
            }

            if (elementPlist.ContainsKey("result"))
            {
                element.Result = int.Parse(elementPlist["result"].ToString());
            }

            if (elementPlist.ContainsKey("imagenSustitucion"))
            {
                element.ImageSustitucionName = (string)elementPlist["imagenSustitucion"];
            }

            GameObject containerPrefab = Instantiate(Resources.Load("Prefabs/Viewer/ContainerPrefab", typeof(GameObject))) as GameObject;

            tk2dSprite spriteContainer = containerPrefab.GetComponent<tk2dSprite>();
            spriteContainer.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageName));
            containerPrefab.GetComponent<ContainerScript>().sprImage = spriteContainer;

            // The child sprite sprImageSustitucion is set only when a substitution name is given;
            // otherwise the script's reference is set to null.
            if (element.ImageSustitucionName.Length > 0)
            {
                tk2dSprite spriteSusticionImage = containerPrefab.transform.Find("sprImageSustitucion").GetComponent<tk2dSprite>();
                spriteSusticionImage.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageSustitucionName));
                containerPrefab.GetComponent<ContainerScript>().sprSusticionImage = spriteSusticionImage;
            }
            else
            {
                containerPrefab.GetComponent<ContainerScript>().sprSusticionImage = null;
            }

            spriteContainer.GetComponent<BoxCollider>().size = new Vector3(     spriteContainer.GetBounds().size.x,
                                            spriteContainer.GetBounds().size.y,
                                            spriteContainer.GetBounds().size.z);

            // Zero scale hides the container's sprite, while the collider keeps the full size
            // measured above.
            spriteContainer.scale = new Vector2(0f, 0f);

            containerPrefab.GetComponent<ContainerScript>().Prefab = containerPrefab;
            containerPrefab.GetComponent<ContainerScript>().Card = card;

            containerPrefab.GetComponent<ContainerScript>().Container = element;

            containerPrefab.transform.parent = pageGO.transform;

            containerPrefab.SetActive(true);

            currentPage.ListContainersPrefabs.Add(containerPrefab);

        }

        return currentPage.ListContainersPrefabs;
    }

    /// <summary>
    /// Builds an active StaticPrefab per StaticElements entry with position, touch sound and label
    /// data; stopAllStaticsAudios later silences these on the current page.
    /// </summary>
    private List<GameObject> getStatics(Dictionary<object, object> pageDic)
    {
        if (pageDic.ContainsKey("StaticElements"))
        {
            List<object> listAuxElements = (List<object>)pageDic["StaticElements"];

            if (listAuxElements.Count < 1)
            {
                return currentPage.ListStaticsPrefabs;
            }

            for (int i = 0; i < listAuxElements.Count; i++)
            {
                Dictionary<object, object> elementPlist = (Dictionary<object, object>)listAuxElements[i];
                ElementStatic element = new ElementStatic();

                if (elementPlist.ContainsKey("imageName"))
                {
                    element.ImageName = (string)elementPlist["imageName"];
                }

                if (elementPlist.ContainsKey("initialX"))
                {
                    element.PosInitialX = float.Parse(elementPlist["initialX"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialY"))
                {
                    element.PosInitialY = float.Parse(elementPlist["initialY"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialZ"))
                {
                    element.PosInitialZ = (int.Parse(elementPlist["initialZ"].ToString())) * -1;
                }

                if (elementPlist.ContainsKey("touchSound"))
                {
                    element.DictSound = (Dictionary<object, object>)elementPlist["touchSound"];
                }

                if (elementPlist.ContainsKey("labelText"))
                {
                    element.Label = (Dictionary<object, object>)elementPlist["labelText"];
					GarbenorDebug.Log("GUARDADO EL LABEL");
                }

                if (elementPlist.ContainsKey("labelAlign"))
                {
                    element.LabelAlign = (string)elementPlist["labelAlign"];
                }

                if (elementPlist.ContainsKey("labelPosition"))
                {
                    element.LabelPosition = (string)elementPlist["labelPosition"];
                }

                GameObject staticPrefab = Instantiate(Resources.Load("Prefabs/Viewer/StaticPrefab", typeof(GameObject))) as GameObject;

                tk2dSprite spriteStatic = staticPrefab.GetComponent<tk2dSprite>();
                spriteStatic.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageName));
                spriteStatic.GetComponent<BoxCollider>().size = new Vector3(    spriteStatic.GetBounds().size.x,
                                                spriteStatic.GetBounds().size.y,
                                                spriteStatic.GetBounds().size.z);

                staticPrefab.GetComponent<StaticScript>().Prefab = staticPrefab;
                staticPrefab.GetComponent<StaticScript>().Static = element;
                staticPrefab.GetComponent<StaticScript>().Card = card;

                staticPrefab.transform.parent = pageGO.transform;

                staticPrefab.SetActive(true);

                currentPage.ListStaticsPrefabs.Add(staticPrefab);
            }
        }


        return currentPage.ListStaticsPrefabs;

    }

    /// <summary>
    /// Builds an active, zero-scaled DraggablePrefab per entry. containerIds lists the containers
    /// the draggable may match by id, and final and initial coordinates use the same comma-tolerant
    /// parse and Z flip as elsewhere. No Card is assigned to its script here.
    /// </summary>
    private List<GameObject> getDraggables(Dictionary<object, object> pageDic)
    {
        if (pageDic.ContainsKey("DraggableElements"))
        {
            List<object> listAuxElements = (List<object>)pageDic["DraggableElements"];

            if (listAuxElements.Count < 1)
            {
                return currentPage.ListDraggablesPrefabs;
            }

            for (int i = 0; i < listAuxElements.Count; i++)
            {
                Dictionary<object, object> elementPlist = (Dictionary<object, object>)listAuxElements[i];
                ElementDraggable element = new ElementDraggable();

                if (elementPlist.ContainsKey("containerIds"))
                {
                    List<object> listAuxContainerIds = (List<object>)elementPlist["containerIds"];

                    for (int j = 0; j < listAuxContainerIds.Count; j++)
                    {
                        element.ListContainersIds.Add((string)listAuxContainerIds[j]);
                    }
                }

                if (elementPlist.ContainsKey("failImageName"))
                {
                    element.FailImageName = (string)elementPlist["failImageName"];
                }

                if (elementPlist.ContainsKey("succesImageName"))
                {
                    element.SuccessImageName = (string)elementPlist["succesImageName"];
                }

                if (elementPlist.ContainsKey("finalX"))
                {
                    element.PosFinalX = float.Parse(elementPlist["finalX"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("finalY"))
                {
                    element.PosFinalY = float.Parse(elementPlist["finalY"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("finalZ"))
                {
                    element.PosFinalZ = int.Parse(elementPlist["finalZ"].ToString()) * -1;
                }

                if (elementPlist.ContainsKey("initialX"))
                {
                    element.PosInitialX = float.Parse(elementPlist["initialX"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialY"))
                {
                    element.PosInitialY = float.Parse(elementPlist["initialY"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialZ"))
                {
                    element.PosInitialZ = (int.Parse(elementPlist["initialZ"].ToString())) * -1;
                }


                if (elementPlist.ContainsKey("imageName"))
                {
                    element.ImageName = (string)elementPlist["imageName"];
                }

                if (elementPlist.ContainsKey("labelText"))
                {
                    element.Label = (Dictionary<object, object>)elementPlist["labelText"];
                }

                if (elementPlist.ContainsKey("touchSound"))
                {

                    element.DictSound = (Dictionary<object, object>)elementPlist["touchSound"];
                }

                if (elementPlist.ContainsKey("labelAlign"))
                {
                    element.LabelAlign = (string)elementPlist["labelAlign"];
                }

                if (elementPlist.ContainsKey("labelPosition"))
                {
                    element.LabelPosition = (string)elementPlist["labelPosition"];
                }


                GameObject draggablePrefab = Instantiate(Resources.Load("Prefabs/Viewer/DraggablePrefab", typeof(GameObject))) as GameObject;

                tk2dSprite spriteDraggable = draggablePrefab.GetComponent<tk2dSprite>();
                spriteDraggable.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageName));
                spriteDraggable.GetComponent<BoxCollider>().size = new Vector3(    spriteDraggable.GetBounds().size.x,
                                                spriteDraggable.GetBounds().size.y,
                                                spriteDraggable.GetBounds().size.z);

                spriteDraggable.scale = new Vector2(0f, 0f);

                draggablePrefab.GetComponent<DraggableScript>().Prefab = draggablePrefab;
                draggablePrefab.GetComponent<DraggableScript>().Draggable = element;

                draggablePrefab.transform.parent = pageGO.transform;

                draggablePrefab.SetActive(true);

                currentPage.ListDraggablesPrefabs.Add(draggablePrefab);
            }
        }

        return currentPage.ListDraggablesPrefabs;

    }

    /// <summary>
    /// Builds a touchable for each TouchableElements entry: a text prefab for Translation cards
    /// whose SonImagenes is false, an image prefab otherwise. Every touchable is added to
    /// currentPage's list.
    /// </summary>
    private void getTouchables(Dictionary<object, object> pageDic)
    {
        if (pageDic.ContainsKey("TouchableElements"))
        {
            List<object> listAuxElements = (List<object>)pageDic["TouchableElements"];

            if (listAuxElements.Count < 1)
            {
                return;
            }

            for (int i = 0; i < listAuxElements.Count; i++)
            {
                Dictionary<object, object> elementPlist = (Dictionary<object, object>)listAuxElements[i];
                ElementTouchable element = new ElementTouchable();

                if (elementPlist.ContainsKey("imageName"))
                {
                    element.ImageName = (string)elementPlist["imageName"];
                }

                if (elementPlist.ContainsKey("initialX"))
                {
                    element.PosInitialX = float.Parse(elementPlist["initialX"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialY"))
                {
                    element.PosInitialY = float.Parse(elementPlist["initialY"].ToString()
                        .Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialZ"))
                {
                    element.PosInitialZ = (int.Parse(elementPlist["initialZ"].ToString())) * -1;
                }

                if (elementPlist.ContainsKey("touchableId"))
                {
                    element.Id = (string)elementPlist["touchableId"];
                }

                if (elementPlist.ContainsKey("succesImageName"))
                {
                    element.SuccessImageName = (string)elementPlist["succesImageName"];
                }

                if (elementPlist.ContainsKey("labelAlign"))
                {
                    element.LabelAlign = (string)elementPlist["labelAlign"];
                }

                if (elementPlist.ContainsKey("labelPosition"))
                {
                    element.LabelPosition = (string)elementPlist["labelPosition"];
                }

                if (elementPlist.ContainsKey("touchSound"))
                {
                    var dictForSounds = (Dictionary<object, object>)elementPlist["touchSound"];

                    // touchSound is kept only when it has an entry for the active language;
                    // otherwise DictSound is not set from it.
                    if (dictForSounds.ContainsKey(GameState.Instance.ActiveUserLanguaje))
                    {
                        Debug.Log("tenemos audio en el tocable: " + dictForSounds[GameState.Instance.ActiveUserLanguaje]);
                        element.DictSound = dictForSounds;
                    }


                }

                if (elementPlist.ContainsKey("successSound"))
                {
                    element.SuccessSound = (Dictionary<object, object>)elementPlist["successSound"];
                }

                if (elementPlist.ContainsKey("successSound"))
                {
                    element.DictSound = (Dictionary<object, object>)elementPlist["successSound"];
                }

                if (elementPlist.ContainsKey("solution"))
                {
                    element.DictSolution = (Dictionary<object, object>)elementPlist["solution"];
                }

                if (elementPlist.ContainsKey("orderSolution"))
                {
                    element.OrderSolution = int.Parse(elementPlist["orderSolution"].ToString());
                }

                if (elementPlist.ContainsKey("labelText"))
                {
                    element.Label = (Dictionary<object, object>)elementPlist["labelText"];
                }

                if (elementPlist.ContainsKey("valueTag"))
                {
                    element.ValueTag = int.Parse(elementPlist["valueTag"].ToString());
                }

                GameObject touchablePrefab ;
                // The text variant uses a sliced sprite and keeps the prefab's collider; the image
                // variant resizes the collider to the sprite and sets scale to 1.
                if (card.Type.Equals("Translation") && !card.SonImagenes)
                {
                    touchablePrefab = Instantiate(Resources.Load("Prefabs/Viewer/TouchableTextPrefab", typeof(GameObject))) as GameObject;

                    tk2dSlicedSprite spriteTouchable = touchablePrefab.GetComponent<tk2dSlicedSprite>();
                    spriteTouchable.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageName));

                    touchablePrefab.GetComponent<TouchableScript>().Prefab = touchablePrefab;
                    touchablePrefab.GetComponent<TouchableScript>().Touchable = element;
                    touchablePrefab.GetComponent<TouchableScript>().Card = card;

                    touchablePrefab.transform.parent = pageGO.transform;
                    touchablePrefab.SetActive(true);
                   
                }
                else
                {
                    touchablePrefab = Instantiate(Resources.Load("Prefabs/Viewer/TouchablePrefab", typeof(GameObject))) as GameObject;

                    tk2dSprite spriteTouchable = touchablePrefab.GetComponent<tk2dSprite>();
                    spriteTouchable.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageName));
                    spriteTouchable.GetComponent<BoxCollider>().size = new Vector3(spriteTouchable.GetBounds().size.x,
                                                    spriteTouchable.GetBounds().size.y,
                                                    spriteTouchable.GetBounds().size.z);

                    spriteTouchable.scale = new Vector2(1f, 1f);

                    touchablePrefab.GetComponent<TouchableScript>().Prefab = touchablePrefab;
                    touchablePrefab.GetComponent<TouchableScript>().Touchable = element;
                    touchablePrefab.GetComponent<TouchableScript>().Card = card;

                    touchablePrefab.transform.parent = pageGO.transform;
                    touchablePrefab.SetActive(true);
                }

                

                // Set on both prefab variants, pointing the touchable's script at this
                // controller's object.
                touchablePrefab.GetComponent<TouchableScript>().MainController = gameObject;

                currentPage.ListTouchablesPrefabs.Add(touchablePrefab);
            }
        }


        GarbenorDebug.Log("LA PAGINA " + currentPage.NumPage + " TIENE -> " + currentPage.ListTouchablesPrefabs.Count + " TOCABLES");
    }

    #endregion

    #region plist

    /// <summary>
    /// Loads FolderLocation/FolderName.plist into a PList.
    /// </summary>
    private PList readPlist()
	{
		string filename = card.FolderLocation + "/" + card.FolderName + ".plist";
		PList plist;

		if (UtilitiesViewers.cuadernosInStreamingAssets())
		{
			plist = new PList(filename);
		} else
		{
			plist = new PList(filename);
		}

		return plist;
    }

    /// <summary>
    /// The cast requires the Pages value to be a Dictionary&lt;object, object&gt;.
    /// </summary>
    private Dictionary<object, object> readPages(PList plist)
    {
        return (Dictionary<object, object>)plist["Pages"];
    }
    #endregion

    #region elementos_generales_load

    private void loadGeneralCard()
    {

    }

    /// <summary>
    /// Creates one Page for each Pages entry whose numPage is not General, in the order the
    /// dictionary enumerates them. Each page gets a root object, nine empty prefab lists, the next
    /// NumPage, its own elements, and then its own copies of the General elements. Entries with no
    /// numPage key are skipped.
    /// </summary>
    private void addPagesWithElements()
    {
        foreach (var kvp in pages)
        {
            Dictionary<object, object> pageDic = (Dictionary<object, object>)kvp.Value;
            if (pageDic.ContainsKey("numPage"))
            {
                string numPagestr = (string)pageDic["numPage"];

                if (!numPagestr.Equals("General"))
                {
                    currentPage = new Page();

                    if (pageDic.ContainsKey("matrix"))
                    {
                        currentPage.Matrix = getNewMatrix(pageDic);
                    }

                    pageGO = new GameObject();
                    // The name is taken before currentPageIndex is incremented, so the first page
                    // is Pagina1 and matches its NumPage.
                    pageGO.name = "Pagina" + (currentPageIndex).ToString();
                    if (GameObject.Find(kPagesContainerName))
                    {
                        pageGO.transform.parent = GameObject.Find(kPagesContainerName).transform;
                    }
                    currentPage.PageContainer = pageGO;

                    currentPage.ListContainersPrefabs = new List<GameObject>();
                    currentPage.ListDraggablesPrefabs = new List<GameObject>();
                    currentPage.ListStaticsPrefabs = new List<GameObject>();
                    currentPage.ListCellsPrefabs = new List<GameObject>();
                    currentPage.ListTouchablesPrefabs = new List<GameObject>();
                    currentPage.ListPositionsPrefabs = new List<GameObject>();
                    currentPage.ListButtonsPrefabs = new List<GameObject>();
                    currentPage.ListObjectivesPrefabs = new List<GameObject>();
                    currentPage.ListMatrixCellPrefabs = new List<GameObject>();

                    currentPage.NumPage = currentPageIndex;
                    currentPageIndex++;

                    getContainers(pageDic);
                    getDraggables(pageDic);
                    getStatics(pageDic);
                    getTouchables(pageDic);
                    getPositions(pageDic);
                    getButtons(pageDic);
                    getObjectives(pageDic);
                    getCellElement(pageDic);

                    // Goals are counted before the General elements are added, so the General
                    // entry's positions never count toward finishing a page.
                    currentPage.SuccessGoals = currentPage.ListPositionsPrefabs.Count;

                    // The root is hidden at once; elements built active stay hidden with it until
                    // showNextPage activates the root.
                    currentPage.PageContainer.SetActive(false);
                    addInfoToGeneralPage();

                    listPages.Add(currentPage);
                }

            }
        }

    }

    /// <summary>
    /// Builds the General entry's elements into currentPage and its root, so each page holds a
    /// separate copy of them. pages must contain a General key, and that entry must have numPage,
    /// or the indexers throw.
    /// </summary>
    private void addInfoToGeneralPage()
    {
        Dictionary<object, object> pageDic = (Dictionary<object, object>)pages["General"];

        string numPageStr = (string)pageDic["numPage"];

        getContainers(pageDic);
        getDraggables(pageDic);
        getStatics(pageDic);
        getTouchables(pageDic);
        getPositions(pageDic);
        getButtons(pageDic);
        getObjectives(pageDic);
        getCellElement(pageDic);
    }

    /// <summary>
    /// Turns off every prefab on every page, list by list, while the page roots keep their own
    /// active state. All nine lists must be non-null, which addPagesWithElements ensures for each
    /// page it builds.
    /// </summary>
    protected void deactivateAllElements()
    {
        foreach (Page page in listPages)
        {
            deactivateElementsInList(page.ListContainersPrefabs);
            deactivateElementsInList(page.ListDraggablesPrefabs);
            deactivateElementsInList(page.ListStaticsPrefabs);
            deactivateElementsInList(page.ListCellsPrefabs);
            deactivateElementsInList(page.ListTouchablesPrefabs);
            deactivateElementsInList(page.ListPositionsPrefabs);
            deactivateElementsInList(page.ListButtonsPrefabs);
            deactivateElementsInList(page.ListObjectivesPrefabs);
            deactivateElementsInList(page.ListMatrixCellPrefabs);

        }
    }

    protected void deactivateAllElementsInPage(Page page)
    {
        deactivateElementsInList(page.ListContainersPrefabs);
        deactivateElementsInList(page.ListDraggablesPrefabs);
        deactivateElementsInList(page.ListStaticsPrefabs);
        deactivateElementsInList(page.ListCellsPrefabs);
        deactivateElementsInList(page.ListTouchablesPrefabs);
        deactivateElementsInList(page.ListPositionsPrefabs);
        deactivateElementsInList(page.ListButtonsPrefabs);
        deactivateElementsInList(page.ListObjectivesPrefabs);
        deactivateElementsInList(page.ListMatrixCellPrefabs);

    }

    protected void deactivateElementsInList(List<GameObject> list)
    {
        foreach (GameObject gameObject in list)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Wraps the page's matrix dictionary in a MatrixScript; only pages whose dictionary has a
    /// matrix key get one.
    /// </summary>
    private MatrixScript getNewMatrix(Dictionary<object, object> pageDic)
    {
        Dictionary<object, object> matrixDic = (Dictionary<object, object>)pageDic["matrix"];
        MatrixScript matrix = new MatrixScript(matrixDic);

        return matrix;

    }

    #endregion

    protected virtual void showElements()
    {
        //Tiene que ser implementado en las clases derivadas
    }

    #region load_cards

    public void loadCardArrastre()
    {
    }

    public void loadCardPuzzle()
    {
    }

    public void loadCardToqueOrdenado()
    {
    }

    /// <summary>
    /// Links every touchable to its page's single memory cell and hides it, then copies grid size,
    /// couple count and increment from the root plist. These values are cast straight to int, so
    /// the plist must store them as integers or the cast throws.
    /// </summary>
    public void loadCardMemory()
    {
		foreach (Page page in listPages)
		{
			foreach (GameObject gameObject in page.ListTouchablesPrefabs)
			{
				if(page.ListCellsPrefabs.Count > 0)
				{
					gameObject.GetComponent<TouchableScript>().Touchable.Celda  = page.ListCellsPrefabs[0].GetComponent<CeldaMemoryScript>().ElementCelda;

					gameObject.SetActive(false);
				}
				else
				{
					GarbenorDebug.Log("OJOCUIDAO no hay Celda para asignar al Tocable en");
				}
				
			}
		}

		if (plist.ContainsKey("txtMemColumns"))
		{
			card.NumColumnas = (int)plist["txtMemColumns"];
		}

		if (plist.ContainsKey("txtMemRows"))
		{
			card.NumFilas = (int)plist["txtMemRows"];
		}

		if (plist.ContainsKey("txtMemCouples"))
		{
			card.NumCouples = (int)plist["txtMemCouples"];
		}

		if (plist.ContainsKey("increment"))
		{
			card.Increment = (int)plist["increment"];
		}
    }

    private void loadCardLaberinto()
    {
    }

    private void loadCardSelectPaint()
    {
    }

    /// <summary>
    /// Copies word-search settings from the root plist, with muestraTexto defaulting to true when
    /// absent. NumCells is always recomputed from NumFilas × NumColumnas; if either key is missing,
    /// the card's earlier value for it is used.
    /// </summary>
    private void loadCardWordsearch()
    {
		if (plist.ContainsKey("muestraTexto"))
		{
			card.MuestraTexto = (bool)plist["muestraTexto"];
		}
		else
		{
			card.MuestraTexto = true;
		}
		
		if (plist.ContainsKey("numColumnas"))
		{
			card.NumColumnas = (int)plist["numColumnas"];
		}
		
		if (plist.ContainsKey("numFilas"))
		{
			card.NumFilas = (int)plist["numFilas"];
		}
		
		if (plist.ContainsKey("increment"))
		{
			card.Increment = (int)plist["increment"];
		}
		
		if (plist.ContainsKey("txtWordsToResolve"))
		{
			card.NumWords = (int)plist["txtWordsToResolve"];
		}
		
		card.NumCells = card.NumFilas * card.NumColumnas;
    }
	
	/// <summary>
	/// Stores how many words the hangman game uses; when the key is absent the field keeps its
	/// previous value, 0 on a fresh controller.
	/// </summary>
	private void loadCardAhorcado()
	{
		if (plist.ContainsKey("txtWordsToResolve"))
		{
			wordsToShowAhorcado = (int)plist["txtWordsToResolve"];
		}
	}

    private void loadCardCrucigrama()
    {
        if (plist.ContainsKey("muestraTexto"))
        {
            card.MuestraTexto = (bool)plist["muestraTexto"];
        }
        else
        {
            card.MuestraTexto = true;
        }
    }

    /// <summary>
    /// Reads StaticElements from the root of the card's plist, not from a page, and builds a
    /// StaticPrefab for each, with its result value and result position. It loads the plist file
    /// again rather than using the plist field.
    /// </summary>
    public void loadCardContar()
    {
        GarbenorDebug.Log("loadCardContar");
        string filename = card.FolderLocation + "/" + card.FolderName + ".plist";
        PList plist;
		
		if (UtilitiesViewers.cuadernosInStreamingAssets())
		{
			plist = new PList(filename);
		} else
		{
			plist = new PList(filename);
		}

        if (plist.ContainsKey("StaticElements"))
        {
            List<object> listAux = (List<object>)plist["StaticElements"];

            for (int i = 0; i < listAux.Count; i++)
            {
                Dictionary<object, object> elementPlist = (Dictionary<object, object>)listAux[i];
                ElementStatic element = new ElementStatic();

                if (elementPlist.ContainsKey("imageName"))
                {
                    element.ImageName = (string)elementPlist["imageName"];
                }

				if (elementPlist.ContainsKey("initialX"))
				{
					element.PosInitialX = float.Parse(elementPlist["initialX"].ToString()
						.Replace(",", "."), CultureInfo.InvariantCulture);
                }

				if (elementPlist.ContainsKey("initialY"))
				{
					element.PosInitialY = float.Parse(elementPlist["initialY"].ToString()
						.Replace(",", "."), CultureInfo.InvariantCulture);
                }

                if (elementPlist.ContainsKey("initialZ"))
                {
                    element.PosInitialZ = (int.Parse(elementPlist["initialZ"].ToString())) * -1;
                }

                if (elementPlist.ContainsKey("labelText"))
                {
                    element.Label = (Dictionary<object, object>)elementPlist["labelText"];
                }

                if (elementPlist.ContainsKey("result"))
                {
                    element.Result = int.Parse(elementPlist["result"].ToString());
                }

                if (elementPlist.ContainsKey("resultPosition"))
                {
                    element.ResultPosition = (string)elementPlist["resultPosition"];
                }

                GameObject staticPrefab = Instantiate(Resources.Load("Prefabs/Viewer/StaticPrefab", typeof(GameObject))) as GameObject;

                tk2dSprite spriteStatic = staticPrefab.GetComponent<tk2dSprite>();
                spriteStatic.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(element.ImageName));
                spriteStatic.GetComponent<BoxCollider>().size = new Vector3(spriteStatic.GetBounds().size.x,
                                                spriteStatic.GetBounds().size.y,
                                                spriteStatic.GetBounds().size.z);

                staticPrefab.GetComponent<StaticScript>().Prefab = staticPrefab;
                staticPrefab.GetComponent<StaticScript>().Static = element;
            }
        }
    }

    public void loadCardSeleccionObjetivos()
    {
    }

    public void loadCardPintar()
    {
        
    }
    #endregion

    /// <summary>
    /// Keeps numPagesToSelect randomly chosen pages, destroys the roots of the rest, then renumbers
    /// the survivors 1..Count. Example: 7 pages with a target of 3 means four removals, each at a
    /// fresh random index. With a target at or above the page count nothing is removed, but the
    /// pages are still renumbered.
    /// </summary>
    protected void selectRandomPages(int numPagesToSelect)
    {
        Debug.Log("Seleccionando paginas aleatorias");
        if (numPagesToSelect == 0)
        {
            return;
        }

        // For this folder, when a page number from an earlier round is stored, that page is
        // removed first so the random pick cannot choose it again; a stored 0 skips this step.
        if (card.FolderName.Equals("C00001F05") && GameState.Instance.LastPagePlayedAtInteractivo5 != 0)
        {
            for (int i = 0; i < listPages.Count; i++)
            {
                if (listPages[i].NumPage == GameState.Instance.LastPagePlayedAtInteractivo5)
                {
                    Destroy(listPages[i].PageContainer);
                    listPages.RemoveAt(i);
                    break;
                }
            }
        }

        // Random.Range with int arguments excludes the upper bound, so the index always falls
        // inside a non-empty list.
        int random = UnityEngine.Random.Range(0, listPages.Count);

        if (listPages.Count > numPagesToSelect)
        {

            while (listPages.Count > numPagesToSelect)
            {
                Destroy(listPages[random].PageContainer);
                listPages.RemoveAt(random);
                random = UnityEngine.Random.Range(0, listPages.Count);
            }
        }

        if (card.FolderName.Equals("C00001F05"))
        {
            // Stored before renumbering, so it holds the page's original number, which is what the
            // removal check above compares against next time.
            GameState.Instance.LastPagePlayedAtInteractivo5 = listPages[0].NumPage;
        }

        for (int i = 0; i < listPages.Count; i++)
        {
            listPages[i].NumPage = i +1;
        }
    }

    /// <summary>
    /// Fisher–Yates shuffle: position i swaps with a random position from i to the end. Example
    /// with 3 pages: i = 0 picks from 0–2, i = 1 from 1–2, and i = 2 only from itself. The pages
    /// are then renumbered 1..Count so that checkCompletedCard still finds the last one.
    /// </summary>
    private void randomizePages()
    {
        Page pageSelected = null;

        for (int pageToRandomize = 0; pageToRandomize < listPages.Count; pageToRandomize++)
        {
            pageSelected = listPages[pageToRandomize];
            int random = UnityEngine.Random.Range(pageToRandomize, listPages.Count);
            listPages[pageToRandomize] = listPages[random];
            listPages[random] = pageSelected;
        }

        for (int i = 0; i < listPages.Count; i++)
        {
            listPages[i].NumPage = i + 1;
        }
    }

    /// <summary>
    /// Pauses the game, waits one frame, then starts loading the CardsMenu scene asynchronously.
    /// </summary>
    public IEnumerator goBackWithLoadingScene()
    {
        GameState.Instance.setGamePaused(true);
        yield return 0;
        Application.LoadLevelAsync("CardsMenu");
    }

    #region getter_and_setter

    /// <summary>
    /// Gets the card.
    /// </summary>
    /// <value>The card.</value>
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


    public List<string> getListWordsSopa()
    {
        return listWordsSopa;
    }

    /// <summary>
    /// Returns the live list, not a copy; initPages replaces the list, so callers should fetch it
    /// again after initPages.
    /// </summary>
    public List<Page> getListAvailablePages()
    {
        return listPages;
    }

    public List<GameObject> getListTouchedTouchablesPrefabs()
    {
        return listTouchedTouchablesPrefabs;
    }

    public tk2dSpriteCollectionData getSpriteCollectionData()
    {
        return spriteCollectionData;
    }

    public GameObject getCounterPrefab()
    {
        return counterPrefab;
    }

    public bool SuccessSplashShowing
    {
        get
        {
            return successSplashShowing;
        }

        set
        {
            successSplashShowing = value;
        }
    }

    public bool IsSeleccionArrastreOrdenado()
    {
        return hasOrder;
    }

    public float getCounterInitTime()
	{
		return kCounterInitTime;
	}

	public float getCounterTimeToAddWhenSuccess()
	{
		return kCounterTimeToAddWhenSuccess;
	}

    public Page getCurrentPage()
    {
        return currentPage;
    }

    #endregion


	/// <summary>
	/// Waits one second, then stops the sound on each of the current page's statics, through
	/// whichever of the two static scripts each one carries. currentPage is read after the wait, so
	/// it acts on the page that is current at that moment.
	/// </summary>
	protected IEnumerator stopAllStaticsAudios()
    {
        yield return new WaitForSeconds(1f);
        foreach (GameObject estatico in currentPage.ListStaticsPrefabs)
        {
            if (estatico.GetComponent<StaticScript>() != null)
            {
                estatico.GetComponent<StaticScript>().stopSound();
            }
            if (estatico.GetComponent<FreeStaticPrefabScript>() != null)
            {
                estatico.GetComponent<FreeStaticPrefabScript>().stopSound();
            }
        }
    }
	

	/// <summary>
	/// Starts the fade to CardsMenu on this controller and ends at once, while the fade coroutine
	/// keeps running.
	/// </summary>
	private IEnumerator goToMainView()
	{
		StartCoroutine(fadeController.goToScene("CardsMenu"));
		yield break;
	}

	/// <summary>
	/// Ignores taps once blockBackButton is set or while the button's script reports that it is
	/// blocked. Otherwise it plays the button's scale effect, pauses the game, stops the static
	/// sounds and fades to the menu. The tapped item must carry a ButtonScript.
	/// </summary>
	public void clickBackButton(tk2dUIItem item)
	{
        if (blockBackButton)
        {
            return;
        }

        if (item.GetComponent<ButtonScript>().getBlocked())
        {
            return;
        }

        item.GetComponent<ButtonScript>().effectScale(item.gameObject, true);

        GameState.Instance.setGamePaused(true);

		StartCoroutine (stopAllStaticsAudios ());

        blockBackButton = true;
		StartCoroutine(goToMainView());
	}

	/// <summary>
	/// For two folders the box opens without refreshing its card text, and clickAtPauseButton is
	/// called; every other card gets showInfoBox with title, description and narration.
	/// </summary>
	public void clickPauseButton()
	{
		if (card.FolderName.Equals("C00001F05") || card.FolderName.Equals("C00001F06"))
		{
			showInfoBoxWithoutCardDescriptionAndAudio();
			clickAtPauseButton ();
		} else
		{
			showInfoBox();
		}
	}

	/// <summary>
	/// Empty hook, called only from clickPauseButton for those two folders.
	/// </summary>
	protected virtual void clickAtPauseButton()
	{
		
	}

	public void clickInfoBox()
	{
		hideInfoBox();
	}

    /// <summary>
    /// When ActiveUserLesson is not -1, only the info box object is deactivated and the scene does
    /// not change; otherwise the game is paused and the fade to the menu starts.
    /// </summary>
    public void clickExitoSplash()
    {
		if (GameState.Instance.ActiveUserLesson == -1) // en el modo independiente, si accedemos directamente a la ficha no queremos volver a la ficha de relax
		{
			GameState.Instance.setGamePaused(true);
			StartCoroutine(goToMainView());
		}
		else
		{
			infoBoxPrefab.SetActive(false);
		}
    }

    /// <summary>
    /// Quits the application; in the Unity editor, Application.Quit has no effect.
    /// </summary>
    public void close()
    {
        Application.Quit();
    }

	
	/// <summary>
	/// Strips the extension from the last dot and forces ".ogg". For example, "voz.final.mp3" becomes
	/// "voz.final.ogg". An element with no sound loads no file.
	/// </summary>
	public IEnumerator loadSoundType(Element element, Dictionary<object, object> dict)
	{
        // getSoundForAudioType picks this element's file from dict; a name without a dot, such as
        // "voz", keeps its whole name and becomes "voz.ogg".
        string strAudio = element.getSoundForAudioType(dict);
        Debug.Log("Sound File: " + strAudio);
        int indexOfExtensionPoint = strAudio.LastIndexOf(".");
        Debug.Log("Posicion del punto: " + indexOfExtensionPoint);
        if (indexOfExtensionPoint != -1)
        {
            strAudio = strAudio.Substring(0, indexOfExtensionPoint);
            Debug.Log("Sonido sin extension: " + strAudio);
        }
        GarbenorDebug.Log("loadSoundType..." + strAudio);
        if (strAudio.Length > 0)
        {
            strAudio = strAudio + ".ogg";
            Debug.Log("Sonido con la extension correcta: " + strAudio);
            // The file is read as a file URL under the card's FolderLocation. The loop yields one
            // frame at a time until WWW finishes, then the clip is taken as a 2D clip and played
            // on audioSourceMulti.
            WWW www = new WWW("file://" + card.FolderLocation + "/" + strAudio);
            while (!www.isDone)
            {
                yield return null;
            }
            audioSourceMulti.clip = www.GetAudioClip(false);
            www.Dispose();
            audioSourceMulti.Play();
            GarbenorDebug.Log("reproduce el audio..." + strAudio);
        }

	}

}
