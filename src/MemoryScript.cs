/*
 * Runs the pairs memory game. Start deals the current page, duplicates a random subset of its
 * cards so each appears twice, and lays the pairs out in a shuffled grid. It then opens the info
 * box after a delay scaled to the pair count. Closing the box while infoShow is false starts
 * ReverseCards, which after one second reveals the cards with the game paused and arms a timer.
 * Update drains that timer, flips the cards back and starts the main counter. The shuffled
 * randomList from the layout is shared by the reveal, flip, lock and unlock passes, and at game
 * over the splash shows stars from calculateStars, which weighs fails against moves.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MemoryScript : GeneralControllerScript {
	
	#region Vars
	//configurable vars
	const float kTimeToReverse = 2f; // same as animation time
	const int kNumMoves3Stars = 30;
	const int kPagesToShow = 0; // all when it's 0

	/// <summary>
	/// Each play method plays whatever clip is already on its source; flip and show sounds use
	/// separate sources here.
	/// </summary>
	public AudioSource audioSourceFlipCards;
	public AudioSource audioSourceCountDown;
	public AudioSource audioSourceShowCards;

	public AudioClip audioClipShowCards;
	public AudioClip audioClioReverseCards;

	/// <summary>
	/// Reverse timer state: while counterToReverseStarted is set, Update subtracts the time since
	/// lastTime from counter each frame and flips the cards back when it reaches zero.
	/// </summary>
	float counter;
	float endTime;
	float lastTime;
	bool counterToReverseStarted;

	/// <summary>
	/// Cards in dealt order; because sortListRandom shuffles in place, this is the page's own
	/// ListTouchablesPrefabs list.
	/// </summary>
	List<GameObject> randomList = new List<GameObject>();

	/// <summary>
	/// Number of distinct cards kept by createParityCards; the page ends up with twice this many.
	/// </summary>
	int couples;
	/// <summary>
	/// Sum of page SuccessGoals from calculateMaxSuccess; calculateStars compares moves against it.
	/// </summary>
	int maxSuccessFor3Stars;

	#endregion	
	
	#region Init & FSM
	// Use this for initialization
	void Start () 
	{	
		initCard();
		initPages();
		couples = card.NumCouples;


		showElements();

		playSoundShowCards(0);
		// showElements has already set each page's SuccessGoals to half its card count: 4 couples
		// give 8 cards and a goal of 4.
		calculateMaxSuccess();
        // With 4 couples, the box opens after 1.6 s.
        StartCoroutine(showInfoBoxWithDelay(0.2f * couples * 2)); // 0.2f es con los moveTo

	}

	IEnumerator showInfoBoxWithDelay(float time)
	{
		yield return new WaitForSeconds(time);
		audioSourceFlipCards.Pause();
		showInfoBox();
	}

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
		// Checked before the pause guard, so the reverse timer keeps counting while the reveal has
		// paused the game.
		if(counterToReverseStarted)
		{
			counter -= (Time.time - lastTime);
			lastTime = Time.time;
			if(counter <= 0)
			{
				UnityEngine.Debug.Log ("showReverseCards");
				counterToReverseStarted = false;
				showReverseCards();
				if(!infoBoxPrefab.activeInHierarchy)
					startCounter();
			}   
		}   
		
		if(successSplashShowing)
			return;
		
		// Calls showExitoSplash directly, which grades the stars at that moment.
		if(GameState.Instance.getGameOver())
		{
			pauseCounter();
			stopAudioCountDown();
			showExitoSplash();
			return;
		}
		
		
		//Juego pausado o timer marcando el tiempo
		if(GameState.Instance.getGamePaused())
			return;

		// Only stops the countdown sound once the counter is at 10 or more; nothing in this Update
		// starts it.
		if(counterPrefab != null && counterPrefab.GetComponent<CounterScript>().isActiveAndEnabled)
		{
			if(counterPrefab.GetComponent<CounterScript>().getCounter() >= 10)
				stopAudioCountDown();
		}
		
		
		//ENTRAMOS A MANEJAR LOS EVENTOS DE SEGUIR O DE RECOMENZAR  
		
		base.Update();
	}
	#endregion

	#region Counter


	
	/// <summary>
	/// Arms the reverse timer that Update drains until counter reaches zero.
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
	/// Pauses the game and reveals each card in dealt order, 0.12 s apart: 8 cards put the last
	/// reveal at 0.84 s.
	/// </summary>
	void showRealImageCards()
	{
		UnityEngine.Debug.Log ("ESTOY EN showRealImageCards");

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
        UnityEngine.Debug.Log("ESTOY EN SHOWREVERSECARDS");

        // Colliders are left alone here; unlockCards is what re-enables them. The game unpauses
        // after 0.06 s times the card count, when the last flip starts.
        float step = 0.06f;
        int i = 0;

        foreach (GameObject obj in randomList)
        {
            StartCoroutine(obj.GetComponent<TouchableScript>().showCeldaImageWithDelay(step * i));
            i++;
        }
        playSoundReverseCards(0);
        StartCoroutine(unPauseGame(step * randomList.Count));
    }

    IEnumerator unPauseGame(float delay)
    {
        yield return new WaitForSeconds(delay);
        GameState.Instance.setGamePaused(false);
    }
	#endregion
	/// <summary>
	/// Sets the background, shows or hides the container according to Showing, doubles the cards,
	/// starts the layout and flips the cards. The layout coroutine runs synchronously up to its
	/// first yield, so randomList and SuccessGoals are already set when showReverseCards and
	/// Start's calculateMaxSuccess read them.
	/// </summary>
	void showElements()
	{
		if(card.ImageBackGround.Length>0)
        {
            sprBackground.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(card.ImageBackGround));
            sprBackground.SortingOrder = 0; // SE LO PUSE EN 0 PARA QUE QUEDARA REGISTRADO LOS PRIMEROS TOQUES 
            sprBackground.GetComponent<MeshRenderer>().enabled = true;
        }

		currentPage.PageContainer.SetActive(currentPage.Showing);

		// Provisional goal: showMemoryTouchables replaces it with half the doubled count before
		// this method returns.
		currentPage.SuccessGoals = currentPage.ListTouchablesPrefabs.Count;
		createParityCards(currentPage);

		//show the touchables
		StartCoroutine(showMemoryTouchables(currentPage));
		
		showReverseCards();
	}

	/// <summary>
	/// Shuffles the page, keeps its first couples cards and appends one instantiated copy of each,
	/// so 10 cards with couples of 4 become the 4 kept plus 4 copies. Each copy gets a new
	/// ElementTouchable carrying the original's image, positions, sound and solution dictionaries
	/// and cell, and its Prefab points at itself. GetRange throws if couples exceeds the page's
	/// card count.
	/// </summary>
	void createParityCards(Page page)
	{
		List<GameObject> aux = new List<GameObject>();
		page.ListTouchablesPrefabs = sortListRandom(page.ListTouchablesPrefabs);
		page.ListTouchablesPrefabs = page.ListTouchablesPrefabs.GetRange(0,couples);
		foreach(GameObject prefab in page.ListTouchablesPrefabs)
		{
			GameObject prefabCopy  = GameObject.Instantiate(prefab);
			ElementTouchable touchableCopy = new ElementTouchable();
			touchableCopy.ImageName = prefab.GetComponent<TouchableScript>().Touchable.ImageName;
			touchableCopy.PosInitialX = prefab.GetComponent<TouchableScript>().Touchable.PosInitialX;
			touchableCopy.PosInitialY = prefab.GetComponent<TouchableScript>().Touchable.PosInitialY;
			touchableCopy.PosInitialZ = prefab.GetComponent<TouchableScript>().Touchable.PosInitialZ;
			touchableCopy.DictSound = prefab.GetComponent<TouchableScript>().Touchable.DictSound;
			touchableCopy.DictSolution =	prefab.GetComponent<TouchableScript>().Touchable.DictSolution;
			touchableCopy.Celda = prefab.GetComponent<TouchableScript>().Touchable.Celda;
			prefabCopy.GetComponent<TouchableScript>().Touchable = touchableCopy;
			prefabCopy.GetComponent<TouchableScript>().Prefab = prefabCopy;
			prefabCopy.GetComponent<TouchableScript>().Card =  card;
			prefabCopy.GetComponent<TouchableScript>().MainController = gameObject;
			aux.Add(prefabCopy);
		}
		// Copies are collected first and appended afterwards, because the list being enumerated
		// cannot be changed inside its own foreach.
		foreach(GameObject prefab in aux)
		{
			page.ListTouchablesPrefabs.Add(prefab);
		}
	}


	IEnumerator showMemoryTouchables(Page page) 
	{
		//START POSITION

		int elements  = page.ListTouchablesPrefabs.Count;
		int elementsInRow =  card.NumColumnas;
		// Goal is the pair count: 8 cards give 4.
		page.SuccessGoals = elements/2;

		tk2dSprite sprReference = page.ListTouchablesPrefabs[0].GetComponent<tk2dSprite>();
		float sprReferenceWidth = sprReference.GetUntrimmedBounds().size.x;
		float sprReferenceHeight = sprReference.GetUntrimmedBounds().size.y;
		
		// Cell step is the sprite size plus the card's Increment: width 100 with Increment 10
		// places columns 110 apart.
		float offsetX = sprReferenceWidth + card.Increment;
		float offsetY = sprReferenceHeight + card.Increment;
		
		float width = elementsInRow * offsetX;
		float height = (elements/elementsInRow) * offsetY;
		
		float widthOffset = 1024 - width;
		
		// The grid origin is read before the shuffle below reorders this same list.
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
			
			prefab.GetComponent<TouchableScript>().MainController = gameObject;
			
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
			// Wraps after every NumColumnas cards: with 4 columns, card 4 starts a new row at
			// posXInitial, one offsetY lower; a NumColumnas of zero throws.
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
			prefab.GetComponent<BoxCollider>().enabled = false; // LOS BLOQUEO Y POSTERIORMENTE LOS DESBLOQUEO

			StartCoroutine(prefab.GetComponent<TouchableScript>().loadSound());//CORRE EN LANZA EL LOADSOUND PARA CUANDO SE TOQUE YA ESTE PREPARADO Y VAYA LIGERO
        }
	}

	/// <summary>
	/// Adds to the existing total without resetting it, so each call counts every page again.
	/// </summary>
	void calculateMaxSuccess()
	{
		foreach(Page page in listPages){
            maxSuccessFor3Stars += page.SuccessGoals;
		}
	}

	/// <summary>
	/// Fails are checked first: no fails give 3 stars, more fails than moves give 1, and fails of
	/// at least half the moves give 2, so 4 moves with 3 fails give 2. Only when fails are at least
	/// 1 but under half the moves does the moves-versus-maximum grading decide, and only that path
	/// stores the result in stars.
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
        if (errors == 0)
		{
			return 3;
		}
        else if (errors > moves)
        {
            return 1;
        }
        else if (errors >= moves * 0.5)
        {
            return 2;
        }
        else if (moves == maxSuccessFor3Stars)
        {
            stars = 3;
            return stars;
        }
        else if (moves >= maxSuccessFor3Stars * 0.5f)
        {
            stars = 2;
            return stars;
        }
        else if (moves >= 1)
        {
            stars = 1;
            return stars;
        }
        stars = 0;
        return stars;
    }

	/// <summary>
	/// Removes random entries until the page holds at most couples cards; Random.Range with ints
	/// never returns the count itself.
	/// </summary>
	public void DeleteRandomCards(Page page)
	{
		while(page.ListTouchablesPrefabs.Count > couples){
			int indexToDelete = Random.Range(0,page.ListTouchablesPrefabs.Count);
			page.ListTouchablesPrefabs.RemoveAt(indexToDelete);
		}

	}

	/// <summary>
	/// In-place Fisher–Yates shuffle: each slot i swaps with a random index from i to the last, and
	/// the caller's list is the one returned.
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

	/// <summary>
	/// Waits one second, arms the reverse timer, then reveals all cards with the game paused.
	/// </summary>
	public IEnumerator ReverseCards()
	{
		yield return new WaitForSeconds(1); // TIEMPO QUE MUESTRA LAS IMAGENES ANTES DE DARLA VUELTAS

		initCounterToReverse(kTimeToReverse, false); // start timer to reverse after kTimetoReverse seconds
		showRealImageCards();
	}

	public void goBack()
	{
		StartCoroutine(goBackWithLoadingScene());
	}

	public bool isCounterToReverseStarted()
	{
		return counterToReverseStarted;
	}

	#region Sound
	void playSoundShowCards(float delay)
	{
		audioSourceShowCards.PlayDelayed(delay);
	}
	
	void playSoundReverseCards(float delay)
	{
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
	/// When infoShow is false, closing the box starts the reveal sequence and re-enables every
	/// card's collider; otherwise it only resumes the counter.
	/// </summary>
	public void clickInfoBox(tk2dUIItem item)
	{
		if(!infoShow)
        {
            StartCoroutine(ReverseCards());
            unlockCards();
        }
		else
        	resumeCounter(); // la funcion resume punta a startcounter, por lo que no debe ser llamada en la funcion de arriba (el que llama) solo en el que es llamado
		


		hideInfoBox();
	}
	#endregion
    /// <summary>
    /// Grades the round when called and passes the stars, with a 1.5 s delay, to the splash
    /// coroutine.
    /// </summary>
    protected override void showExitoSplash()
    {
        StartCoroutine(showExitoSplashWithStarsAndDelay(calculateStars(), 1.5f));
    }

	/// <summary>
	/// Turns the colliders on every dealt card off (lockCards) or on (unlockCards), taking them out
	/// of or back into collider-based hit tests.
	/// </summary>
	private void lockCards()
	{
		foreach(GameObject ele in randomList)
		{
			ele.GetComponent<BoxCollider>().enabled = false;
		}
	}

	private void unlockCards()
	{
		foreach(GameObject ele in randomList)
		{
			ele.GetComponent<BoxCollider>().enabled = true;
		}
	}
}
