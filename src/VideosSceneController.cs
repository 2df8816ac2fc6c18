/*
 * Builds a grid of video cards for the active user's age level (1 or 2) and a language, either for
 * the regular videos scene or for the "VideoCuentos" scene, and lets the user toggle a delete mode
 * over the cards. Start checks the scene name, which sets the atVideoCuentosScene flag, then
 * colours the bars, sets the labels, picks a language and starts a coroutine that creates the
 * cards. That coroutine asks a set of getters, keyed on age, language and the flag, for parallel
 * arrays of title keys, cover sprites, file names, streaming URLs and download URLs, then creates
 * one card per title. Every getter reads the flag, so setupVideoCuentosScene has to run before any
 * cards are built. A language switch event destroys every card, rebuilds the cards for the new
 * language and turns delete mode off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class VideosSceneController : SceneController
{
    /// <summary>
    /// Prefab cloned once per card; each clone is parented under scrollContainer and placed on a
    /// three-column grid.
    /// </summary>
    public GameObject videoItemToInstantiate;
    public Transform scrollContainer;
    /// <summary>
    /// Handed unchanged to every card through its videoItemInfo, so all cards share this one player
    /// object.
    /// </summary>
    public GameObject videoPlayer;
    public tk2dSlicedSprite sprTopBar;
    public tk2dSlicedSprite sprBottomBar;
    public tk2dTextMesh lblTitle;
    /// <summary>
    /// lblBorrar and lblCancelar are shown one at a time: updateBorrarStatus shows Cancelar while
    /// delete mode is on and Borrar while it is off.
    /// </summary>
    public tk2dTextMesh lblBorrar;
    public tk2dTextMesh lblCancelar;
    /// <summary>
    /// Activated only in the cuentos scene, where an English switch exists; its LanguageSwitch
    /// events reach onLanguageSwitchTouched.
    /// </summary>
    public GameObject containerLanguageSelector;
    public GameObject containerInfo;
    public tk2dTextMesh lblInfo;
    public GameObject btnInfo;
    public ButtonAtras btnAtrasController;
    /// <summary>
    /// Shown only in the cuentos scene; for an age-2 user it gets a different sprite and is moved
    /// to a new height.
    /// </summary>
    public tk2dSprite sprMascota;
    public tk2dSprite sprBorrar;

    private const string kSpriteNameMascota1 = "videocontes_1a";
    /// <summary>
    /// Sprite given to the mascot when the active user's age is 2.
    /// </summary>
    private const string kSpriteNameMascota2 = "videocontes_2a";
    /// <summary>
    /// Sprite names for the delete button while idle and while active; updateBorrarStatus picks one
    /// each time it toggles.
    /// </summary>
    private string kBorrarSpriteName = "borrar";
    private string kBorrarActivoSpriteName = "borrar_activo";

    /// <summary>
    /// True while delete mode is on; only updateBorrarStatus changes it, by flipping it.
    /// </summary>
    private bool borrarActivado;
    /// <summary>
    /// Working arrays filled at the start of each createVideoItemsForLanguage run; entries at the
    /// same index describe the same card.
    /// </summary>
    private string[] arrayVideoTitles;
    private string[] arraySpriteNames;
    private string[] arrayVideoFileNames;
    private string[] arrayVideoURLsForStreaming;
    private string[] arrayVideoURLsForDownload;
    /// <summary>
    /// Set only by setupVideoCuentosScene; every getter below and the layout and audio choices
    /// branch on it.
    /// </summary>
    private bool atVideoCuentosScene;
    /// <summary>
    /// Cards currently on screen, in creation order; changeLanguage destroys and clears them,
    /// setVideoItemsStatus walks them.
    /// </summary>
    List<GameObject> listVideoItems = new List<GameObject>();

    // VIDEOS RAMON A TU LADO
    string[] arrayVideoTitlesLevel1 = {"kVideoTitle1_1", "kVideoTitle1_2", "kVideoTitle1_3", "kVideoTitle1_4", "kVideoTitle1_5", "kVideoTitle1_6"};
    /// <summary>
    /// Level-1 regular video tables hold six entries each, one per card; the Spanish cover set
    /// differs from the other only in its first sprite.
    /// </summary>
    string[] arraySpriteNamesLevel1_ES = {"1_1_ES", "1_2", "1_3", "1_4", "1_5", "1_6"};
    string[] arraySpriteNamesLevel1_VAL = {"1_1", "1_2", "1_3", "1_4", "1_5", "1_6"};
    /// <summary>
    /// Base file names with no language; createVideoItemsForLanguage appends the language suffix.
    /// </summary>
    string[] arrayVideoFileNamesLevel1 = {"MimosVideo1_1", "MimosVideo1_2", "MimosVideo1_3", "MimosVideo1_4", "MimosVideo1_5", "MimosVideo1_6"};
    /// <summary>
    /// Streaming (.mp4) addresses for level-1 regular videos in Spanish; the _VA tables serve both
    /// "VAL" and "CAT".
    /// </summary>
    string[] arrayVideoURLsForStreamingLevel1_ES = {
        "https://videos.example/uploads/resources/s226/1160674/video.mp4",
        "https://videos.example/uploads/resources/s226/1160675/video.mp4",
        "https://videos.example/uploads/resources/s226/1160676/video.mp4",
        "https://videos.example/uploads/resources/s226/1160677/video.mp4",
        "https://videos.example/uploads/resources/s226/1160678/video.mp4",
        "https://videos.example/uploads/resources/s226/1160679/video.mp4"};
    string[] arrayVideoURLsForStreamingLevel1_VA = {
        "https://videos.example/uploads/resources/s226/1160740/video.mp4",
        "https://videos.example/uploads/resources/s226/1160741/video.mp4",
        "https://videos.example/uploads/resources/s226/1160742/video.mp4",
        "https://videos.example/uploads/resources/s226/1160743/video.mp4",
        "https://videos.example/uploads/resources/s226/1160744/video.mp4",
        "https://videos.example/uploads/resources/s226/1160745/video.mp4"
    };

    // VIDEOS CUENTOS
    string[] arrayVideoCuentosTitlesLevel1    = {"kVideoCuentoTitle1_1", "kVideoCuentoTitle1_3", "kVideoCuentoTitle1_2"};
    /// <summary>
    /// Cuentos covers are the same for every language, so there is a single sprite table per level.
    /// </summary>
    string[] arrayVideoCuentosSpriteNamesLevel1 = {"1_1", "1_3", "1_2"};
    string[] arrayVideoCuentosFileNamesLevel1   = {"CuentosVideo1_1", "CuentosVideo1_2", "CuentosVideo1_3"};
    string[] arrayVideoCuentosURLsForStreamingLevel1_ES = {
        "https://videos.example/uploads/resources/s226/1161231/video.mp4",
        "https://videos.example/uploads/resources/s226/1161233/video.mp4",
        "https://videos.example/uploads/resources/s226/1161232/video.mp4"
    };

    string[] arrayVideoCuentosURLsForStreamingLevel1_VA = {
        "https://videos.example/uploads/resources/s227/1165481/video.mp4",
        "https://videos.example/uploads/resources/s227/1165483/video.mp4",
        "https://videos.example/uploads/resources/s227/1165485/video.mp4"
    };

    /// <summary>
    /// English tables exist only for cuentos; for regular videos the getters return null when asked
    /// for "EN".
    /// </summary>
    string[] arrayVideoCuentosURLsForStreamingLevel1_EN = {
        "https://videos.example/uploads/resources/s227/1168601/video.mp4",
        "https://videos.example/uploads/resources/s227/1168602/video.mp4",
        "https://videos.example/uploads/resources/s227/1168600/video.mp4",
    };

    // VIDEOS RAMON JUEGOS
    string[] arrayVideoTitlesLevel2 = {"kVideoTitle2_1", "kVideoTitle2_2", "kVideoTitle2_3", "kVideoTitle2_4", "kVideoTitle2_5", "kVideoTitle2_6"};
    /// <summary>
    /// Level-2 regular covers have a Spanish set and a second set whose names end in _CAT; any
    /// language other than "ES" gets the second set.
    /// </summary>
    string[] arraySpriteNamesLevel2_ES = {"2_1_ES", "2_2_ES", "2_3_ES", "2_4_ES", "2_5_ES", "2_6_ES"};
    string[] arraySpriteNamesLevel2_VAL = {"2_1_CAT", "2_2_CAT", "2_3_CAT", "2_4_CAT", "2_5_CAT", "2_6_CAT"};
    /// <summary>
    /// Level-2 regular videos also have six cards, so they fill two rows of three.
    /// </summary>
    string[] arrayVideoFileNamesLevel2 = {"MimosVideo2_1", "MimosVideo2_2", "MimosVideo2_3", "MimosVideo2_4", "MimosVideo2_5", "MimosVideo2_6"};
    string[] arrayVideoURLsForStreamingLevel2_ES =
    {
        "https://videos.example/uploads/resources/s226/1160709/video.mp4",
        "https://videos.example/uploads/resources/s226/1160710/video.mp4",
        "https://videos.example/uploads/resources/s226/1160711/video.mp4",
        "https://videos.example/uploads/resources/s226/1160712/video.mp4",
        "https://videos.example/uploads/resources/s226/1160713/video.mp4",
        "https://videos.example/uploads/resources/s226/1160714/video.mp4"
    };

    string[] arrayVideoURLsForStreamingLevel2_VA = {
        "https://videos.example/uploads/resources/s226/1160775/video.mp4",
        "https://videos.example/uploads/resources/s226/1160776/video.mp4",
        "https://videos.example/uploads/resources/s226/1160777/video.mp4",
        "https://videos.example/uploads/resources/s226/1160778/video.mp4",
        "https://videos.example/uploads/resources/s226/1160779/video.mp4",
        "https://videos.example/uploads/resources/s226/1160780/video.mp4"};

    /// <summary>
    /// Level-2 cuentos tables, three cards each, index-aligned like the level-1 ones.
    /// </summary>
    string[] arrayVideoCuentosTitlesLevel2    = {"kVideoCuentoTitle2_1", "kVideoCuentoTitle2_2", "kVideoCuentoTitle2_3"};
    string[] arrayVideoCuentosSpriteNamesLevel2 = {"2_1", "2_3", "2_2"};
    string[] arrayVideoCuentosFileNamesLevel2   = {"CuentosVideo2_1", "CuentosVideo2_2", "CuentosVideo2_3"};
    string[] arrayVideoCuentosURLsForStreamingLevel2_ES = {
        "https://videos.example/uploads/resources/s226/1161237/video.mp4",
        "https://videos.example/uploads/resources/s226/1161238/video.mp4",
        "https://videos.example/uploads/resources/s226/1161239/video.mp4"
    };

    string[] arrayVideoCuentosURLsForStreamingLevel2_VA = {
        "https://videos.example/uploads/resources/s227/1165489/video.mp4",
        "https://videos.example/uploads/resources/s227/1165487/video.mp4",
        "https://videos.example/uploads/resources/s227/1165492/video.mp4"
    };

    string[] arrayVideoCuentosURLsForStreamingLevel2_EN = {
        "https://videos.example/uploads/resources/s227/1168640/video.mp4",
        "https://videos.example/uploads/resources/s227/1168641/video.mp4",
        "https://videos.example/uploads/resources/s227/1168639/video.mp4"
    };

    // VIDEOS DESCARGA
    string[] arrayVideoURLsForDownloadLevel1_ES = {
        "https://videos.example/uploads/resources/s226/1160680/video.ogv",
        "https://videos.example/uploads/resources/s226/1160681/video.ogv",
        "https://videos.example/uploads/resources/s226/1160682/video.ogv",
        "https://videos.example/uploads/resources/s226/1160683/video.ogv",
        "https://videos.example/uploads/resources/s226/1160684/video.ogv",
        "https://videos.example/uploads/resources/s226/1160685/video.ogv"};

    string[] arrayVideoURLsForDownloadLevel1_VA = {
        "https://videos.example/uploads/resources/s226/1160746/video.ogv",
        "https://videos.example/uploads/resources/s226/1160747/video.ogv",
        "https://videos.example/uploads/resources/s226/1160748/video.ogv",
        "https://videos.example/uploads/resources/s226/1160749/video.ogv",
        "https://videos.example/uploads/resources/s226/1160750/video.ogv",
        "https://videos.example/uploads/resources/s226/1160751/video.ogv"
                                                              };

    string[] arrayVideoURLsForDownloadLevel2_ES = {
        "https://videos.example/uploads/resources/s226/1160715/video.ogv",
        "https://videos.example/uploads/resources/s226/1160716/video.ogv",
        "https://videos.example/uploads/resources/s226/1160717/video.ogv",
        "https://videos.example/uploads/resources/s226/1160718/video.ogv",
        "https://videos.example/uploads/resources/s226/1160719/video.ogv",
        "https://videos.example/uploads/resources/s226/1160720/video.ogv"
    };

    string[] arrayVideoURLsForDownloadLevel2_VA = {
        "https://videos.example/uploads/resources/s226/1160781/video.ogv",
        "https://videos.example/uploads/resources/s226/1160782/video.ogv",
        "https://videos.example/uploads/resources/s226/1160783/video.ogv",
        "https://videos.example/uploads/resources/s226/1160784/video.ogv",
        "https://videos.example/uploads/resources/s226/1160785/video.ogv",
        "https://videos.example/uploads/resources/s226/1160786/video.ogv"
    };

    /// <summary>
    /// Cuentos download tables, three entries each, in the same order as the matching streaming
    /// tables.
    /// </summary>
    string[] arrayVideoCuentosURLsForDownloadLevel1_ES = {
        "https://videos.example/uploads/resources/s226/1161234/video.ogv",
        "https://videos.example/uploads/resources/s226/1161236/video.ogv",
        "https://videos.example/uploads/resources/s226/1161235/video.ogv"
    };

    string[] arrayVideoCuentosURLsForDownloadLevel1_VA = {
        "https://videos.example/uploads/resources/s227/1165482/video.ogv",
        "https://videos.example/uploads/resources/s227/1165484/video.ogv",
        "https://videos.example/uploads/resources/s227/1165486/video.ogv"
    };

    string[] arrayVideoCuentosURLsForDownloadLevel1_EN = {
        "https://videos.example/uploads/resources/s227/1168855/video.ogv", // 1_1
        "https://videos.example/uploads/resources/s227/1169344/video.ogv", // 1_3
        "https://videos.example/uploads/resources/s227/1168856/video.ogv"  // 1_2
    };

    string[] arrayVideoCuentosURLsForDownloadLevel2_ES = {
        "https://videos.example/uploads/resources/s226/1161240/video.ogv",
        "https://videos.example/uploads/resources/s226/1161241/video.ogv",
        "https://videos.example/uploads/resources/s226/1161242/video.ogv"
    };

    string[] arrayVideoCuentosURLsForDownloadLevel2_VA = {
        "https://videos.example/uploads/resources/s227/1165490/video.ogv",
        "https://videos.example/uploads/resources/s227/1165488/video.ogv",
        "https://videos.example/uploads/resources/s227/1165491/video.ogv"};

    string[] arrayVideoCuentosURLsForDownloadLevel2_EN = {
        "https://videos.example/uploads/resources/s227/1168860/video.ogv", // 2_1
        "https://videos.example/uploads/resources/s227/1168862/video.ogv", // 2_3
        "https://videos.example/uploads/resources/s227/1168861/video.ogv" // 2_2
    };

    /// <summary>
    /// Unity entry point: sets up the scene mode and the static texts, then starts building the
    /// cards.
    /// </summary>
    void Start()
    {
        // Runs the SceneController setup first; applyColorScheme below reads colorScheme, which
        // this class does not declare.
        base.Start();

        // Must run before setLocalizedTexts and card creation, since both read the
        // atVideoCuentosScene flag this sets.
        if (SceneManager.GetActiveScene().name.Equals("VideoCuentos"))
        {
            setupVideoCuentosScene();
        }

        this.applyColorScheme();
        this.setLocalizedTexts();

        // Crear videoItem's en función del lenguaje seleccionado
        string selectedLanguage = string.Empty;
        // Uses the user's own language when one is stored and falls back to the global language
        // when it is empty.
        if (!GameState.Instance.ActiveUserLanguaje.Equals(string.Empty))
        {
            selectedLanguage = GameState.Instance.ActiveUserLanguaje;
        }
        else
        {
            selectedLanguage = GameState.Instance.Language;
        }

        // Outside the cuentos scene the global language always wins. Example: user language "EN"
        // and global "ES" in the regular scene gives "ES", so the regular getters are never asked
        // for English here.
        if (atVideoCuentosScene == false)
        {
            selectedLanguage = GameState.Instance.Language;
        }

        Debug.Log("Lenguage: " + selectedLanguage);
        // Crear los video items
        StartCoroutine(createVideoItemsForLanguage(selectedLanguage));
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so a disabled controller no longer rebuilds
        // cards on switch events.
        LanguageSwitch.onSwitchTouched += onLanguageSwitchTouched;
    }

    void OnDisable()
    {
        LanguageSwitch.onSwitchTouched -= onLanguageSwitchTouched;
    }

    /// <summary>
    /// Turns on cuentos mode. The mascot keeps its scene sprite unless the user's age is 2.
    /// </summary>
    void setupVideoCuentosScene()
    {
        atVideoCuentosScene = true;
        containerLanguageSelector.SetActive(true);
        sprMascota.gameObject.SetActive(true);
        // Set mascota
        if (GameState.Instance.ActiveUserAge == 2)
        {
            sprMascota.SetSprite(kSpriteNameMascota2);
            // Keeps the mascot's x and z and only moves it to a height of 108 for the second
            // sprite.
            sprMascota.transform.localPosition = new Vector3(sprMascota.transform.localPosition.x, 108f, sprMascota.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Fills the labels for the current mode; in the cuentos scene lblInfo is left as it is and
    /// only the title key changes.
    /// </summary>
    void setLocalizedTexts()
    {
        if (atVideoCuentosScene)
        {
            lblTitle.text = LocalizedMessages.getLocalizedMessageForKey("kVideoCuentos");
        }
        else
        {
            lblTitle.text = LocalizedMessages.getLocalizedMessageForKey("kVideos");
            lblInfo.text = LocalizedMessages.getLocalizedMessageForKey("kVideosInfo");
        }
        // The delete and cancel labels are set in both modes, because the delete toggle works in
        // both.
        lblBorrar.text = LocalizedMessages.getLocalizedMessageForKey("kBorrarVideos");
        lblCancelar.text = LocalizedMessages.getLocalizedMessageForKey("kCancelar");
    }

    void applyColorScheme()
    {
        // Both the top and the bottom bar take the top-bar colour of the inherited scheme.
        sprTopBar.color = this.colorScheme.colorTopBar;
        sprBottomBar.color = this.colorScheme.colorTopBar;
    }

    /// <summary>
    /// Fills the five working arrays for the active age and the given language, then creates one
    /// card per title key and lays the cards out three per row.
    /// </summary>
    IEnumerator createVideoItemsForLanguage(string _language)
    {
        // The loop length comes from the title array, so each other array must have at least as
        // many entries as it.
        arrayVideoTitles = getTitlesKeysForAge(GameState.Instance.ActiveUserAge);
        arraySpriteNames = getSpriteFileNamesForAgeAndLanguage(GameState.Instance.ActiveUserAge, _language);
        arrayVideoFileNames = getVideoFileNamesForAgeAndLanguage(GameState.Instance.ActiveUserAge, _language);
        arrayVideoURLsForStreaming = getVideoURLsForStreamingForAgeAndLanguage(GameState.Instance.ActiveUserAge, _language);
        arrayVideoURLsForDownload = getVideoURLsForDownloadForAgeAndLanguage(GameState.Instance.ActiveUserAge, _language);

        // Grid origin and spacing. Example: cards 0, 1 and 2 sit at x = -300, 0 and 300 with y =
        // 146; after card 2, (i+1)%3 == 0 sets x back to -300 and y to -154 for the next row.
        float posX = -300f;
        float posY = 146f;
        if (atVideoCuentosScene)
        {
            // The cuentos scene starts the first row lower, at y = 94, with the same 300-unit
            // steps.
            posY = 94f;
        }
        float offsetX = 300f;
        float offsetY = -300f;



        for (int i = 0; i < arrayVideoTitles.Length; i++)
        {
            GameObject videoItem = Instantiate(videoItemToInstantiate);
            videoItem.transform.SetParent(scrollContainer);

            videoItem.transform.localPosition = new Vector3(posX, posY, 0f);

            videoItemInfo videoInfo = new videoItemInfo();
            videoInfo.coverSpriteName = arraySpriteNames[i];
            // The title is looked up in the chosen language, not the app language, so English
            // cuentos cards show English titles.
            videoInfo.title = LocalizedMessages.getLocalizedMessageForKeyAndLanguage(arrayVideoTitles[i], _language);
            string languageSuffix = "_" + _language;
            // File names use _CAT for the "VAL" language. Example: "MimosVideo1_3" with "ES" gives
            // "MimosVideo1_3_ES" and with "VAL" gives "MimosVideo1_3_CAT".
            if (languageSuffix.Equals("_VAL"))
            {
                languageSuffix = "_CAT";
            }
            videoInfo.videoFileName = arrayVideoFileNames[i] + languageSuffix; 
            // Reads the streaming and download tables at index i; a null table from a getter gives
            // no URL for the card here.
            videoInfo.videoURLForStreaming = arrayVideoURLsForStreaming[i];
            videoInfo.videoUrlForDownload = arrayVideoURLsForDownload[i];
            videoInfo.videoPlayer = videoPlayer;
            if (atVideoCuentosScene == false) // videos ramon
            {
                // Built from the raw language, so "VAL" stays "_VAL" here, unlike the file name.
                // Example: age 2, i = 0, "ES" gives "audio_video2_1_ES".
                videoInfo.audioFileName = "audio_video" + GameState.Instance.ActiveUserAge.ToString() + "_" + (i + 1).ToString() + "_" + _language;
            }
            else
            {
                videoInfo.audioFileName = string.Empty; // No necesitamos audio para los videos de cuentos
            }

            // The card gets all its data through setItem before it is shown.
            videoItem.GetComponent<VideoItemController>().setItem(videoInfo);

            // Starts at scale zero and grows to full size over 0.2 s with an ease-out curve, so
            // each card pops in.
            videoItem.transform.localScale = Vector3.zero;
            videoItem.SetActive(true);
            iTween.ScaleTo(videoItem, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easetype", iTween.EaseType.easeOutSine, "time", 0.2f));

            // Added to the list so that delete mode and a language switch reach this card.
            listVideoItems.Add(videoItem);

            // After every third card, x goes back to the first column and y drops one row.
            if ((i + 1) % 3 == 0)
            {
                posX = -300f;
                posY += offsetY;
            }
            else
            {
                posX += offsetX;
            }

            // A 0.05 s pause between cards staggers their entrance animations. A language switch
            // meanwhile destroys this card, and the cards of the new language take over.
            yield return new WaitForSeconds(0.05f);
            // Unity reports a destroyed object as null, so this catches the card changeLanguage
            // removed and ends this older run before it adds more cards.
            if (videoItem == null)
            {
                yield break;
            }
        }
    }

    /// <summary>
    /// This only affects cards already in listVideoItems. Cards created afterwards keep the status
    /// they were given when set up.
    /// </summary>
    void setVideoItemsStatus(bool deleteModeOn)
    {
        foreach (GameObject videoItem in listVideoItems)
        {
            // Maps the flag to one of the two card states, deleting or normal, for every card in
            // the list.
            if (deleteModeOn == true)
            {
                videoItem.GetComponent<VideoItemController>().setStatus(VideoItemController.tStatus.deleting);
            }
            else
            {
                videoItem.GetComponent<VideoItemController>().setStatus(VideoItemController.tStatus.normal);
            }
        }
    }

    /// <summary>
    /// Title keys for the age and the current mode; an age other than 1 or 2 returns null.
    /// </summary>
    string[] getTitlesKeysForAge(int age)
    {
        if (age == 1)
        {
            if (atVideoCuentosScene)
            {
                return arrayVideoCuentosTitlesLevel1;
            }
            return arrayVideoTitlesLevel1;
        }
        else if (age == 2)
        {
            if (atVideoCuentosScene)
            {
                return arrayVideoCuentosTitlesLevel2;
            }
            return arrayVideoTitlesLevel2;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Cover sprite names. Cuentos ignore the language; regular videos use the Spanish set only for
    /// exactly "ES" and the other set for "VAL", "CAT", "EN" and any other value.
    /// </summary>
    string[] getSpriteFileNamesForAgeAndLanguage(int age, string _language)
    {
        if (age == 1)
        {
            // No hay diferencia por idioma en cuentos
            if (atVideoCuentosScene)
            {
                return arrayVideoCuentosSpriteNamesLevel1;
            }
            else
            {
                if (_language.Equals("ES"))
                    return arraySpriteNamesLevel1_ES;
                else
                    return arraySpriteNamesLevel1_VAL;
            }
        }
        else if (age == 2)
        {
            // No hay diferencia por idioma en cuentos
            if (atVideoCuentosScene)
            {
                return arrayVideoCuentosSpriteNamesLevel2;
            }
            else
            {
                if (_language.Equals("ES"))
                    return arraySpriteNamesLevel2_ES;
                else
                    return arraySpriteNamesLevel2_VAL;
            }
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// File names never depend on the language here; createVideoItemsForLanguage adds the suffix
    /// afterwards.
    /// </summary>
    string[] getVideoFileNamesForAgeAndLanguage(int age, string _language)
    {
        if (age == 1)
        {
            // No hay diferencia por idioma en cuentos
            if (atVideoCuentosScene)
            {
                return arrayVideoCuentosFileNamesLevel1;
            }
            else
            {
                return arrayVideoFileNamesLevel1;
            }
        }
        else if (age == 2)
        {
            // No hay diferencia por idioma en cuentos
            if (atVideoCuentosScene)
            {
                return arrayVideoCuentosFileNamesLevel2;
            }
            else
            {
                return arrayVideoFileNamesLevel2;
            }
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Streaming URL table for the age, language and mode. "VAL" and "CAT" share the _VA tables;
    /// "EN" has cuentos tables only, so regular videos get null.
    /// </summary>
    string[] getVideoURLsForStreamingForAgeAndLanguage(int age, string _language)
    {
        if (age == 1)
        {
            switch (_language)
            {
                case "ES":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForStreamingLevel1_ES;
                    }
                    else
                    {
                        return arrayVideoURLsForStreamingLevel1_ES;
                    }
                // "VAL" and "CAT" return the same table in both modes.
                case "VAL":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForStreamingLevel1_VA;
                    }
                    else
                    {
                        return arrayVideoURLsForStreamingLevel1_VA;
                    }
                case "CAT":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForStreamingLevel1_VA;
                    }
                    else
                    {
                        return arrayVideoURLsForStreamingLevel1_VA;
                    }
                case "EN":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForStreamingLevel1_EN;
                    }
                    else
                    {
                        return null; // No tenemos videos en inglés para ramon a tu lado (lvl 1)
                    }
                default:
                    break;
            }
        }
        else if (age == 2)
        {
            switch (_language)
            {
                case "ES":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForStreamingLevel2_ES;
                    }
                    else
                    {
                        return arrayVideoURLsForStreamingLevel2_ES;
                    }
                case "VAL":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForStreamingLevel2_VA;
                    }
                    else
                    {
                        return arrayVideoURLsForStreamingLevel2_VA;
                    }
                case "CAT":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForStreamingLevel2_VA;
                    }
                    else
                    {
                        return arrayVideoURLsForStreamingLevel2_VA;
                    }
                case "EN":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForStreamingLevel2_EN;
                    }
                    else
                    {
                        return null; // No tenemos videos de ramon a tu lado en inglés (nivel 2)
                    }
                default:
                    break;
            }
        }
        // Sino devolver las urls de descarga
        return getVideoURLsForDownloadForAgeAndLanguage(age, _language);
    }

    /// <summary>
    /// Download URL table, with the same branching as the streaming getter: CAT shares the VA
    /// tables and English exists only for cuentos.
    /// </summary>
    string[] getVideoURLsForDownloadForAgeAndLanguage(int age, string _language)
    {
        // Logs on every call, including the fallback call from the streaming getter.
        Debug.Log("Devolviendo urls de descarga ogv's...");
        if (age == 1)
        {
            switch (_language)
            {
                case "ES":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForDownloadLevel1_ES;
                    }
                    else
                    {
                        return arrayVideoURLsForDownloadLevel1_ES;
                    }
                case "VAL":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForDownloadLevel1_VA;
                    }
                    else
                    {
                        return arrayVideoURLsForDownloadLevel1_VA;
                    }
                case "CAT":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForDownloadLevel1_VA;
                    }
                    else
                    {
                        return arrayVideoURLsForDownloadLevel1_VA;
                    }
                case "EN":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForDownloadLevel1_EN;
                    }
                    else
                    {
                        return null; // No tenemos videos en inglés para ramon a tu lado (lvl 1)
                    }
                default:
                    break;
            }
        }
        else if (age == 2)
        {
            switch (_language)
            {
                case "ES":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForDownloadLevel2_ES;
                    }
                    else
                    {
                        return arrayVideoURLsForDownloadLevel2_ES;
                    }
                case "VAL":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForDownloadLevel2_VA;
                    }
                    else
                    {
                        return arrayVideoURLsForDownloadLevel2_VA;
                    }
                case "CAT":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForDownloadLevel2_VA;
                    }
                    else
                    {
                        return arrayVideoURLsForDownloadLevel2_VA;
                    }
                case "EN":
                    if (atVideoCuentosScene)
                    {
                        return arrayVideoCuentosURLsForDownloadLevel2_EN;
                    }
                    else
                    {
                        return null; // No tenemos videos de ramon a tu lado en inglés (nivel 2)
                    }
                default:
                    break;
            }
        }

        // Unknown ages and languages leave the switch and end here with null.
        return null;
    }

    /// <summary>
    /// Rebuilds every card for the switch state: "EN" when on, otherwise the global language, not
    /// the user's own language.
    /// </summary>
    void changeLanguage(bool englishOn)
    {
        string targetLanguage = "";
        if (englishOn == true)
        {
            targetLanguage = "EN";
        }
        else
        {
            targetLanguage = GameState.Instance.Language;
        }
        // Eliminar los videoITems ciclicamente
        foreach (GameObject videoItem in listVideoItems)
        {
            // Destroying the cards also ends any creation coroutine still running, through its
            // null check after the pause.
            Destroy(videoItem);
        }
        // Cleared before the new run starts, so the list holds only the new language's cards.
        listVideoItems.Clear();
        // Generar los nuevos videoItems en función del idioma actualmente seleccionado
        StartCoroutine(createVideoItemsForLanguage(targetLanguage));

        // Si la opción borrar estaba activada volver a ponerla en posición inicial
        if (borrarActivado == true)
        {
            updateBorrarStatus();
        }
    }

    /// <summary>
    /// Flips delete mode and applies it to everything that shows it: which label is visible, the
    /// button sprite, and the state of each listed card.
    /// </summary>
    void updateBorrarStatus()
    {
        borrarActivado = !borrarActivado;
        // The labels are set from the new value, so after the flip Cancelar shows while deleting
        // and Borrar shows otherwise.
        lblBorrar.gameObject.SetActive(!borrarActivado);
        lblCancelar.gameObject.SetActive(borrarActivado);
        if (borrarActivado == true)
        {
            sprBorrar.SetSprite(kBorrarActivoSpriteName);
        }
        else
        {
            sprBorrar.SetSprite(kBorrarSpriteName);
        }
        setVideoItemsStatus(borrarActivado);
    }

    /// <summary>
    /// Opens the info panel; clickInfoBackgroundLayer closes it again.
    /// </summary>
    void showInfo()
    {
        containerInfo.SetActive(true);
    }

    #region EVENTS
    /// <summary>
    /// Handler attached to LanguageSwitch.onSwitchTouched in OnEnable; it passes the switch state
    /// straight to changeLanguage.
    /// </summary>
    public void onLanguageSwitchTouched(bool englishOn)
    {
        changeLanguage(englishOn);
    }

    /// <summary>
    /// Does nothing when the button reports itself blocked; otherwise plays the press scale effect,
    /// then toggles delete mode.
    /// </summary>
    void clickBorrar(tk2dUIItem item)
    {
        if (item.GetComponent<ButtonUIScript>().getBlocked())
        {
            return;
        }
        item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
        updateBorrarStatus();
    }

    /// <summary>
    /// Coroutine so the press effect can play for 0.3 s before the panel opens; a blocked button
    /// ends it at once.
    /// </summary>
    IEnumerator clickInfo(tk2dUIItem item)
    {
        if (item.GetComponent<ButtonUIScript>().getBlocked())
        {
            yield break;
        }
        item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
        yield return new WaitForSeconds(0.3f);
        showInfo();
    }

    /// <summary>
    /// A tap on the panel's background layer hides the whole info container.
    /// </summary>
    void clickInfoBackgroundLayer(tk2dUIItem item)
    {
        containerInfo.SetActive(false);
    }
    #endregion
}
