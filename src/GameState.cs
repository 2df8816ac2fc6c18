/*
 * Holds the app's shared session data in one process-wide object: the active user's profile, the
 * selected level, song, video, notebook and sheet, display and narration settings, the device
 * token and suffix, a card list, and pause and game-over flags. Code reaches it through the static
 * Instance property, which builds the object on first read. The members read and write in-memory
 * fields, and Language is the only setter that also stores its value in PlayerPrefs. No member
 * resets or checks the values it is given, so the last write wins.
 */
using System;
using System.Collections.Generic;
using SQLite4Unity3d;
using UnityEngine;

public class GameState
{
    /// <summary>
    /// The shared object; the constructor assigns it and Instance reads it.
    /// </summary>
    private static GameState instance;

    private DateTime date;
    private string moreActivities;
    private string activeUserName;
    private string activeUserPhoto;
    private int activeUserAge;
    private int activeUserLesson;

    // Level
    private int currentLevelSelected = 1;

    // Activity
    private string currentSongSelected;
    private string currentVideoSelected;
    private string currentNotebookCode;
    private string currentSheetCode;

    // Ajustes
    private bool mayusActivas;
    private bool narracionActiva;
    private bool showTexto, showHelp, showMedal, showStars;

    //Level Selector
    private bool showingLevelSelector;
    //PushNitifications
    private string tokenDevice;
    private string deviceSuffix;

	// Flores:
	private bool gamePaused;
    private bool gameOver;

	private List<Card> listCards = new List<Card>();
	private Card currentCard;

    private int activeUserID;
    private int activeUserUnit;
    private int activeUserAuxiliarIndex;

    private string activeUserLanguaje;
    private int activeUserTrimestre;

    private bool saveStars;

    // MATES - INTERACTIVO 5
    private int lastPagePlayedAtInteractivo5;

    /// <summary>
    /// The constructor is public, so any caller can run it. If an instance already exists, it logs
    /// an error and returns. The static field keeps the first object, while the caller gets a new
    /// object whose fields are separate from the shared ones.
    /// </summary>
    public GameState() {
        if (instance != null) {
            Debug.LogError("Cannot have two instances of singleton. Self destruction in 3...");
            return;
        }

        instance = this;
        Debug.Log("Init GAMESTATE*********");
    }

    /// <summary>
    /// On the first read the field is null, so a GameState is built; its constructor stores itself
    /// in instance. Later reads return that same object.
    /// </summary>
    public static GameState Instance {
        get {
            if (instance == null) {
                // The new object is not assigned here because the constructor has already put it
                // in instance, which the next line returns.
                new GameState();
            }
            return instance;
        }
    }

    /// <summary>
    /// Starts at 1 from the field initializer; the setter takes any int with no range check.
    /// </summary>
    public int CurrentLevelSelected {
        get {
            return currentLevelSelected;
        }
        set {
            currentLevelSelected = value;
        }
    }

    /// <summary>
    /// Holds DateTime.MinValue, the default for the type, until some code assigns it.
    /// </summary>
    public DateTime Date {
        get {
            return date;
        }
        set {
            date = value;
        }
    }

    public string MoreActivities {
        get {
            return moreActivities;
        }
        set {
			moreActivities = value;
        }
    }

    public string ActiveUserName {
        get {
            return activeUserName;
        }
        set {
            activeUserName = value;
        }
    }

    public string ActiveUserPhoto {
        get {
            return activeUserPhoto;
        }
        set {
            activeUserPhoto = value;
        }
    }

    public int ActiveUserAge {
        get {
            return activeUserAge;
        }
        set {
            activeUserAge = value;
        }
    }

    public int ActiveUserLesson {
        get {
            return activeUserLesson;
        }
        set {
            activeUserLesson = value;
        }
    }

    public string CurrentSongSelected {
        get {
            return currentSongSelected;
        }
        set {
            currentSongSelected = value;
        }
    }

    public string CurrentVideoSelected {
        get {
            return currentVideoSelected;
        }
        set {
            currentVideoSelected = value;
        }
    }

    public string CurrentNotebookCode {
        get {
            return currentNotebookCode;
        }
        set {
            currentNotebookCode = value;
        }
    }

    public string CurrentSheetCode {
        get {
            return currentSheetCode;
        }
        set {
            currentSheetCode = value;
        }
    }

    public bool MayusActivas {
        get {
            return mayusActivas;
        }
        set {
            mayusActivas = value;
        }
    }

