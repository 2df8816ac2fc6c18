/*
 * Drives a song-list scene. It builds one tappable item per lyrics entry. When an item raises the
 * static onSongChanged event, it fills a floating panel with that song's title, lyrics and
 * picture, sizes the panel for that song, and hands the mp3 path to a KaraokePlayerController.
 * While the player's CD mode is on, a finished song loads the next item in creation order, so the
 * list plays like an album. A language switch destroys the items and rebuilds them from English or
 * app-language lyrics, and allowInteractions keeps taps and switch touches out while a build
 * coroutine runs. SongItemController holds each item's data and selection color, and the
 * Background classes load images from a path into tk2d sprites.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System;
using TMPro;

/// <summary>
/// Es el controlador de la escena "Plegarias" que controla varias canciones que se muestran en la parte izquierda de la pantalla.
/// </summary>
public class OracionesSceneController : SceneController
{
    #region constantes
    // Prefijo que se usa para llamar al fichero PNG que tendrá dentro de Resources.
    private const string kSongSpriteNamePrefix = "ImagenParaCancion";
    // Sprite name en cada caso (dependiendo si es App o Ingles).
    private const string kSpriteNameMascota1 = "raton";
    private const string kSpriteNameMascota2 = "buho";

    /// <summary>
    /// These constants hold the extra lyric text for songs whose lyrics are split into two columns.
    /// loadSong passes one of them to resizeFlotante, which writes it into the secondColumn
    /// TextMeshPro, for the file names Cancion2_3_VAL, Cancion2_1_EN, Cancion2_15_ES and
    /// Cancion2_4_EN.
    /// </summary>
    private const string kSecondColumn_Cancion2_3_VAL = "Catacric, catacrac!\n" +
        "Les castanyes, les castanyes.\n" +
        "Catacric, catacrac!\n" +
        "Les castanyes s’han torrat!\n" +
        "\n" +
        "Catacric, catacrac!\n" +
        "Les castanyes, les castanyes\n" +
        "Catacric, catacrac!\n" +
        "De castanyes no en queda cap!\n" +
        "\n" +
        "Catacric, catacrac!\n" +
        "De castanyes no en queda cap!\n" +
        "Catacric, catacrac!\n" +
        "De castanyes no en queda cap!\n" +
        "\n" +
        "Catacric, catacrac!\n" +
        "De castanyes no en queda cap!\n" +
        "Catacric, catacrac!\n" +
        "En Marrameu se les ha menjat!";

    private const string kSecondColumn_Cancion2_1_EN = "Fly round and round\n" +
        "Olly the Owl.\n" +
        "Round and round,\n" +
        "round and round.\n" +
        "Fly round and round,\n" +
        "Olly the Owl!\n" +
        "And sit down!\n" +
        "\n" +
        "Goodbye, goodbye\n" +
        "Olly the Owl!\n" +
        "Goodbye, goodbye.\n" +
        "Goodbye, goodbye,\n" +
        "Olly the Owl!\n" +
        "A big kiss and goodbye!\n" +
        "\n" +
        "Goodbye! Olly! \n" +
        "Goodbye, goodbye!";

    private const string kSecondColumn_Cancion2_15_ES = "Salió de su escondite,\n" +
        "corrió por la alfombra \n" +
        "y miedo tenía \n" +
        "hasta de su sombra. \n" +
        " \n" +
        "Cuando al dar la vuelta, \n" +
        "sintió un gran estruendo, \n" +
        "vio dos ojos grandes \n" +
        "de un gato tremendo. \n" +
        " \n" +
        "Sintió un gran zarpazo \n" +
        "sobre su rabito \n" +
        "y se echo a correr \n" +
        "todo asustadito. \n" +
        " \n" +
        "Y aquí se acaba el cuento \n" +
        "de este ratoncito \n" +
        "que asomaba el morro \n" +
        "por un agujerito.";


    private const string kSecondColumn_Cancion2_4_EN = "Colour red, touch your head!\n" +
        "Colour blue, touch your shoe!\n" +
        "Colour yellow, turn around! \n" +
        "Colour green, sit down!\n" +
        "\n" +
        "And even faster!\n" +
        "\n" +
        "Colour red, touch your head!\n" +
        "Colour blue, touch your shoe!\n" +
        "Colour yellow, turn around!\n" +
        "Colour green, sit down!\n" +
        "\n" +
        "Very good!\n";

    #endregion

    #region Variables

    //Variables de UI
    public tk2dTextMesh lblTitle;
    public tk2dSlicedSprite sprTopBar;
    public tk2dSlicedSprite sprBackgroundPlayer;
    public tk2dSlicedSprite sprBackgroundLyrics;
    public tk2dTextMesh lblLyrics;
    public tk2dTextMesh lblSongTitle;

    // Para los TextMeshPro
    public TextMeshPro lblLyricsPro;
    public TextMeshPro lblSongTitlePro;

    //Referencias
    public KaraokePlayerController audioPlayer;

    /// <summary>
    /// Template cloned once per lyrics entry by setSongItems. Each clone is parented to
    /// containerSongItems and must carry a SongItemController, since setSongItems calls it straight
    /// away.
    /// </summary>
    public GameObject songItemToInstantiate;
    public Transform containerSongItems;
    public GameObject containerFlotante;
    public GameObject containerTopFlotante;
    public GameObject containerAudioplayer;
    public GameObject containerLyrics;

    //Renderers de escena
    public SpriteRenderer sprSong;

    public GameObject mascota1;
    public GameObject mascota2;

    public ButtonAtras btnAtrasController;
    public GameObject languageSwitch;
    public GameObject secondColumn;

    public GameObject closeFlotanteObject;

    //Variebles de clase
    List<SongItemController> listSongControllers = new List<SongItemController>();
    /// <summary>
    /// Item whose song was last loaded into the panel. loadNextSongAndPlay reads its index in
    /// listSongControllers and hideFlotante unselects it. After a language rebuild it can refer to
    /// a destroyed object.
    /// </summary>
    private GameObject songItemCurrentlySelected;

    /// <summary>
    /// Maps each song file name to its lyrics. The key becomes the item's file name, which loadSong
    /// uses to build the mp3 path and to pick the panel layout.
    /// </summary>
    private Dictionary<string, string> dictSongLyrics;

    //Colores locales que se aplican a las barras de los componentes
    private Color kColorSongButtonUnSelected1 = new Color(0.9843137f, 0.827451f, 0.8666667f);
    private Color kColorSongButtonSelected1 = new Color(0.9254902f, 0.5137255f, 0.6392157f);

    /// <summary>
    /// This pair holds the same values as the age-1 pair, so getColorForSongButton returns the same
    /// colors whichever branch it takes.
    /// </summary>
    private Color kColorSongButtonUnSelected2 = new Color(0.9843137f, 0.827451f, 0.8666667f);
    private Color kColorSongButtonSelected2 = new Color(0.9254902f, 0.5137255f, 0.6392157f);

    private bool modeCDOn;

    //Boolean que informa del estado del switch de idioma i evita multiples llamadas del mismo Actions
    private bool englishOn;
    /// <summary>
    /// Starts false, so onSongChangedFromSongItem and onLanguageSwitchTouched ignore events until
    /// the first setSongItems run finishes. changeLanguage sets it false again for each rebuild.
    /// </summary>
    private bool allowInteractions;

    // Informa del modo de las mascotas
    private Vector2 kPositionMascota1ForLanguageApp = new Vector2(-227, 209);
    private Vector2 kPositionMascota1ForLanguageEnglish = new Vector2(0, 118);

    private Vector2 kPositionMascota2ForLanguageApp = new Vector2(-361f, 196);
    private Vector2 kPositionMascota2ForLanguageEnglish = new Vector2(0, 106);

    // Dimensiones del flotante
    Vector2 dimensionsForFlotanteStandard;
    Vector2 dimensionsForFlotanteHigh;

    #endregion

    #region Lifecycle

    private void Start()
    {
        modeCDOn = true;

        // Read from the shared switch before anything is built, so setSongItems and
        // relocateMascota follow the language the switch already shows.
        englishOn = LanguageSwitch.instance.isEnglishSelected();

        base.Start();
        setLocalizedTexts();
        setMascota();
        applyColorScheme();
        // Items appear over several frames. The callback runs only once all of them exist, and
        // only then do song taps and language touches get through.
        StartCoroutine(setSongItems
            (
            (bool finished) =>
            {
                // Desactivo el languageSwitch mientras estoy creando los ítems de la canción porque si no la aplicación puede petar
                LanguageSwitch.instance.setEnabled(false);

                Debug.Log("Hemos terminado de crear los items para las oraciones...");

                allowInteractions = true;

                LanguageSwitch.instance.setEnabled(true);
            }

            ));

        // Records the lyrics panel's size as set in the scene. The high variant keeps that width
        // and sets the height to 720.
        dimensionsForFlotanteStandard = sprBackgroundLyrics.dimensions;
        dimensionsForFlotanteHigh = new Vector2(dimensionsForFlotanteStandard.x, 720f);
    }

    private void Update()
    {
    }

    //Se suscribe el delegado. En OnEnable ya que no varia en el tiempo
    private void OnEnable()
    {
        // Se enchufa el delegado a la función que recibe el evento.
        SongItemController.onSongChanged += onSongChangedFromSongItem;

        // OnEnable runs before Start, so these handlers can fire before any item exists. The
        // song-change and language handlers check allowInteractions to cover that window.
        KaraokePlayerController.onPlayerSongFinished += onPlayerSongFinished;

        LanguageSwitch.onSwitchTouched += onLanguageSwitchTouched;

    }

    /// <summary>
    /// Removes the same three handlers added in OnEnable. Because the events are static, a handler
    /// left attached would still be called after this controller is disabled or destroyed.
    /// </summary>
    private void OnDisable()
    {
        SongItemController.onSongChanged -= onSongChangedFromSongItem;

        KaraokePlayerController.onPlayerSongFinished -= onPlayerSongFinished;

        LanguageSwitch.onSwitchTouched -= onLanguageSwitchTouched;
    }

    #endregion

    #region funcionalidad

    //Localiza los textos
    void setLocalizedTexts()
    {
        this.lblTitle.text = LocalizedMessages.getLocalizedMessageForKey("kOraciones");
    }

    /// <summary>
    /// Activa la mascota 1 o la 2 según el usuario dado al principio.
    /// </summary>
    private void setMascota()
    {
        // Only age 2 swaps to the second mascot. For any other age, both mascots keep the active
        // state the scene gives them.
        if (GameState.Instance.ActiveUserAge == 2)//buho
        {
            mascota1.SetActive(false);
            mascota2.SetActive(true);
        }
    }


    /// <summary>
    /// Lays out the floating lyrics panel for one song. isHighFlotante picks the taller background
    /// and the y positions of containers, lyrics and picture. isSuperWidthFlotante picks the wider
    /// background and the x positions of title, lyrics, close button, second column and picture.
    /// fontSize and interline go to both lyric TextMeshPro labels. For example, Cancion2_15_ES
    /// passes (false, true, 200, 1, true, text), which gives a 1000 by 626 background, lyrics at x
    /// -480 and y 230, the picture at (297, 8), and the second column shown at x -165.
    /// </summary>
    void resizeFlotante(bool isHighFlotante, bool isSuperWidthFlotante, float fontSize, float interline, bool showSecondColumn, string txtSecondColumn)
    {
        // VALORES DEL CONTENEDOR

        float _BG_SPRITE_SLICED_height;
        float _LBL_lyrics_X;

        float _CONTAINER_LYRICS_posY;
        float _CONTAINER_posY;
        float _AUDIOPLAYER_posY;

        float _LBL_lyrics_Y;

        // Column Width
        float FIELD_x;

        float FIELD_title_posX;

        float _CLOSE_flotante_posX;

        // Para que no salga fuera de la pantalla...
        float secondColumn_posX;

        float _SONG_SPRITE_posX;
        float _SONG_SPRITE_posY;

        // Change sizes for isHigFlotante:
        _BG_SPRITE_SLICED_height = isHighFlotante ? 720 : 626;
        _LBL_lyrics_Y = isHighFlotante ? 291 : 230;

        // Orden de como se han ido creando los assets:
        _CONTAINER_LYRICS_posY = isHighFlotante ? 1.4f : -20f;
        _CONTAINER_posY = isHighFlotante ? 319 : 250;
        _AUDIOPLAYER_posY = isHighFlotante ? -320 : -283;

        // Column Width
        FIELD_x = isSuperWidthFlotante ? 1000 : 810;

        FIELD_title_posX = isSuperWidthFlotante ? -480 : -370;
        _LBL_lyrics_X = isSuperWidthFlotante ? -480 : -370;

        _CLOSE_flotante_posX = isSuperWidthFlotante ? 460 : 370.5f;

        // Para que no salga fuera de la pantalla...
        secondColumn_posX = isSuperWidthFlotante ? -165 : -176;

        _SONG_SPRITE_posX = isSuperWidthFlotante ? 297f : 217f;
        _SONG_SPRITE_posY = isHighFlotante ? 36 : 8;

        //Aplicar cambios:
        sprBackgroundLyrics.dimensions = new Vector2(FIELD_x, _BG_SPRITE_SLICED_height);


        // Only one coordinate of each transform changes: y for the containers, x for the title and
        // close button. The other coordinates are read back, so the scene placement is kept.
        containerLyrics.transform.localPosition = new Vector3(containerLyrics.transform.localPosition.x, _CONTAINER_LYRICS_posY, containerLyrics.transform.localPosition.z);

        containerTopFlotante.transform.localPosition = new Vector3(containerTopFlotante.transform.localPosition.x, _CONTAINER_posY, containerTopFlotante.transform.localPosition.z);
        containerAudioplayer.transform.localPosition = new Vector3(containerAudioplayer.transform.localPosition.x, _AUDIOPLAYER_posY, containerAudioplayer.transform.localPosition.z);

        lblSongTitle.transform.localPosition = new Vector3(FIELD_title_posX, lblSongTitle.transform.localPosition.y, lblSongTitle.transform.localPosition.z);
        lblSongTitlePro.transform.localPosition = new Vector3(FIELD_title_posX, lblSongTitlePro.transform.localPosition.y, lblSongTitlePro.transform.localPosition.z);

        closeFlotanteObject.transform.localPosition = new Vector3(_CLOSE_flotante_posX, closeFlotanteObject.transform.localPosition.y, closeFlotanteObject.transform.localPosition.z);

        lblLyrics.transform.localPosition = new Vector3(lblLyrics.transform.localPosition.x, _LBL_lyrics_Y, lblLyrics.transform.localPosition.z);
        lblLyricsPro.transform.localPosition = new Vector3(_LBL_lyrics_X, _LBL_lyrics_Y, lblLyricsPro.transform.localPosition.z);

        // The second column's y follows the lyrics line before its visibility is decided, and its
        // z comes from lblLyricsPro, so both columns share the same depth.
        secondColumn.GetComponent<TextMeshPro>().transform.localPosition = new Vector3(secondColumn.GetComponent<TextMeshPro>().transform.localPosition.x, _LBL_lyrics_Y, lblLyricsPro.transform.localPosition.z);

        lblLyricsPro.lineSpacing = interline;
        secondColumn.GetComponent<TextMeshPro>().lineSpacing = interline;

        lblLyricsPro.fontSize = fontSize;
        secondColumn.GetComponent<TextMeshPro>().fontSize = fontSize;

        // When the column is hidden, its old text and x position stay as they are. They are
        // replaced only the next time a song shows the column.
        if (showSecondColumn)
        {
            this.secondColumn.SetActive(true);
            this.secondColumn.GetComponent<TextMeshPro>().text = txtSecondColumn;
            this.secondColumn.transform.localPosition = new Vector3(secondColumn_posX, lblLyricsPro.transform.localPosition.y, lblLyricsPro.transform.localPosition.z);
        }
        else
        {
            this.secondColumn.SetActive(false);
        }

        sprSong.transform.localPosition = new Vector3(_SONG_SPRITE_posX, _SONG_SPRITE_posY, sprSong.transform.localPosition.z);
    }

    /// <summary>
    /// Se aplica el color azul por defecto.
    /// </summary>
    private void applyColorScheme()
    {
        // colorScheme is not declared in this class, so it is inherited from SceneController. Only
        // the top bar takes it here; song buttons get their colors from getColorForSongButton.
        sprTopBar.color = colorScheme.colorTopBar;
    }

    /// <summary>
    /// Corrutina para ir configurando los item de la lista del lado izquierdo
    /// </summary>
    /// <returns></returns>
    IEnumerator setSongItems(Action<bool> finished)
    {

        // De inicio se cargan los diccionarios de la edad y el idioma del usuario.
        dictSongLyrics = OracionesLyrics.getLyricsDictionaryForCurrentAgeAndLanguage();

        // By default, lyrics and titles match the user's age and current language, and the two
        // branches below replace both with English ones. Titles are paired with lyrics entries by
        // position, so the array needs at least one title per entry.
        string[] arraySongsTitles = OracionesLyrics.getSongTitlesForAgeAndLanguage(GameState.Instance.ActiveUserAge, GameState.Instance.Language);

        if (englishOn)
        {
            dictSongLyrics = OracionesLyrics.getLyricsDictionaryForCurrentAgeAndThisLanguage("EN");
            arraySongsTitles = OracionesLyrics.getSongTitlesForAgeAndLanguage(GameState.Instance.ActiveUserAge, "EN");

            relocateMascota();
        }
        // Si es usuario EN + Búho se pasa directamente a inglés.
        else if (GameState.Instance.ActiveUserLanguaje.Equals("EN") && GameState.Instance.ActiveUserAge == 2)
        {
            // Forcing englishOn here makes the layout, the sprite-name suffix and the mascot
            // placement below follow English too, even though the switch was off.
            englishOn = true;

            dictSongLyrics = OracionesLyrics.getLyricsDictionaryForCurrentAgeAndThisLanguage("EN");

            arraySongsTitles = OracionesLyrics.getSongTitlesForAgeAndLanguage(GameState.Instance.ActiveUserAge, "EN");

            relocateMascota();
        }

        // Starting column x for the app-language layout; age 2 starts further left. In English
        // both coordinates start at 0 instead.
        float posX = -157f;
        if (GameState.Instance.ActiveUserAge == 2)
            posX = -327f;

        float posY = 90f;
        float offsetY = 60f;
        float offsetX = 330f;

        // Si p.ej: usuario Inglés + Búho y se da al switch y rebobinamos para atrás.
        if (englishOn)
        {
            posX = 0;
            posY = 0;
        }

        int counter = 0;
        string songSpriteName = string.Empty;

        foreach (string key in dictSongLyrics.Keys)
        {
            GameObject songItem = Instantiate(songItemToInstantiate);
            songItem.transform.SetParent(containerSongItems);

            // Pictures are numbered from 1 in creation order. For example, for age 2 the third
            // item gets ImagenParaCancion2_3, or ImagenParaCancion2_3_EN in English.
            songSpriteName = kSongSpriteNamePrefix + GameState.Instance.ActiveUserAge.ToString() + "_" + (counter + 1).ToString();

            // Calibrar nombre en inglés para la canción
            if (englishOn)
                songSpriteName += "_EN";

            // The title comes from the array at the same position, the dictionary key becomes the
            // item's file name, and the selected and unselected colors depend on the user's age.
            songItem.GetComponent<SongItemController>().setSongItemWitSpriteName(arraySongsTitles[counter], key, songSpriteName, dictSongLyrics[key], getColorForSongButton(true), getColorForSongButton(false));

            // SongItemController de cada child del container
            listSongControllers.Add(songItem.GetComponent<SongItemController>());

            //Pop up con iTween
            songItem.transform.localScale = Vector3.zero;
            songItem.SetActive(true);
            // Each item starts at scale zero and grows to full size over 0.2 seconds, so the list
            // pops in one item after another.
            iTween.ScaleTo(songItem, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easetype", iTween.EaseType.easeOutSine, "time", .2f));

            // Columns hold eight items. Starting at posY 90 and stepping 60 down, items 0 to 7 sit
            // at y 90 down to -330. Item 8 moves right by 330 and back to y 90, and item 16 does
            // the same again. For age 1 in the app language, item 8 lands at (173, 90). In English
            // the first column starts at y 0, but later columns restart at 90.
            if (counter == 8 || counter == 16)
            {
                posX += offsetX;
                posY = 90f;
            }
            else if (counter > 0)
            {
                posY -= offsetY;
            }

            songItem.transform.localPosition = new Vector3(posX, posY, 0);
            counter++;
            // The 0.02 second pause per item spreads the pop-ins, so 20 items take about 0.4
            // seconds.
            yield return new WaitForSeconds(0.02f);
        }

        // Reached only after the last item is placed, and the bool passed is always true.
        finished(true);
    }

    /// <summary>
    /// Age 1 gets the first pair of colors; every other age gets the second.
    /// </summary>
    private Color getColorForSongButton(bool selected)
    {
        if (GameState.Instance.ActiveUserAge == 1)
        {
            if (selected)
            {
                return kColorSongButtonSelected1;
            }
            else
            {
                return kColorSongButtonUnSelected1;
            }
        }
        else
        {
            if (selected)
            {
                return kColorSongButtonSelected2;
            }
            else
            {
                return kColorSongButtonUnSelected2;
            }
        }
    }

    void showFlotante()
    {
        containerFlotante.SetActive(true);
    }

    void hideFlotante()
    {
        // Se detiene el reproductor y se cierra el player.
        audioPlayer.GetComponent<KaraokePlayerController>().StopPlayer();

        // Turning CD mode off here is what the isCDModeOn check in onPlayerSongFinished reads, so
        // closing the panel stops the chain of songs.
        audioPlayer.GetComponent<KaraokePlayerController>().setCDMode(false);

        containerFlotante.SetActive(false);

        //Tenemos que deseleccionar la canción del splash de lo contrario nunca vuelve a pisar el flotante.
        songItemCurrentlySelected.GetComponent<SongItemController>().unSelectItem();

    }

    /* Este metodo carga los datos del flotante: sprite + lyrics del item selected, despues la resize del flotante y calcula la url del mp3 corespondiente*/
    void loadSong(SongItemController songItemController, bool playOnLoad)
    {


        // Recorded first so that loadNextSongAndPlay and hideFlotante act on this item. The item
        // itself is not selected here; a tap selects it in SongItemController.click before this
        // runs.
        songItemCurrentlySelected = songItemController.gameObject;



        //Siempre es la misma porque las carpetas se llaman todas igual aunque tengan dos canciones iguales (1_1.mp3, 1_2.mp3, etc.) pero está en distintas carpetas.
        string songMp3Path = Path.Combine("Canciones", Path.Combine(GameState.Instance.ActiveUserAge.ToString(), songItemController.getSongFileName()));
        // Picks the layout by song file name. Named songs get their own panel size, font size,
        // line spacing and optional second column. Any other name falls to the default: standard
        // size, font 210, spacing 5 and one column. The mp3 path joins Canciones, the age and this
        // same name with Path.Combine; age 1 with Cancion1_13_ES gives Canciones, 1,
        // Cancion1_13_ES.
        switch (songItemController.getSongFileName())
        {

            //						ESPAÑOL


            case "Cancion1_13_ES":
                resizeFlotante(false, true, 200, 1.0f, false, "");
                break;
            case "Cancion2_14_ES":
                resizeFlotante(false, true, 200, 1.0f, false, "");
                break;
            case "Cancion2_15_ES":
                resizeFlotante(false, true, 200, 1.0f, true, kSecondColumn_Cancion2_15_ES);
                break;
            case "Cancion2_18_ES":
                resizeFlotante(true, false, 210, 5f, false, "");
                break;

            //						INGLES

            case "Cancion1_1_EN":
                resizeFlotante(true, false, 190, 1.0f, false, "");
                break;
            case "Cancion1_2_EN":
                resizeFlotante(true, false, 190, 1.0f, false, "");
                break;
            case "Cancion1_3_EN":
                resizeFlotante(false, true, 185, 1.0f, false, "");
                break;
            case "Cancion1_4_EN":
                resizeFlotante(true, false, 185, 1.0f, false, "");
                break;
            case "Cancion2_1_EN":
                resizeFlotante(false, false, 190, 1.0f, true, kSecondColumn_Cancion2_1_EN);
                break;
            case "Cancion2_2_EN":
                resizeFlotante(true, false, 175, 1f, false, "");
                break;
            case "Cancion2_3_EN":
                resizeFlotante(true, false, 190, 5f, false, "");
                break;
            case "Cancion2_4_EN":
                resizeFlotante(false, true, 190, 5f, true, kSecondColumn_Cancion2_4_EN);
                break;
            case "Cancion2_5_EN":
                resizeFlotante(true, false, 175, -1f, false, "");
                break;

            //						VALENCIA

            case "Cancion1_13_VAL":
                resizeFlotante(true, false, 185, 1.0f, false, "");
                break;
            case "Cancion2_3_VAL":
                resizeFlotante(true, true, 185, 1.0f, true, kSecondColumn_Cancion2_3_VAL);
                break;
            case "Cancion2_11_VAL":
                resizeFlotante(true, false, 200, 1.0f, false, "");
                break;


            case "Cancion2_5_VAL":
                resizeFlotante(true, false, 210, 5f, false, "");
                break;
            case "Cancion1_5_VAL":
                resizeFlotante(true, false, 210, 5f, false, "");
                break;

            case "Cancion2_22_VAL":
                resizeFlotante(false, true, 210, 5f, false, "");
                break;
            default:
                resizeFlotante(false, false, 210, 5f, false, "");
                break;
        }

        // The panel is shown before its text and picture are filled in, but all of this happens in
        // the same frame.
        showFlotante();

        lblLyrics.text = songItemController.getSongLyrics();
        lblLyricsPro.text = songItemController.getSongLyrics();

        lblSongTitle.text = songItemController.getSongTitle();
        lblSongTitlePro.text = songItemController.getSongTitle();

        // The picture is loaded from Resources in the same age folder as the mp3, using the sprite
        // name built in setSongItems.
        sprSong.sprite = Resources.Load<Sprite>(Path.Combine("Canciones", Path.Combine(GameState.Instance.ActiveUserAge.ToString(), songItemController.getSongSpriteName())));

        // Ahhora play() lo llama el delegado de SetSong() con el bool localSong
        StartCoroutine(audioPlayer.GetComponent<KaraokePlayerController>().SetSong(songMp3Path, (bool finished) =>
        {
            // Runs once the player has set the song. It plays only when asked to, then turns CD
            // mode on so that a finished song leads to the next one through onPlayerSongFinished.
            if (playOnLoad)
            {
                audioPlayer.Play();
            }
            audioPlayer.setCDMode(true);
        }));
    }

    /// <summary>
    /// Moves to the item after the current one and plays it, unselecting the current item first.
    /// </summary>
    void loadNextSongAndPlay()
    {
        // The next song is the one after the current item in creation order, or the first one when
        // that item is gone (a language change rebuilt the list).
        int nextSongItemIndex = songItemCurrentlySelected != null ? listSongControllers.IndexOf(songItemCurrentlySelected.GetComponent<SongItemController>()) + 1 : 0;

        if (songItemCurrentlySelected != null)
        {
            songItemCurrentlySelected.GetComponent<SongItemController>().unSelectItem();
        }


        // Past the last item nothing is loaded, so playback stops there. With 12 items, finishing
        // the item at index 11 gives 12, which equals Count, so the method returns.
        if (nextSongItemIndex >= listSongControllers.Count)
        {
            return;
        }

        loadSong(listSongControllers[nextSongItemIndex], true);
    }

    /// <summary>
    /// Moves both mascots to the fixed English or app-language positions, whichever mascot is
    /// active.
    /// </summary>
    void relocateMascota()
    {
        if (englishOn)
        {
            mascota1.transform.localPosition = kPositionMascota1ForLanguageEnglish;

            mascota2.transform.localPosition = kPositionMascota2ForLanguageEnglish;
        }

        else
        {
            mascota1.transform.localPosition = kPositionMascota1ForLanguageApp;

            mascota2.transform.localPosition = kPositionMascota2ForLanguageApp;
        }


    }

    /// <summary>
    /// Rebuilds the song list for the current englishOn value. The old items are destroyed and the
    /// list cleared before the new coroutine adds to it, so listSongControllers holds only the
    /// items of the new build.
    /// </summary>
    void changeLanguage()
    {
        foreach (SongItemController item in listSongControllers)
        {
            GameObject.Destroy(item.gameObject);
        }

        listSongControllers.Clear();

        // Desactivo el languageSwitch box mientras estoy creando los ítems de la canción porque si no la aplicación puede petar
        allowInteractions = false;
        // Interactions and the switch stay blocked until the callback runs after the last new item
        // is created.
        LanguageSwitch.instance.setEnabled(false);

        StartCoroutine(setSongItems
                (
                (bool finished) =>
                {
                    allowInteractions = true;

                    LanguageSwitch.instance.setEnabled(true);
                }

                ));

        //Mueve la posición de la mascota por el idioma:
        relocateMascota();
    }
    #endregion

    #region Delegados

    /// <summary>
    /// Delegate que recibe la selección de un item nuevo en la lista de canciones.
    /// </summary>
    /// <param name="songItemSelected">Song item.</param>
    public void onSongChangedFromSongItem(GameObject songItemSelected)
    {
        if (!allowInteractions)
            return;

        // Loads the tapped item's song and starts playing it at once.
        loadSong(songItemSelected.GetComponent<SongItemController>(), true);
    }

    public void onPlayerSongFinished()
    {
        // Advances only while the player reports CD mode, which loadSong's callback turns on and
        // hideFlotante turns off.
        if (audioPlayer.isCDModeOn())
        {
            Debug.Log("Siguiente cancion...");
            loadNextSongAndPlay();
        }
    }

    public void onLanguageSwitchTouched(bool _englishOn)
    {
        // Touches during a rebuild are ignored, so englishOn keeps the language of the list being
        // built.
        if (!allowInteractions)
        {
            return;
        }

        englishOn = _englishOn;

        //Ahora cambiamos las canciones por el lenguaje seleccionado.
        changeLanguage();


    }

    #endregion

    /// <summary>
    /// Close button handler: plays the button's scale effect, waits 0.3 seconds so the effect can
    /// be seen, then hides the panel.
    /// </summary>
    IEnumerator clickCloseFlotante(tk2dUIItem item)
    {
        item.gameObject.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);

        yield return new WaitForSeconds(0.3f);

        hideFlotante();
    }
}

