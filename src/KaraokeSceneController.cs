/*
 * Runs the karaoke screen: it builds a grid of song items from the current level's lyrics
 * dictionary, selects the first one, loads its audio into the player and its lyrics into the song
 * controller, and shows three lyric lines. Each lyric update from the song controller rewrites the
 * three labels and animates them up from below into their resting positions. Picking another song
 * item stops the karaoke and the player, loads the new lyrics and first lines, and then sets the
 * new clip.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using System.Xml.Serialization;

public class KaraokeSceneController : SceneController {

	public tk2dTextMesh lblTitle;
	public tk2dSlicedSprite sprTopBar;
	public tk2dSlicedSprite backgroundLyrics;
	public tk2dSlicedSprite backgroundPlayer;

	public tk2dSlicedSprite sprHighLightLyricLine;
	public tk2dTextMesh lblLyricLine1;
	public tk2dTextMesh lblLyricLine2;
	public tk2dTextMesh lblLyricLine3;


	public KaraokePlayerController audioPlayer;
	
	public GameObject songItemToInstantiate;
	public Transform containerSongItems;

	public KaraokeSongController karaokeSongController;

	GameObject songItemCurrentlySelected;

	Vector3 initialPositionLyricLine1;
	Vector3 initialPositionLyricLine2;
	Vector3 initialPositionLyricLine3;

	bool loadingAudio = false;

	bool lyricsAlreadyInitialized;
	
	/// <summary>
	/// Keyed by song file name; only its keys are read here, to build the items and to choose the
	/// first song.
	/// </summary>
	Dictionary<string, Dictionary<float, string>> dictSongLyrics;
	 	
	void Start () {
		dictSongLyrics = KaraokeLyrics.getLyricsDictionaryForCurrentLevel();

		base.Start();

		setLocalizedTexts();
		applyColorScheme();

		StartCoroutine(setSongItems(delegate(bool finished) {
			Debug.Log("Hemos terminado de crear los items para las oraciones...");
			
			audioPlayer.SetSong( Path.Combine("KaraokeSongs", songItemCurrentlySelected.GetComponent<SongItemController>().getSongFileName()));
		}));

		// The label positions are recorded here, before any lyric update has moved them, and every
		// later animation returns the labels to these points.
		resetLyrics();
		initialPositionLyricLine1 = lblLyricLine1.transform.position;
		initialPositionLyricLine2 = lblLyricLine2.transform.position;
		initialPositionLyricLine3 = lblLyricLine3.transform.position;
	}

	void LoadSongsFromResources() {
		foreach(string key in dictSongLyrics.Keys) {
			Resources.Load(Path.Combine("KarokeSongs", key));
		}
	}

	void setLocalizedTexts() {
		lblTitle.text = LocalizedMessages.getLocalizedMessageForKey("kKaraoke").ToUpper();
	}

	void applyColorScheme() {
		sprTopBar.color = colorScheme.colorTopBar;
		sprHighLightLyricLine.color = colorScheme.colorTopBar;

		backgroundLyrics.color = colorScheme.colorBottomBar;
		backgroundPlayer.color = colorScheme.colorBottomBar;
	}

	void showHighLightLyric() {
		sprHighLightLyricLine.gameObject.SetActive(true);
	}

	void hideHighLightLyric() {
		sprHighLightLyricLine.gameObject.SetActive(false);
	}

	/// <summary>
	/// Lays the items out in columns of six, each 42 units below the last; after every sixth item,
	/// x moves 328 to the right and y returns to 0. For example, index 5 sits at (-328, -210) and
	/// index 6 at (0, 0). Titles are read by the same counter, so the titles array needs at least
	/// as many entries as there are keys.
	/// </summary>
	IEnumerator setSongItems(System.Action<bool> finished) {
		string[] arraySongTitles = KaraokeLyrics.getKarokeTitlesForCurrentLevel();

		float pos_y = 0;
		float offset_y = 42;
		float pos_x = -328;
		float offset_x = 328;
		int counter = 0;

		string keySongToLoad = string.Empty;

		// Magic colors... just for the item component...
		foreach(string key in dictSongLyrics.Keys) {
			GameObject songItem = Instantiate(songItemToInstantiate);
	
			songItem.transform.SetParent(containerSongItems);
			songItem.transform.localPosition = new Vector3(pos_x, pos_y, 0);			
			songItem.GetComponent<SongItemController>().setSongItem(arraySongTitles[counter], key, null, colorScheme.colorFont, colorScheme.colorBottomBar);

			// Select the initial item
			if(counter == 0) {
				songItem.GetComponent<SongItemController>().selectItem();
				songItemCurrentlySelected = songItem;
				keySongToLoad = key;
			}

			// Setup start tiny for animate
			songItem.transform.localScale = Vector3.zero;
			songItem.SetActive(true);
			// Each item starts at scale zero and grows to 1 over 0.2 s, and the 0.05 s wait per
			// item staggers these pops.
			iTween.ScaleTo(songItem, iTween.Hash("x", 1f, "y", 1f, "z", 1.0f, "easetype", iTween.EaseType.easeOutSine, "time", 0.2f));

			if((counter + 1) % 6 == 0) {
				pos_x += offset_x;
				pos_y = 0;
			}
			else {
				pos_y -= offset_y;
			}

			counter++;

			yield return new WaitForSeconds(0.05f);
		}

		audioPlayer.SetSong(Path.Combine("KaraokeSongs", keySongToLoad));
		karaokeSongController.loadSongForKaraoke(keySongToLoad);
		
		initializeLyrics(karaokeSongController.getFirstLyricLines(3));

		finished(true);
	}

	/// <summary>
	/// Removing a newly built delegate still unsubscribes, because delegates compare by target and
	/// method.
	/// </summary>
	void OnEnable(){
        KaraokeSongController.onLyricUpdated += new KaraokeSongController.delegateLyricChange(OnLyricUpdated);
		SongItemController.onSongChanged += new SongItemController.delegateSongChanged(onSongChangedFromSongItem);
    }

    void OnDisable(){
        KaraokeSongController.onLyricUpdated -= new KaraokeSongController.delegateLyricChange(OnLyricUpdated);
		SongItemController.onSongChanged -= new SongItemController.delegateSongChanged(onSongChangedFromSongItem);
    }

	void resetLyrics() {
		lblLyricLine1.text = string.Empty;
		lblLyricLine2.text = string.Empty;
		lblLyricLine3.text = string.Empty;

		hideHighLightLyric();
	}

	/// <summary>
	/// Reads indexes 0 to 2 directly, so the array needs three entries; getFirstLyricLines pads
	/// short songs with empty strings. Setting the flag makes OnLyricUpdated swallow the next
	/// update.
	/// </summary>
	void initializeLyrics(string[] lyricsLines) {
		for(int i = 0; i< lyricsLines.Length; i++) {
			lblLyricLine1.text = lyricsLines[0];
			lblLyricLine2.text = lyricsLines[1];
			lblLyricLine3.text = lyricsLines[2];
		}

		showHighLightLyric();
		
		lyricsAlreadyInitialized = true;
	}

	IEnumerator loadSong(string path) {
		loadingAudio = true;

		audioPlayer.SetSong(path);

		loadingAudio = false;

		yield break;
	}

	void initializeLyricsFirstTime() {
	}

	/// <summary>
	/// The first update after initializeLyrics only clears the flag and returns, so the lines that
	/// were just written stay in place.
	/// </summary>
	void OnLyricUpdated(List<string> listLyricLines) {
		if(lyricsAlreadyInitialized) {
			lyricsAlreadyInitialized = false;
			return;
		}

		float offset_y = 65f;
		float scaleLyric1 = 1.05f;

		lblLyricLine1.text = listLyricLines[0];
		lblLyricLine2.text = listLyricLines[1];
		lblLyricLine3.text = listLyricLines[2];

		lblLyricLine1.transform.position = new Vector3(initialPositionLyricLine1.x, initialPositionLyricLine1.y - offset_y, initialPositionLyricLine1.z);
		lblLyricLine1.transform.localScale = new Vector3(1f, 1f , 1f);
		
		lblLyricLine2.transform.position = new Vector3(initialPositionLyricLine2.x, initialPositionLyricLine2.y - offset_y, initialPositionLyricLine2.z);
		lblLyricLine3.transform.position = new Vector3(initialPositionLyricLine3.x, initialPositionLyricLine3.y - offset_y + (10f), initialPositionLyricLine3.z);
		lblLyricLine3.transform.localScale = new Vector3(0.8f, 0.8f, 1f);

		iTween.MoveTo(lblLyricLine1.gameObject, iTween.Hash("x", initialPositionLyricLine1.x, "y", initialPositionLyricLine1.y, "z", initialPositionLyricLine1.z, "easetype", iTween.EaseType.easeInSine, "time", 0.3f));
		iTween.ScaleTo(lblLyricLine1.gameObject, iTween.Hash("x", scaleLyric1 ,"y", scaleLyric1, "z", 0.0f, "easetype", iTween.EaseType.easeInSine, "time", 0.3f));

		iTween.MoveTo(lblLyricLine2.gameObject, iTween.Hash("x", initialPositionLyricLine2.x, "y", initialPositionLyricLine2.y, "z", initialPositionLyricLine2.z, "easetype", iTween.EaseType.easeInSine, "time", 0.3f));

		iTween.MoveTo(lblLyricLine3.gameObject, iTween.Hash("x", initialPositionLyricLine3.x, "y", initialPositionLyricLine3.y, "z", initialPositionLyricLine3.z, "easetype", iTween.EaseType.easeInSine, "time", 0.3f));
		iTween.ScaleTo(lblLyricLine3.gameObject, iTween.Hash("x", 1f ,"y", 1f, "z", 1f, "easetype", iTween.EaseType.easeInSine, "time", 0.3f));

		if(!lblLyricLine1.text.Equals(string.Empty)) {
			showHighLightLyric();
		}
		else {
			hideHighLightLyric();
		}
	}

	/// <summary>
	/// The karaoke is stopped before loading, so its stop events blank the labels first;
	/// initializeLyrics then writes the new opening lines and sets the skip flag.
	/// </summary>
	public void onSongChangedFromSongItem(GameObject songItemSelected) {
		songItemCurrentlySelected.GetComponent<SongItemController>().unSelectItem();
		songItemCurrentlySelected = songItemSelected;

		// Stop karaoke
		this.karaokeSongController.stopKaraoke();
		audioPlayer.GetComponent<KaraokePlayerController>().StopPlayer();
		
		// Load new song
		karaokeSongController.loadSongForKaraoke(songItemSelected.GetComponent<SongItemController>().getSongFileName());
		initializeLyrics(karaokeSongController.getFirstLyricLines(3));

		string path = Path.Combine("KaraokeSongs", songItemSelected.GetComponent<SongItemController>().getSongFileName());

		audioPlayer.SetSong(path);
	}
}
