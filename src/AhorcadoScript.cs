/*
 * Runs a hangman round on a viewer page. showElements picks a consecutive run of
 * wordsToShowAhorcado objective prefabs into randomList. clickInfoBox starts getNewPalabra, which
 * waits, clears the previous word through resetAhorcado, takes one word from randomList and lays
 * out one cell per character. letterPressed matches the pressed key against every cell with
 * accents ignored and counts matches in aciertos; a key with no match calls failAction, which
 * shows or drops the next "ahorcadoN" part and counts fallos. A finished word either loads the
 * next one or, for the last word or at kMaxFails misses, opens the success splash with stars from
 * calculateStars.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Text;

public class AhorcadoScript : ViewerController
{

	/// <summary>
	/// Only kModeClassic is tested; any other value of modeApp, such as kModeReverse, takes the
	/// reverse branches, where parts are put back at recorded places between words and dropped
	/// toward "horca" on each miss.
	/// </summary>
	private const string kModeClassic = "kModeClassic";
    private const string kModeReverse = "kModeReverse";
    /// <summary>
    /// Number of hanging parts, found by the names "ahorcado1" to "ahorcado7"; when fallos reaches
    /// it the splash opens and calculateStars gives zero stars.
    /// </summary>
    private static int kMaxFails = 7;
    private const int kPagesToShow = 0;

    public AudioSource audioSourceFlipCards;
    public AudioSource audioSourceCountDown;
    public AudioSource aciertoAudio;
    public AudioSource falloAudio;
    public AudioClip audioClipShowCards;
    public AudioClip audioClioReverseCards;

    /// <summary>
    /// Words left for this round; getNewPalabra removes each word it plays, so no word repeats
    /// within the round.
    /// </summary>
    private List<GameObject> randomList = new List<GameObject>();
    /// <summary>
    /// The cell objects of the current word, one per character in order; letterPressed scans them
    /// and resetAhorcado destroys and empties the list.
    /// </summary>
    private List<GameObject> contenedoresPalabras = new List<GameObject>();
    /// <summary>
    /// Keyboard keys; letterPressed dims and disables a key when it is pressed, and resetAhorcado
    /// undoes both for every key.
    /// </summary>
    public List<GameObject> teclado = new List<GameObject>();

    /// <summary>
    /// Reverse mode only: the scene positions of the parts, recorded in part order while
    /// SuccessGoals is 0 and read back by index i - 1 for later words.
    /// </summary>
    public List<Vector3> positions = new List<Vector3>();

    private float counter;
    private float endTime;
    private float lastTime;

    /// <summary>
    /// Misses on the current word, reset for each word; failAction raises it before its lookup, so
    /// it also names the last part shown.
    /// </summary>
    private int fallos;
    /// <summary>
    /// Counts revealed cells, not distinct letters: a key matching two cells adds 2, which is why
    /// completion compares it with solution.Length.
    /// </summary>
    private int aciertos;
    /// <summary>
    /// Localized answer of the current objective; each of its characters gets one cell.
    /// </summary>
    private string solution;

    private string modeApp = kModeClassic;
    /// <summary>
    /// Words laid out so far; it rises after the cells are built, so it is 0 only before the first
    /// word.
    /// </summary>
    private int index;
    private GameObject objetivo;

    /// <summary>
    /// The page's default cell element, which supplies the image name and the start position of
    /// every cell.
    /// </summary>
    private ElementCelda celda;
    private int maxSuccessFor3Stars;

    void Start()
    {

        // No word is built here; getNewPalabra first runs from clickInfoBox.
        initCard();

        initPages();

        showInfoBox();

    }

    // Limpia las variables de la mecanica
    public void resetAhorcado()
    {
        // Restores full opacity and re-enables each key, undoing what letterPressed did, so every
        // letter can be guessed again for the new word.
        foreach (GameObject letra in teclado)
        {
            letra.gameObject.GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            letra.GetComponent<tk2dUIItem>().enabled = true;
        }

        // On the first call objetivo is not yet assigned, because getNewPalabra sets it and raises
        // index only after this reset; from then on the previous word's picture is hidden.
        if (index > 0)
        {
            objetivo.GetComponent<ObjectiveScript>().Prefab.SetActive(false);
        }

        foreach (GameObject palabra in contenedoresPalabras)
        {
            // The row that getNewPalabra made for the old word goes with its cells.
            Destroy(palabra.transform.parent.gameObject);
            DestroyImmediate(palabra);
        }

        // Emptied so letterPressed never scans cells of the old word.
        contenedoresPalabras.Clear();

        // Counters restart per word, so the stars depend only on misses in the word being played
        // when the splash opens.
        fallos = 0;
        aciertos = 0;

        // Loops over parts 1 to kMaxFails, the parts that failAction can show.
        for (int i = 1; i <= kMaxFails; i++)
        {
            // Each part must exist in the scene under exactly this name; the lookup is repeated on
            // every reset.
            GameObject ahorc = GameObject.Find("ahorcado" + i);

            if (modeApp.Equals(kModeClassic))
            {
                // Classic mode hides all parts at zero scale; failAction scales one part back to 1
                // per miss.
                ahorc.transform.localScale = new Vector2(0f, 0f);
            }
            else
            {
                Debug.Log("currentPage.SuccessGoals -> " + currentPage.SuccessGoals);
                // For the first word the parts' starting positions are saved, one entry per part
                // in part order, before failAction has moved any of them.
                if (currentPage.SuccessGoals == 0) 
                {
                    positions.Add(ahorc.transform.position);
                }
                // After a solved word each part jumps back to its saved place at zero scale and
                // grows to full size with a 0.5 s elastic tween, undoing the drops made by
                // failAction.
                if (currentPage.SuccessGoals > 0)
                {

                    GameObject horca = GameObject.Find("horca");
                    ahorc.transform.localScale = new Vector2(0f, 0f);
                    ahorc.transform.position = positions[i - 1];

                    iTween.ScaleTo(ahorc,
                               iTween.Hash("x", 1f,
                                           "y", 1f,
                                           "z", 1f,
                                           "easetype", iTween.EaseType.easeOutElastic,
                                           "time", 0.5f));
                }
            }
        }

    }

    protected override void showElements()
    {
        // Random.Range(int, int) excludes its upper bound. For example, with 10 prefabs and 3
        // words, rangeMax = 8 and the start index is 0 to 7, so GetRange never runs past the list
        // end.
        int rangeMax = currentPage.ListObjectivesPrefabs.Count - wordsToShowAhorcado + 1;
        int indexRandom = UnityEngine.Random.Range(0, rangeMax);             

        // Takes wordsToShowAhorcado consecutive entries, so the round's words are a contiguous
        // block of the page list starting at the random index.
        randomList = currentPage.ListObjectivesPrefabs.GetRange(indexRandom, wordsToShowAhorcado);

        celda = this.currentPage.ElementCellDefault;
    }

    // Muestra la palabra del ahorcado
    public IEnumerator getNewPalabra()
    {
        // The wait comes before the reset, so the finished word and its last revealed letter stay
        // on screen for 1.25 s before the cells are destroyed.
        yield return new WaitForSeconds(1.25f);

        resetAhorcado();

        // The exclusive upper bound combined with minus one means the last remaining word is never
        // chosen. When only one word is left the index is always 0.
        int randomIndexPista = UnityEngine.Random.Range(0, randomList.Count - 1);

        // The word's picture is placed at its objective's initial X and Y, with z fixed at -5, and
        // activated.
        objetivo = randomList[randomIndexPista];
        objetivo.transform.position = new Vector3(objetivo.GetComponent<ObjectiveScript>().Objective.PosInitialX, objetivo.GetComponent<ObjectiveScript>().Objective.PosInitialY, -5.0f);
        objetivo.GetComponent<ObjectiveScript>().Prefab.SetActive(true);

        solution = objetivo.GetComponent<ObjectiveScript>().Objective.getLocalizedSolution();

        // positionX is overwritten with 0 on the first character, so only the Y start from celda
        // is kept.
        float positionX = celda.PosInitialX;
        float positionY = celda.PosInitialY;
        float widthCelda = 0.0f;
        float heightCelda = 0.0f;

        float offsetX = 2;
        float offsetY = 1;

        bool hint = false;

        int row = 0;

        // Empty parent for this word's cells; it is attached to pageGO after the loop and
        // destroyed in resetAhorcado through a cell's parent.
        GameObject rebanyoCeldas = new GameObject();

        float sizeWordPX = 0.0f;

        float posInitialX = 0.0f;

        // One cell per character of solution, spaces and punctuation included, so the word counts
        // as complete only when every character has matched some key.
        for (int i = 0; i < solution.Length; i++)
        {

            GameObject celdaPrefab = Instantiate(Resources.Load("Prefabs/Viewer/CeldaAhorcadoPrefab", typeof(GameObject))) as GameObject;

            tk2dSprite sprUnSelected = celdaPrefab.transform.Find("sprBackgroundUnSelected").GetComponent<tk2dSprite>();
            sprUnSelected.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(celda.ImageName));
            sprUnSelected.SortingOrder = 2;
            // The collider takes the sprite's bounds, so the whole cell image is the touch area.
            celdaPrefab.GetComponent<BoxCollider>().size = new Vector3(sprUnSelected.GetBounds().size.x, sprUnSelected.GetBounds().size.y, sprUnSelected.GetBounds().size.z);

            widthCelda = sprUnSelected.GetBounds().size.x;
            heightCelda = sprUnSelected.GetBounds().size.y;

            // The first cell starts at x 0 and each later cell moves by one cell width, so cells
            // touch; card.Increment only adds to sizeWordPX, which is just logged.
            if (i == 0)
            {
                positionX = 0;
                positionY -= row * (heightCelda + offsetY);
            }
            else
            {
                positionX += widthCelda;
            }

            sizeWordPX = sizeWordPX + widthCelda + card.Increment;

            // Shifts the row left by half its span to center it on the parent's origin: with 5
            // cells of width 40, the x values 0, 40, 80, 120, 160 become -80, -40, 0, 40, 80.
            celdaPrefab.transform.localPosition = new Vector3(positionX - (sprUnSelected.GetBounds().size.x * (solution.Length - 1) * 0.5f), positionY, celda.PosInitialZ);
            // The original character, with case and accents, is stored; letterPressed strips
            // accents only to compare and shows this stored form.
            celdaPrefab.GetComponent<CeldaScript>().letra = Convert.ToString(solution[i]);
            celdaPrefab.GetComponent<CeldaScript>().MainController = celdaPrefab.GetComponent<CeldaScript>().gameObject;
            celdaPrefab.transform.parent = rebanyoCeldas.transform;
            celdaPrefab.SetActive(true);

            contenedoresPalabras.Add(celdaPrefab);

        }

        index++;

        rebanyoCeldas.transform.parent = pageGO.transform;
        // Removed only after use, so randomIndexPista still points at the word just played.
        randomList.RemoveAt(randomIndexPista);

        Debug.Log("sizeWordPX: " + sizeWordPX);

        // The row's local x within pageGO is set to 512, keeping its y and z.
        rebanyoCeldas.transform.localPosition = new Vector3(512, rebanyoCeldas.transform.localPosition.y, rebanyoCeldas.transform.localPosition.z);

    }

    public void letterPressed(tk2dUIItem item)
    {

        // A pressed key is dimmed to half alpha and disabled, so each key counts once per word
        // until resetAhorcado re-enables it.
        item.gameObject.GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
        item.enabled = false;

        // The key's letter is read from its child named "TextMesh".
        string letra = item.gameObject.transform.FindChild("TextMesh").gameObject.GetComponent<tk2dTextMesh>().text;

        bool isCorrect = false;

        foreach (GameObject celdaPrefab in contenedoresPalabras)
        {

            Debug.Log("letras palabra " + celdaPrefab.GetComponent<CeldaScript>().letra);

            // Both sides are uppercased and the cell also loses its accents, so a cell holding "á"
            // becomes "A" and matches key "A"; every matching cell is revealed and counted, and
            // the hit sound plays once per match.
            if (RemoveDiacritics(celdaPrefab.GetComponent<CeldaScript>().letra.ToUpper()).Equals(letra.ToUpper()))
            {

                celdaPrefab.transform.Find("txtLetter").GetComponent<tk2dTextMesh>().text = celdaPrefab.GetComponent<CeldaScript>().letra;
                aciertos++;
                isCorrect = true;
                aciertoAudio.Play();

                Debug.Log("Letra correcta");

            }
        }

        // Only a key that matches no cell at all counts as a miss.
        if (!isCorrect)
        {
            failAction();
        }


        // Reaching kMaxFails opens the splash, and the checks below still run in the same call.
        if (fallos == kMaxFails)
        {

            showExitoSplash();

        }

        // With wordsToShowAhorcado of 3, index is 3 once the third word is laid out, so completing
        // it opens the splash; earlier words add one to SuccessGoals and start the next word,
        // while the last word does not add to it.
        if (index == wordsToShowAhorcado && aciertos == solution.Length)
        {
            showExitoSplash();
        }
        else if (aciertos == solution.Length)
        {
            currentPage.SuccessGoals++;
            StartCoroutine(getNewPalabra());
        }
    }

    private void failAction()
    {
        // Raised before the lookup, so the first miss reveals "ahorcado1" and the seventh
        // "ahorcado7".
        fallos++;

        GameObject ahorc = GameObject.Find("ahorcado" + fallos);

        if (modeApp.Equals(kModeClassic))
        {
            ahorc.transform.localScale = new Vector2(1f, 1f);
        }
        else
        {
            GameObject horca = GameObject.Find("horca");

            // Reverse mode drops the part over 0.5 s to the bottom edge of "horca" (its center y
            // minus half its collider height) plus a random integer offset from -10 to 9, keeping
            // x and z; "horca" needs a BoxCollider.
            iTween.MoveTo(ahorc, iTween.Hash("x", ahorc.transform.position.x
                                          , "y", horca.transform.position.y - horca.GetComponent<BoxCollider>().bounds.size.y * 0.5 + UnityEngine.Random.Range(-10, 10)
                                          , "z", ahorc.transform.position.z
                                          , "time", 0.5f
                                          , "easeType", iTween.EaseType.easeInSine));
        }

        falloAudio.Play();

        Debug.Log("Letra equivocada");
    }

    public override void Update()
    {

        // Order matters: an open splash stops all work, game over stops the counter and countdown
        // sound and opens the splash, and a pause skips the countdown check and base.Update.
        if (this.SuccessSplashShowing)
        {
            return;
        }

        if (GameState.Instance.getGameOver())
        {
            pauseCounter();
            stopAudioCountDown();
            showExitoSplash();
            return;
        }

        if (GameState.Instance.getGamePaused())
        {
            return;
        }

        if (counterPrefab != null)
        {
            if (counterPrefab.GetComponent<CounterScript>().isActiveAndEnabled)
            {

                // The countdown sound is kept playing while the counter is under 10 and stopped
                // otherwise; both helpers check isPlaying, so calling them every frame neither
                // restarts nor re-stops the clip.
                if (counterPrefab.GetComponent<CounterScript>().getCounter() < 10.0f)
                {
                    playAudioCountDown();
                }
                else
                {
                    stopAudioCountDown();
                }

            }
        }

        // base.Update runs only when no splash is showing and the game is neither over nor paused.
        base.Update();            

    }

    IEnumerator unPauseGame(float delay)
    {
        yield return new WaitForSeconds(delay);

        GameState.Instance.setGamePaused(false);
    }

    private int calculateStars()
    {
        // Uses the current word's misses only: 7 give 0 stars, 5 or 6 give 2, and 0 to 4 give 3;
        // the result is also stored in stars.
        if (fallos == kMaxFails)
        {
            stars = 0;
            return stars;
        }
        else
        {
            if (fallos >= 5)
            {
                stars = 2;
                return stars;
            }
            else
            {
                stars = 3;
                return stars;
            }
        }
    }

    protected override void showExitoSplash()
    {
       // Stars are computed at call time; the base coroutine shows the splash after 1.5 s.
       StartCoroutine(showExitoSplashWithStarsAndDelay(this.calculateStars(),
                                                       1.5f));
    }

    void playSoundShowCards(float delay)
    {

        // Both flip sounds share audioSourceFlipCards, so the clip is set again before each
        // delayed play.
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
        if (!audioSourceCountDown.isPlaying)
        {
            audioSourceCountDown.Play();
        }
    }

    public void stopAudioCountDown()
    {
        if (audioSourceCountDown.isPlaying)
        {
            audioSourceCountDown.Stop();
        }
    }

    public void clickInfoBox(tk2dUIItem item)
    {

        // When infoShow is false, dismissing the box starts the next word; otherwise it resumes
        // the counter; the box is hidden in both cases.
        if (!infoShow)
        {
            StartCoroutine(getNewPalabra());
        }
        else
        {
            resumeCounter();
        }

        hideInfoBox();

    }

    private static string RemoveDiacritics(string text)
    {

        // FormD splits a letter such as "É" into "E" plus a combining mark, every nonspacing mark
        // is dropped, and FormC recomposes; "ñ" also becomes "n", so the "N" key reveals it.
        var normalizedString = text.Normalize(NormalizationForm.FormD);
        var stringBuilder = new System.Text.StringBuilder();

        foreach (char c in normalizedString)
        {
            var unicodeCategory = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
            if (unicodeCategory != System.Globalization.UnicodeCategory.NonSpacingMark)
            {
                stringBuilder.Append(c);
            }
        }

        return stringBuilder.ToString().Normalize(NormalizationForm.FormC);

    }

}