/// <summary>
/// Componente que se inyecta a cada song item de la lista de canciones para mostrar su estado cada vez que se seleccione. 
/// Se le inyecta la canción que debe reproducir.
/// </summary>
public class SongItemController : MonoBehaviour
{
    //Delegate que se ejecuta cuando se cambia de la canción actual.
    public delegate void delegateSongChanged(GameObject songItem);

    /// <summary>
    /// Static, so a single subscriber list serves every item. click raises it with the tapped
    /// item's GameObject.
    /// </summary>
    public static event delegateSongChanged onSongChanged;

    public SceneController sceneController;
    public tk2dSprite sprBackground;
    public tk2dTextMesh lblSongTitle;

    private string songTitle = string.Empty;
    private string songFileName = string.Empty;
    private string songLyrics = string.Empty;
    private string songSpriteName = string.Empty;

    private Color colorSelected;
    private Color colorUnselected;

    private bool selected;

    void Start()
    {

    }

    /// <summary>
    /// Title and lyrics are stored here. setItem then stores the title again and leaves the sprite
    /// name empty.
    /// </summary>
    public void setSongItem(string _songTitle, string _songFileName, string _songLyrics, Color _colorSelected, Color _colorUnselected)
    {
        songLyrics = _songLyrics;
        songTitle = _songTitle;
        setItem(_songTitle, _songFileName, string.Empty, _colorSelected, _colorUnselected);
    }

