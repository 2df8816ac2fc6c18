/*
 * Builds the habits song screen for the active user's age. After the base scene setup, it sets the
 * title text and the top bar colour. A coroutine then spawns one animated button per song, pairing
 * each localized title with an audio file name built from age, position and language. Once the
 * last button exists, the first one (already selected) has its song and timeline loaded without
 * playing. After that, two static events drive the screen: picking a button loads and plays its
 * song, and a finished song advances to the next button only while the player's CD mode is on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HabitosSceneController : SceneController {

	//Controles UI
	public tk2dTextMesh lblTitle;
	public tk2dSlicedSprite sprTopBar;

	public Transform containerSongItems;
	public GameObject songItemToInstantiate;
	public KaraokePlayerController audioPlayer;
	public HabitoItemController habitoItemController;
	public ButtonAtras btnAtrasController;
	/// <summary>
	/// Set to the first button in setSongItems; the load, advance and change handlers all read it,
	/// so it must be set before any of them runs.
	/// </summary>
	GameObject songItemCurrentlySelected;
	/// <summary>
	/// Six keys per age; their order fixes both the button order and the number placed in each
	/// audio file name.
	/// </summary>
	List<String> listKeysForLocalizedTitlesForAge1 = new List<String>(){
		"kHabitosTitleForAge1_1",
		"kHabitosTitleForAge1_2",
		"kHabitosTitleForAge1_3",
		"kHabitosTitleForAge1_4",
		"kHabitosTitleForAge1_5",
		"kHabitosTitleForAge1_6"
	};
	List<String> listKeysForLocalizedTitlesForAge2 = new List<String>(){
		"kHabitosTitleForAge2_1",
		"kHabitosTitleForAge2_2",
		"kHabitosTitleForAge2_3",
		"kHabitosTitleForAge2_4",
		"kHabitosTitleForAge2_5",
		"kHabitosTitleForAge2_6"
	};

	//Controles auxiliares
	Color kColorSongButtonUnSelected1 = new Color(251f/255f,211f/255f,221f/255f,1.0f);
	Color kColorSongButtonSelected1 = new Color(236f/255f,131f/255f,163f/255f,1.0f);
	/// <summary>
	/// The age-2 pair holds the same values as the age-1 pair, and any age other than 1 gets this
	/// pair.
	/// </summary>
	Color kColorSongButtonUnSelected2 = new Color(251f/255f,211f/255f,221f/255f,1.0f);
	Color kColorSongButtonSelected2 = new Color(236f/255f,131f/255f,163f/255f,1.0f);
	/// <summary>
	/// Filled in creation order, so an index here is the song's position, one less than the number
	/// in its file name.
	/// </summary>
	List<SongItemController> listSongControllers = new List<SongItemController>();

	// Use this for initialization
	void Start () {
		base.Start ();
		setLocalizedTexts ();
		applyColorScheme ();

		// The callback runs only after every button exists, which is also when
		// songItemCurrentlySelected has been set.
		StartCoroutine (setSongItems ((bool finished) => {
			Debug.Log("He terminado de crear slots...");
			loadSongForCurrentSongItemSelected(false);
		}));
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnEnable() {
		// The events are static, so removing the handlers in OnDisable keeps them from reaching a
		// disabled or destroyed controller.
		SongItemController.onSongChanged += onSongChangedFromSongItem;
		KaraokePlayerController.onPlayerSongFinished += onPlayerSongFinished;
	}

	void OnDisable() {
		SongItemController.onSongChanged -= onSongChangedFromSongItem;
		KaraokePlayerController.onPlayerSongFinished -= onPlayerSongFinished;
	}

	void setLocalizedTexts () {
		lblTitle.text = LocalizedMessages.getLocalizedMessageForKey ("kHabitos");
	}

	void applyColorScheme () {
		sprTopBar.color = colorScheme.colorTopBar;
	}		

	IEnumerator setSongItems (System.Action<bool> finished) {
		string[] arraySongTitles = getHabitosTitlesForCurrentLevel ();
		string[] arraySongFileNames = getHabitosAudioFileNamesForCurrentLevel ();
		// Columns sit at x = -320, 0 and 320. After the third item, x resets and y drops by 60, so
		// six items fill two rows of three. The reset happens only once.
		float posX = -320f;
		float posY = 0;
		float offsetY = 60f;
		float offsetX = 320f;

		int counter = 0;
		foreach (string title in arraySongTitles) {
			GameObject songItem = GameObject.Instantiate (songItemToInstantiate);
			songItem.transform.SetParent (containerSongItems);
			songItem.transform.localPosition = new Vector3 (posX, posY, 0);
			songItem.GetComponent<SongItemController> ().setHabitoItem (title, arraySongFileNames[counter], getColorForSongButton(true), getColorForSongButton(false));
			listSongControllers.Add (songItem.GetComponent<SongItemController> ());
			if (counter == 0) {
				songItem.GetComponent<SongItemController> ().selectItem ();
				songItemCurrentlySelected = songItem;
			}
			//Animacion del item...
			songItem.transform.localScale = Vector3.zero;
			songItem.SetActive (true);
			iTween.ScaleTo (songItem, iTween.Hash ("x", 1.0f, "y", 1.0f, "z", 1.0f, "easetype", iTween.EaseType.easeOutSine, "time", 0.2f));
			posX += offsetX;
			if (counter == 2) {
				posX = -320f;
				posY -= offsetY;
			}
			counter++;
			// Staggers the items 0.08 s apart, so each starts its 0.2 s scale-up from zero in
			// turn.
			yield return new WaitForSeconds (0.08f);
		}
		finished (true);
	}

	Color getColorForSongButton (bool selected) {
		if (GameState.Instance.ActiveUserAge == 1) {
			if (selected) {
				return kColorSongButtonSelected1;
			} else {
				return kColorSongButtonUnSelected1;
			}

		} else {
			if (selected) {
				return kColorSongButtonSelected2;
			} else {
				return kColorSongButtonUnSelected2;
			}
		}
	}

	string[] getHabitosTitlesForCurrentLevel () {
		List<string> listKeys = GameState.Instance.ActiveUserAge == 1 ? new List<string>(listKeysForLocalizedTitlesForAge1) : new List<string>(listKeysForLocalizedTitlesForAge2);
		string[] auxArray = new string[listKeys.Count];
		for (int i = 0; i < listKeys.Count; i++) {
			auxArray [i] = LocalizedMessages.getLocalizedMessageForKey (listKeys [i]);
		}
		return auxArray;
	}

	//EJM. de uno: cancion_habitos_1_1_ES
	string[] getHabitosAudioFileNamesForCurrentLevel () {
		int amountOfLevelItems = GameState.Instance.ActiveUserAge == 1 ? listKeysForLocalizedTitlesForAge1.Count : listKeysForLocalizedTitlesForAge2.Count;
		string[] auxArray = new string[amountOfLevelItems];
		string strAuxBaseName =  "cancion_habitos_" + GameState.Instance.ActiveUserAge.ToString ();
		// The number is 1-based: for age 2, language VAL and i = 3 the name is
		// cancion_habitos_2_4_VAL, the form used as a key in HabitosTimeLine.
		for (int i = 0; i < amountOfLevelItems; i++) {
			auxArray [i] = strAuxBaseName + "_" + (i + 1).ToString () + "_" + GameState.Instance.Language;		
		}
		return auxArray;
	}

	void loadSongForCurrentSongItemSelected (bool playOnLoad) {
		audioPlayer.GetComponent<KaraokePlayerController> ().StopPlayer ();
		string songName = songItemCurrentlySelected.GetComponent<SongItemController> ().getSongFileName ();
		string songPath = System.IO.Path.Combine("Habitos", GameState.Instance.ActiveUserAge.ToString());
		songPath = System.IO.Path.Combine(songPath, songName);
		Debug.Log ("Path: " + songPath);

		HabitoItemInfo habitoItemInfo = new HabitoItemInfo (HabitosTimeLine.getTimeLineForSongAndLanguage(songName, GameState.Instance.Language), songPath);
		// This coroutine and the one below run side by side; the song plays only from SetSong's
		// callback, and only when playOnLoad is true.
		StartCoroutine (habitoItemController.loadHabito (habitoItemInfo));

		StartCoroutine(audioPlayer.GetComponent<KaraokePlayerController> ().SetSong (songPath, (bool finished) => {
			if (playOnLoad) {
				audioPlayer.Play ();
			}
		})); 
	}

	void loadNextSongAndPlay () {
		// After the sixth item the index is 6, which equals the count, so CD mode is switched off,
		// no song follows, and the last item stays unselected.
		int index = listSongControllers.IndexOf(songItemCurrentlySelected.GetComponent<SongItemController> ()) + 1;
		if (songItemCurrentlySelected != null) {
			songItemCurrentlySelected.GetComponent<SongItemController> ().unSelectItem ();
		}
		if (index >= listSongControllers.Count) {
			if (audioPlayer.isCDModeOn ()) {
				audioPlayer.setCDMode (false);
			}
		} else {
			songItemCurrentlySelected = listSongControllers [index].gameObject;
			listSongControllers [index].selectItem ();
			loadSongForCurrentSongItemSelected (true);
		}
	}

	//EVENTOS ----------------------------------------------
	public void onSongChangedFromSongItem (GameObject songItemSelected) {
		// Only unselects the old item and records the new one; selectItem is not called on the new
		// item here.
		songItemCurrentlySelected.GetComponent<SongItemController> ().unSelectItem ();
		songItemCurrentlySelected = songItemSelected;
		loadSongForCurrentSongItemSelected (true);
	}

	void onPlayerSongFinished () {
		Debug.Log ("fin de la cancion desde el sceneController...");
		// Without CD mode a finished song just stops; with it, playback walks through the list in
		// order.
		if (audioPlayer.isCDModeOn ()) {
			loadNextSongAndPlay ();
		}
	}
}
