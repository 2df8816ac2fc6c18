/*
 * Runs a memory card round tied to one objective. Start picks the pages and lays out the current
 * page's cards with staggered tweens. It then marks the cards whose ids the page's first objective
 * lists as correct and opens the info box before starting the reverse sequence. ReverseCards
 * reveals the dealt cards while the game is paused. Update drains the reverse timer, flips the
 * cards back, re-enables their colliders, and starts the main counter when the info box is closed.
 * The shuffled randomList built during layout is shared state that both the reveal pass and the
 * flip pass walk in the same order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MemoryObjectiveScript : ViewerController 
{
	/// <summary>
	/// Background object that showBackground textures from the card's ImageBackGround; on scrolling
	/// cards it also gets a BoxCollider.
	/// </summary>
	public GameObject sprBackground;

	#region Vars
	//configurable vars
	const float kTimeToReverse = 2f; // same as animation time
	const int kNumMoves3Stars = 30;
	const int kPagesToShow = 0; // all when it's 0

	/// <summary>
	/// Shared by the show and reverse sounds: each play call swaps its own clip onto this source,
	/// so a later call replaces an earlier one.
	/// </summary>
	public AudioSource audioSourceFlipCards;
	public AudioSource audioSourceCountDown;

	public AudioClip audioClipShowCards;
	public AudioClip audioClioReverseCards;

	/// <summary>
	/// Reverse timer state: while counterToReverseStarted is set, Update subtracts the time elapsed
	/// since lastTime from counter each frame, and it flips the cards back once counter reaches
	/// zero.
	/// </summary>
	float counter;
	float endTime;
	float lastTime;
	bool counterToReverseStarted;

	/// <summary>
	/// Cards of the current page in dealt order; this is the same list object as the page's
	/// ListTouchablesPrefabs, because sortListRandom shuffles in place and returns its argument.
	/// </summary>
	List<GameObject> randomList = new List<GameObject>();

	/// <summary>
	/// Pair count read from the card in Start; DeleteRandomCards trims a page down to this many
	/// cards.
	/// </summary>
	int couples;
	/// <summary>
	/// Sum of every page's SuccessGoals, built by calculateMaxSuccess; calculateStars grades the
	/// move total against it.
	/// </summary>
	int maxSuccessFor3Stars;

	/// <summary>
	/// First objective of the current page; its ListTouchablesIds decide which cards are marked
	/// correct and how many successes the page needs.
	/// </summary>
	public ElementObjective objetivo;
	
	#endregion	
	
	#region Init & FSM
	// Use this for initialization
	void Start () 
	{	
		initCard();
		initPages();
		couples = card.NumCouples;

		// Order matters: the cards are dealt and the countdown is created before
		// calculateMaxSuccess, and the info box opens before ReverseCards starts the reverse timer.
		showBackground();
		showElements();
		initCounter(kCounterInitTime, true, false);
		// Sums the SuccessGoals that showElements has just written for the current page.
		calculateMaxSuccess();
		showInfoBox();
		StartCoroutine(ReverseCards());

    }

	/// <summary>
	/// Waits the given seconds, pauses the flip sound, then opens the info box.
	/// </summary>
	IEnumerator showInfoBoxWithDelay(float time)
	{
		yield return new WaitForSeconds(time);
		audioSourceFlipCards.Pause();
		showInfoBox();
	}

	/// <summary>
	/// Selects the pages, copies listPages into a new list and makes its first entry the visible
	/// current page; an empty selection makes the index lookup throw.
	/// </summary>
	void initPages()
	{
		selectRandomPages(kPagesToShow);

		// el primer obj se extrae de la hoja 0 (hoja principal)
		listPages = new List<Page>(listPages);
		
		currentPage = listPages[0];
		currentPage.Showing = true;
	}
	
	// Update is called once per frame
	public override void Update () 
	{
		// The reverse timer is checked ahead of the pause guard, so it keeps running while
		// showRealImageCards has the game paused; when it expires, the main counter starts only if
		// the info box is not open.
		if(counterToReverseStarted)
		{
			counter -= (Time.time - lastTime);
			lastTime = Time.time;
			if(counter <= 0)
			{
				counterToReverseStarted = false;
				showReverseCards();
				if(!infoBoxPrefab.activeInHierarchy)
					startCounter();
			}   
		}   
		
		// Once the splash is up, nothing else in this frame runs, including base.Update.
		if(successSplashShowing)
			return;
		
		// Game over freezes the counter, silences the countdown and requests the delayed splash,
		// then skips base.Update for this frame.
		if(GameState.Instance.getGameOver())
		{
			pauseCounter();
			stopAudioCountDown();
			showExitoSplashDelayed();
			return;
		}
		
		
		//Juego pausado o timer marcando el tiempo
		if(GameState.Instance.getGamePaused())
			return;

		// With the counter active, the countdown sound plays below 10 and stops at 10 or more;
		// playAudioCountDown starts it only when it is not already playing, so calling it every
		// frame does not restart it.
		if(counterPrefab != null && counterPrefab.GetComponent<CounterScript>().isActiveAndEnabled)
		{
			if(counterPrefab.GetComponent<CounterScript>().getCounter() < 10)
				playAudioCountDown();
			else
				stopAudioCountDown();
		}

		//ENTRAMOS A MANEJAR LOS EVENTOS DE SEGUIR O DE RECOMENZAR  
		base.Update();
	}
	#endregion

	#region Counter
	/// <summary>
	/// Arms the reverse timer that Update drains; counterToReverseStarted stays true until the
	/// counter reaches zero there.
	/// </summary>
	public void initCounterToReverse(float startTime, bool visible)
	{
		int time = (int)startTime;
		
		counter = Time.time + startTime;
		counterToReverseStarted = true;
	}
	#endregion

	#region Cards
	/// <summary>
	/// Pauses the game and shows each card's image in dealt order, 0.12 s apart: with 8 cards the
	/// last one starts after 0.84 s.
	/// </summary>
	void showRealImageCards()
	{
		float step = 0.12f;
		int i = 0;

		GameState.Instance.setGamePaused(true);

		foreach(GameObject obj in randomList)
		{
			StartCoroutine(obj.GetComponent<TouchableScript>().showTouchableImageWithDelay(step * i));
			i++;
		}
	}

	// GENERA EL EVENTO DE DAR VUELTA LAS CARRIES, pasa la animacion o hace los move to
	// espera el delay y pasa un metod mas abajo
	public void showReverseCards()
	{

		// Flips cards back 0.06 s apart and re-enables their colliders; the game unpauses after
		// step times the card count, so 12 cards give 0.72 s, which is when the last flip starts.
		float step = 0.06f;
		int i = 0;

		foreach(GameObject obj in randomList)
		{
			obj.GetComponent<BoxCollider>().enabled = true;
			StartCoroutine(obj.GetComponent<TouchableScript>().showCeldaImageWithDelay(step * i));
			i++;
		}
		playSoundReverseCards(0);
		StartCoroutine(unPauseGame(step*randomList.Count));
	}

	IEnumerator unPauseGame(float delay)
	{
		yield return new WaitForSeconds(delay);
		GameState.Instance.setGamePaused(false);
	}

	/// <summary>
	/// An empty ImageBackGround leaves the background renderer untouched; sorting order -1 keeps it
	/// behind the cards, which showMemoryTouchables sets to 2.
	/// </summary>
	void showBackground()
	{
		if(card.ImageBackGround.Length>0)
		{
			sprBackground.GetComponent<tk2dSprite>().SetSprite(spriteCollectionData,UtilitiesViewers.stringWithoutExtension(card.ImageBackGround));
			sprBackground.GetComponent<tk2dSprite>().GetComponent<MeshRenderer>().enabled = true;
			sprBackground.GetComponent<tk2dSprite>().SortingOrder = -1;
		}

		if(HasScroll)
		{
			// Gives the background a collider for hit tests when the card scrolls.
			sprBackground.AddComponent<BoxCollider>(); 
		}
	}
	#endregion

	/// <summary>
	/// Starts the layout coroutine, marks the correct cards, then sets the page's success goal to
	/// the number of touchable ids the objective lists; the container is hidden first when the page
	/// is not showing and is activated at the end in every case.
	/// </summary>
	protected override void showElements()
	{
		Debug.Log("Recorriendo item pagina: " + currentPage.NumPage + ".ListTouchables.Count: " + currentPage.ListTouchablesPrefabs.Count);

		if(!currentPage.Showing)
			currentPage.PageContainer.SetActive(false);
		
        StartCoroutine(showMemoryTouchables(currentPage));
		showObjective();
		objetivo = currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>().Objective;
		currentPage.SuccessGoals = objetivo.ListTouchablesIds.Count;
		currentPage.PageContainer.SetActive(true);
	}
	
	/// <summary>
	/// Disables the objective's own collider and flags every touchable whose Id appears in the
	/// objective's ListTouchablesIds as CorrectOne; an objective with no ids only logs an error
	/// message.
	/// </summary>
	void showObjective()
	{
		objetivo = currentPage.ListObjectivesPrefabs[0].GetComponent<ObjectiveScript>().Objective;
		currentPage.ListObjectivesPrefabs[0].gameObject.GetComponent<BoxCollider>().enabled = false;
		if(objetivo.ListTouchablesIds.Count > 0)
		{
			foreach(GameObject ele in currentPage.ListTouchablesPrefabs)
			{
				foreach(string id in objetivo.ListTouchablesIds)
				{
					if(ele.GetComponent<TouchableScript>().Touchable.Id.Equals(id))
					{
						ele.GetComponent<TouchableScript>().CorrectOne = true;
					}
				}
			}
		}
		else
		{
			Debug.Log("*** ATENCION!!! HAY UN OBJETIVO SIN TOUCHABLE ASOCIADOS. ESTO ES UN ERROR. ***");
		}
	}

	/// <summary>
	/// Lays the shuffled cards out in a grid of NumColumnas columns, starting at the first card's
	/// cell position. Each card is set up one per frame and moves in from below the screen, with
	/// each tween delayed 0.15 s more than the previous one. A NumColumnas of zero throws on the
	/// integer division, and an empty page throws on the first index.
	/// </summary>
	IEnumerator showMemoryTouchables(Page page) 
	{
		//START POSITION

		int elements  = page.ListTouchablesPrefabs.Count;
		int elementsInRow =  card.NumColumnas;
		Debug.Log("Numero de tocables -> " + currentPage.ListTouchablesPrefabs.Count);
		tk2dSprite sprReference = page.ListTouchablesPrefabs[0].GetComponent<tk2dSprite>();
		float sprReferenceWidth = sprReference.GetUntrimmedBounds().size.x;
		float sprReferenceHeight = sprReference.GetUntrimmedBounds().size.y;
		
		// Cells are 10% larger than the sprite: a 100-unit-wide sprite gives a 110-unit column
		// step.
		float offsetX = sprReferenceWidth * 1.1f;
		float offsetY = sprReferenceHeight * 1.1f;
		
		float width = elementsInRow * offsetX;
		float height = (elements/elementsInRow) * offsetY;
		
		float widthOffset = 1024 - width;
		
		// The grid origin is read before the shuffle below, which reorders this same list in
		// place.
		float posXInitial = page.ListTouchablesPrefabs[0].GetComponent<TouchableScript>().Touchable.Celda.PosInitialX;
		float posYInitial = page.ListTouchablesPrefabs[0].GetComponent<TouchableScript>().Touchable.Celda.PosInitialY;
		
		float posX = posXInitial;
		float posY = posYInitial;
		
		//AUXILIAR VECTOR3 FOR ENTIRE GRID
		Vector3 currentPos = new Vector3(posX, posY , 1);
		
		int i = 0;
		randomList = sortListRandom(page.ListTouchablesPrefabs);
		float delay = .15f;
		foreach(GameObject prefab in randomList)
		{
			yield return 0;
			
			//POSICIONA EN EL BORDE PRIMERO, PARA DESPUES MOVERSE
			prefab.transform.localPosition = new Vector2(512, -800);
			
			prefab.GetComponent<TouchableScript>().MainController = controller;
			
			//TWEENING PARA ACOMODAR A CADA ITEM
			iTween.MoveTo(prefab,iTween.Hash("x", currentPos.x,"y", currentPos.y , "time",.2f, "delay",delay));
			
			delay += .15f;
			
			//FIN TWEENING
			tk2dSprite sprTouchable = prefab.GetComponent<tk2dSprite>();
			sprTouchable.SortingOrder = 2;
			sprTouchable.scale = new Vector2(1,1);
			
			//HACE QUE SE VEA CADA TOUCHABLE
			prefab.gameObject.SetActive(true);
			
			//INCREMENTO I PARA ACOMODAR LA POSICION X-Y
			i++;
			// Wraps to a new row after every NumColumnas cards: with 4 columns, cards 0 to 3 share
			// a row and card 4 starts back at posXInitial, one offsetY lower.
			if(i%elementsInRow == 0 && i>0)
			{	
				posX = posXInitial;
				posY -= offsetY;
			}
			else
			{
				posX += offsetX;
			}
			currentPos = new Vector3(posX, posY, 1); // update current pos
			//AL TERMINAR SE BLOQUEA EL TOUCH
			prefab.GetComponent<TouchableScript>().enabled = false;
		}
	}

	/// <summary>
	/// Adds to the existing total rather than resetting it, so each call counts every page's
	/// SuccessGoals again.
	/// </summary>
	void calculateMaxSuccess()
	{
		foreach(Page page in listPages){
			maxSuccessFor3Stars += page.SuccessGoals;
		}
	}

	/// <summary>
	/// Sums SuccessCounter across pages, or uses the current page when listPages is empty, and
	/// grades only on moves. With a maximum of 6, exactly 6 moves give 3 stars, any other total of
	/// 3 or more gives 2, 1 or 2 moves give 1, and 0 gives 0.
	/// </summary>
	int calculateStars()
	{
		int moves = 0;
		int errors = 0;

		if(listPages.Count > 0)
		{
			foreach(Page page in listPages){
				moves += page.SuccessCounter;
			}
			foreach(Page page in listPages){
				errors += page.Fails;
			}
		}
		else
		{
			moves = currentPage.SuccessCounter;
			errors = currentPage.Fails;
		}

		if(moves == maxSuccessFor3Stars)
		{
			stars = 3;
			return stars;
		}
		else if(moves >= maxSuccessFor3Stars*0.5f)
		{	
			stars = 2;
			return stars;
		}
		else if(moves >= 1)
		{
			stars = 1;
			return stars;
		}
		stars = 0;
		return stars;
	}

	/// <summary>
	/// Removes random cards until the page holds at most couples cards: 10 cards with couples of 4
	/// take six removals, and a page already at or below that size is left alone.
	/// </summary>
	public void DeleteRandomCards(Page page)
	{
		while(page.ListTouchablesPrefabs.Count > couples){
			// Random.Range with ints excludes the maximum, so any element can be the one removed.
			int indexToDelete = Random.Range(0,page.ListTouchablesPrefabs.Count);
			Debug.Log("indexToDelete: " + indexToDelete + ", page.ListTouchables.: " + page.ListTouchablesPrefabs.Count);
			page.ListTouchablesPrefabs.RemoveAt(indexToDelete);
		}

	}

	/// <summary>
	/// In-place Fisher–Yates shuffle: list2 is the same object as list, so the caller's list is
	/// reordered and returned. Each slot i swaps with a random index from i to the last, and it may
	/// swap with itself.
	/// </summary>
	public List<GameObject> sortListRandom(List<GameObject> list)
	{	
		List<GameObject> list2 = list;
		for(var i = 0; i < list2.Count; i++)
		{
			GameObject tmp = list[i];
			var r  = Random.Range(i,list2.Count);
			list2[i] = list2[r];
			list2[r] = tmp;
		}
		return list2;
	}

	public IEnumerator ReverseCards()
	{
		// A zero wait still defers the reveal to the next frame.
		yield return new WaitForSeconds(0); // TIEMPO QUE MUESTRA LAS IMAGENES ANTES DE DARLA VUELTAS
		initCounterToReverse(kTimeToReverse, false); // start timer to reverse after kTimetoReverse seconds
		showRealImageCards();
	}

	#region Overrides

	public void goBack()
	{
		StartCoroutine(goBackWithLoadingScene());
	}

	public bool isCounterToReverseStarted()
	{
		return counterToReverseStarted;
	}

	/// <summary>
	/// Sets successSplashShowing first so that Update stops at its early return from the next frame
	/// on, then loads and runs the splash prefab and stops the static audio.
	/// </summary>
	protected override void showExitoSplash()
	{
		successSplashShowing = true;
		exitoSplashPrefab = (GameObject)Instantiate(Resources.Load("Prefabs/Viewer/ExitoSplashPrefab", typeof(GameObject)));
		StartCoroutine(exitoSplashPrefab.GetComponent<ExitoScript>().showExito());
		StartCoroutine(stopAllStaticsAudios());
	}
	#endregion


	#region Sound
	void playSoundShowCards(float delay)
	{
		audioSourceFlipCards.clip = audioClipShowCards;
		audioSourceFlipCards.PlayDelayed(delay);
	}
	
	void playSoundReverseCards(float delay)
	{
		audioSourceFlipCards.clip = audioClioReverseCards;
		audioSourceFlipCards.PlayDelayed(delay);
	}

	public void playAudioCountDown()
	{
		if(!audioSourceCountDown.isPlaying)
			audioSourceCountDown.Play();
	}
	
	public void stopAudioCountDown()
	{
		if(audioSourceCountDown.isPlaying)
			audioSourceCountDown.Stop();
	}

	/// <summary>
	/// Resumes the counter only when infoShow is set, then closes the box in either case.
	/// </summary>
	public void clickInfoBox(tk2dUIItem item)
	{
		if(infoShow)
			resumeCounter();

		hideInfoBox();
	}
	#endregion	
}