    public bool NarracionActiva {
        get {
            return narracionActiva;
        }
        set {
            narracionActiva = value;
        }
    }

    public bool ShowTexto {
        get {
            return showTexto;
        }
        set {
            showTexto = value;
        }
    }

    public bool ShowHelp {
        get {
            return showHelp;
        }
        set {
            showHelp = value;
        }
    }

    public bool ShowMedal {
        get {
            return showMedal;
        }
        set {
            showMedal = value;
        }
    }

    public bool ShowStars {
        get {
            return showStars;
        }
        set {
            showStars = value;
        }
    }

    public bool ShowingLevelSelector {
        get {
            return showingLevelSelector;
        }
        set {
            showingLevelSelector = value;
        }
    }

    /// <summary>
    /// Kept in memory only; nothing here saves it, so it is empty again on each launch until set.
    /// </summary>
    public string TokenDevice {
        get {
            return tokenDevice;
        }
        set {
            tokenDevice = value;
        }
    }

    #region DEVICE 
    /// <summary>
    /// deviceSuffix stays null until code assigns it through this setter.
    /// </summary>
    public string DeviceSuffix {
        get {
            return deviceSuffix;
        }
        set {
            deviceSuffix = value;
        }
    }

	/// <summary>
	/// Returns the same constant on every call, with no check of the platform.
	/// </summary>
	private string obtainDeviceSuffix() {
        return "_iOs";
    }

    #endregion

    /// <summary>
    /// Starts as an empty list. The setter replaces the reference, so code still holding the old
    /// list keeps changing that one. Assigning null makes ListCards null.
    /// </summary>
    public List<Card> ListCards {
        get{
            return listCards;
        }
        set {
            listCards = value;
        }
    }

    // INTERACTIVOS DE FLORES

    public void setGamePaused(bool isPaused) {
        gamePaused = isPaused;
    }

    /// <summary>
    /// The paused and game-over flags are independent; setting one does not change the other.
    /// </summary>
    public bool getGamePaused(){
        return gamePaused;
    }

    public void setGameOver(bool isOver) {
        gameOver = isOver;
    }

    public bool getGameOver(){
        return gameOver;
    }

    /// <summary>
    /// Holds one card separately from ListCards, so it does not have to be an element of that list.
    /// </summary>
    public Card CurrenCard{
        get {
            return currentCard;
        }
        set {
            currentCard = value;
        }
    }

    public int ActiveUserID
    {
        get
        {
            return activeUserID;
        }
        set
        {
            activeUserID = value;
        }
    }

    public int ActiveUserUnit
    {
        get
        {
            return activeUserUnit;
        }
        set
        {
            activeUserUnit = value;
        }
    }

    public int ActiveUserAuxiliarIndex
    {
        get
        {
            return activeUserAuxiliarIndex;
        }
        set
        {
            activeUserAuxiliarIndex = value;
        }
    }

    /// <summary>
    /// Starts as "EN". Nothing here reads PlayerPrefs back, so a saved language returns only if
    /// other code assigns Language at startup.
    /// </summary>
    string language = "EN";

    public string Language {
      get {
        return language;
      }
      set {
		// Writes the value under the settings key, then PlayerPrefs.Save flushes it to disk, so
		// the choice survives a restart. The field is updated last.
		PlayerPrefs.SetString(UtilitiesViewers.kKeyAjustesLanguage, value);
		PlayerPrefs.Save();
		language = value;
      }
    }

    /// <summary>
    /// Separate from Language: this value is not saved and its setter does not touch PlayerPrefs,
    /// so the two can differ.
    /// </summary>
    public string ActiveUserLanguaje
    {
        get
        {
            return activeUserLanguaje;
        }
        set
        {
            activeUserLanguaje = value;
        }
    }

    public int ActiveUserTrimestre
    {
        get
        {
            return activeUserTrimestre;
        }
        set
        {
            activeUserTrimestre = value;
        }
    }

    public bool SaveStars
    {
        get
        {
            return saveStars;
        }
        set
        {
            saveStars = value;
        }
    }

    // MATES - INTERACTIVO 5

    public int LastPagePlayedAtInteractivo5 {
        // Holds 0 until set; the setter accepts any int, including negatives.
        get {
            return lastPagePlayedAtInteractivo5;
        }
        set {
            lastPagePlayedAtInteractivo5 = value;
        }
    }
}