    public void setSongItemWitSpriteName(string _songTitle, string _songFileName, string _songSpriteName, string _songLyrics, Color _colorSelected, Color _colorUnselected)
    {
        songLyrics = _songLyrics;

        setItem(_songTitle, _songFileName, _songSpriteName, _colorSelected, _colorUnselected);
    }

    /// <summary>
    /// Sets only title, file name and colors. Lyrics keep their current value and the sprite name
    /// is left empty.
    /// </summary>
    public void setHabitoItem(string _songTitle, string _songFileName, Color _colorSelected, Color _colorUnselected)
    {
        setItem(_songTitle, _songFileName, string.Empty, _colorSelected, _colorUnselected);
    }

    /// <summary>
    /// Changes both the label and the stored title, unlike setItem, which can store a longer title
    /// than the label shows.
    /// </summary>
    public void setSongTitle(string _title)
    {
        songTitle = _title;
        lblSongTitle.text = _title;
    }

    public void setSongLyrics(string _lyrics)
    {
        songLyrics = _lyrics;
    }

    public void setSongFileName(string _songFileName)
    {
        songFileName = _songFileName;
    }

    /// <summary>
    /// Shared setup: shows the title, stores the file name, sprite name and colors, then unselects
    /// so the item starts in its unselected color.
    /// </summary>
    void setItem(string _songTitle, string _songFileName, string _songSpriteName, Color _colorSelected, Color _colorUnselected)
    {
        lblSongTitle.text = _songTitle;
        songTitle = _songTitle;


        // This one shortened title keeps its short text on the label, while the stored title,
        // which loadSong puts in the panel, gets the full wording.
        if (this.songTitle.Equals("De colores se visten..."))
        {
            this.songTitle = "De colores se visten los campos";
        }


        colorSelected = _colorSelected;
        colorUnselected = _colorUnselected;
        songFileName = _songFileName;
        songSpriteName = _songSpriteName;
        unSelectItem();
    }

    public void selectItem()
    {

        sprBackground.color = colorSelected;
        selected = true;
    }

    public void unSelectItem()
    {
        sprBackground.color = colorUnselected;
        selected = false;
    }

    public bool isSelected()
    {
        return selected;
    }

    /////// GETTER Y SETTER
    public string getSongLyrics()
    {
        return songLyrics;
    }
    public string getSongFileName()
    {
        return songFileName;
    }

    public string getSongSpriteName()
    {
        return songSpriteName;
    }

    public string getSongTitle()
    {
        return songTitle;
    }

    /// <summary>
    /// Tap handler. A blocked button does nothing; otherwise the click sound plays. An already
    /// selected item stops there, which is why hideFlotante must unselect the item before it can be
    /// opened again.
    /// </summary>
    IEnumerator click(tk2dUIItem item)
    {
        if (item.gameObject.GetComponent<ButtonUIScript>().getBlocked())
            yield break;

        item.gameObject.GetComponent<ButtonUIScript>().playSoundClick();

        if (selected)
            yield break;

        selectItem();

        // In the Habitos scene the event follows after one frame; in any other scene it waits 0.3
        // seconds first.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Habitos"))
        {
            yield return null;
        }
        else
        {
            yield return new WaitForSeconds(0.3f);
        }


        // Si algún objeto está haciendo caso del delegado onSongChanged...
        if (onSongChanged != null)
        {
            // OracionesSceneController.onSongChangedFromSongItem is subscribed to this event while
            // that controller is enabled.
            onSongChanged(gameObject);
        }



    }
}

/// <summary>
/// Holds an image path and a sprite. updateImage only logs and waits one frame; it neither reads
/// imagePath nor changes ImageSprite.
/// </summary>
public class Background : MonoBehaviour
{
	public string imagePath;
	public tk2dSprite ImageSprite;
	// Use this for initialization
	void Start() {
	
	}
	
	public IEnumerator updateImage()
	{
		UnityEngine.Debug.Log("updateImage, Bckground.cs");
		yield return 0;
	}
}

/// <summary>
/// Menu thumbnail for a background image. createBackgroundItem loads an image into ItemSprite,
/// scaled to a 130 by 130 box, and remembers its path. updateBackgroundImage later loads the full
/// image, found at that path without _menu, into BackgroundImage.
/// </summary>
public class Background_MenuItem : MonoBehaviour
{
	
    public tk2dSprite ItemSprite;
    public string Path;
	public tk2dSprite BackgroundImage;
	private tk2dButton button;
	public ControllerPaintMenu CPMenu;
  	// Use this for initialization
	void Start()
	{
		// Subscribes ButtonPressed to the tk2dButton on the same object, so that component has to
		// be present when Start runs.
		button = GetComponent<tk2dButton>();  
        	button.ButtonPressedEvent += ButtonPressed;
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}

	/// <summary>
	/// Returns the scale that fits the sprite into ContainerSize minus a 10-unit margin. A taller
	/// sprite is scaled only when its height exceeds the container: 100 by 300 in a 130 box gives
	/// 300 / 120 = 2.5, so 0.4. A wider or square sprite is always fitted to the width, even
	/// upward: 260 by 200 gives about 0.46, and 60 by 50 gives 2.
	/// </summary>
	float obtenerFactorEscalado(tk2dSprite sprite, Vector2 ContainerSize)
	{
		float _scaleFactor = 1;
		float offsetoverspaint = 10;
		if(sprite.GetBounds().size.y > sprite.GetBounds().size.x)
		{
			if(sprite.GetBounds().size.y > ContainerSize.y)
			{
				_scaleFactor = sprite.GetBounds().size.y / (ContainerSize.y - offsetoverspaint);
			}
		}
		else//width > height
		{
			_scaleFactor = sprite.GetBounds().size.x / (ContainerSize.x - offsetoverspaint);
		}
		
		_scaleFactor = 1 / _scaleFactor;
		return _scaleFactor;
	}
	/// <summary>
	/// Loads the image at path with WWW and builds a one-sprite tk2d collection from its texture,
	/// with the pivot at the center and a premultiplied-alpha material. It then sets that sprite on
	/// ItemSprite, scaled to the thumbnail box. On a load error it only logs and leaves the sprite
	/// as it was.
	/// </summary>
	public IEnumerator createBackgroundItem(string path)
	{
		Debug.Log("create background :" + path);
		// Stored before the download, so Path is set even when the load fails.
		this.Path = path;
		float scaleWidth = 1;
		float scaleHeight = 1;
		WWW componentFile = new WWW(path);
		yield return componentFile;
		if (componentFile.error != null)
		{
			Debug.Log("URL ERROR*********" + componentFile.error);
		}
		else
		{
			Texture2D newComponentTexture = componentFile.texture;
			// Point filtering keeps pixel edges sharp when the thumbnail is scaled.
			newComponentTexture.filterMode = FilterMode.Point;
			if (newComponentTexture == null)
			{
				Debug.Log("Imagen de background vacia");
			}
		
			//Create the atlas and set the proper default material             
			tk2dSpriteCollectionSize sz2 = tk2dSpriteCollectionSize.ForTk2dCamera();            
			tk2dSpriteCollectionData spriteData = tk2dRuntime.SpriteCollectionGenerator.CreateFromTexture(newComponentTexture, sz2, new Rect(0, 0, newComponentTexture.width, newComponentTexture.height), new Vector2(newComponentTexture.width * 0.5f, newComponentTexture.height * 0.5f));
			spriteData.premultipliedAlpha = true;
			spriteData.material = new Material( Shader.Find("tk2d/PremulVertexColor"));
			ItemSprite.SetSprite (spriteData, 0);
			float scale = obtenerFactorEscalado(ItemSprite, new Vector2(130, 130));
			ItemSprite.scale = new Vector3(scale, scale, 1);
		
		}
		componentFile.Dispose();
		componentFile = null;
		
		// After the WWW is released, Unity is asked to unload assets that nothing references
		// anymore.
		Resources.UnloadUnusedAssets();	
	}

	#region Callbacks for the UI elements
	
	void ButtonPressed(tk2dButton source){
	}
	/// <summary>
	/// Loads the full-size image behind this thumbnail into BackgroundImage, then activates that
	/// object.
	/// </summary>
	IEnumerator updateBackgroundImage()
	{		
		// Removing every _menu from the thumbnail path gives the full image: bg/forest_menu.png
		// becomes bg/forest.png.
		string realPath = Path.Replace ("_menu", string.Empty);
		WWW componentFile = new WWW(realPath);
		yield return componentFile;
		Texture2D newComponentTexture = componentFile.texture;
		newComponentTexture.filterMode = FilterMode.Point;
		if (newComponentTexture == null)
		{
			Debug.Log("Imagen de background vacia");
		}
		
		//Create the atlas and set the proper default material             
		tk2dSpriteCollectionSize sz2 = tk2dSpriteCollectionSize.ForTk2dCamera();            
		tk2dSpriteCollectionData spriteData = tk2dRuntime.SpriteCollectionGenerator.CreateFromTexture(
																	                               newComponentTexture, 
		                                                                                           	sz2, new Rect(0, 0, 
		                                                             newComponentTexture.width, 
		                                                             newComponentTexture.height), 
		                                                 new Vector2(newComponentTexture.width * 0.5f, 
		                                                             newComponentTexture.height * 0.5f));
		spriteData.premultipliedAlpha = true;
		spriteData.material = new Material( Shader.Find("tk2d/PremulVertexColor"));
		BackgroundImage.SetSprite (spriteData, 0);
		componentFile.Dispose();
		float scale = BackgroundImage.GetBounds().size.y;
		
		BackgroundImage.gameObject.SetActive (true);
		
		UnityEngine.Debug.Log("Creando nuevo background: " + Path);
		
	}
	
	#endregion
	
}

/// <summary>
/// Has only empty lifecycle methods and an empty CreateStickerMenuItem, so adding it to an object
/// changes nothing.
/// </summary>
public class BackgroundsScroll : MonoBehaviour
{
	

	void Start()
	{

	}
	
	void Update()
	{
	
	}
	#region private
	void CreateStickerMenuItem(Sticker_MenuItem item, string path)
	{
	
	}
	#endregion
}
