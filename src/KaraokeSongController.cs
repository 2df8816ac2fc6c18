/*
 * Turns playback time into lyric changes. It follows the player's play, pause and stop events and
 * advances its own clock each frame while playing. When the clock passes a new key, it raises
 * onLyricUpdated with the current line and the next two. loadSongForKaraoke must run before play.
 */
using UnityEngine;
using System.Collections.Generic;

public class KaraokeSongController : MonoBehaviour {

	public delegate void delegateLyricChange(List<string> listLyricLines);
	public static event delegateLyricChange onLyricUpdated;

	bool playing;

	KaraokeSong thisSong;

	float currentKey;
	float lastKey;
	float timePlaying;

	void Start () {
		
	}

	void OnEnable() {
		KaraokePlayerController.onPlayerPlay += onPlayerPlay;
		KaraokePlayerController.onPlayerPause += onPlayerPause;
		KaraokePlayerController.onPlayerStop += onPlayerStop;
	}

	void OnDisable() {
		KaraokePlayerController.onPlayerPlay -= onPlayerPlay;
		KaraokePlayerController.onPlayerPause -= onPlayerPause;
		KaraokePlayerController.onPlayerStop -= onPlayerStop;
	}

	/// <summary>
	/// Keeps the last key not later than the clock, stopping at the first later key, so it relies
	/// on the keys enumerating in ascending order. With keys 0, 4 and 9 and a clock of 5.2, it
	/// picks 4. A key of 0 never fires.
	/// </summary>
	void Update () {
		if(playing) {
			foreach(float key in thisSong.dictLyrics.Keys) {
				if(key <= timePlaying) {
					currentKey = key;
				}
				else {
					break;
				}
			}

			if(currentKey > 0 && currentKey != lastKey) {
				string lyric = string.Empty;
				lastKey = currentKey;
				if(thisSong.dictLyrics.TryGetValue(currentKey, out lyric)) {
					updateLyricLines(currentKey, lyric);
				}
				else {
					Debug.Log("No se ha encontrado la letra para la clave: " + currentKey);
				}
			}

			// The clock advances by smoothed frame time after the check, so it can drift from the
			// audio; play events reset it.
			timePlaying += Time.smoothDeltaTime;
		}	
	}

	public void loadSongForKaraoke (string songFileName) {
		thisSong = new KaraokeSong();
		thisSong.dictLyrics = KaraokeLyrics.getLyricsForSong(songFileName);
		thisSong.listKeys = new List<float>(thisSong.dictLyrics.Keys);
	}

	public void stopKaraoke() {
		onPlayerStop();
	}

	public KaraokeSong GetSong() {
		return thisSong;
	}

	/// <summary>
	/// Throws when the song has no keys. Slots past the last line stay empty, so a two-line song
	/// asked for 3 returns the two lines and an empty string.
	/// </summary>
	public string[] getFirstLyricLines(int numLyricsLinesToGet) {
		float firstKey = thisSong.listKeys[0];
		string lyric = string.Empty;
			
		string[] lyricLines = new string[numLyricsLinesToGet];
		for(int i = 0; i < numLyricsLinesToGet; i++) {
			if(i < thisSong.listKeys.Count) {
				lyric = thisSong.dictLyrics[thisSong.listKeys[i]].ToString();
			}
			lyricLines[i] = lyric;
			lyric = string.Empty;
		}

		return lyricLines;
	}

	/// <summary>
	/// Neighbours are found by the key's index in listKeys; at the second-last key, the third slot
	/// sent is empty.
	/// </summary>
	void updateLyricLines(float key, string lyric) {
		string preLyric = string.Empty;
		string postLyric = string.Empty;
		string postLyric2 = string.Empty;

		// Access by index
		int currentIndex = thisSong.listKeys.IndexOf(key);
		if(currentIndex > 0) {
			preLyric = thisSong.dictLyrics[thisSong.listKeys[currentIndex - 1]].ToString();
		}
		if(currentIndex < thisSong.listKeys.Count - 1) {
			postLyric = thisSong.dictLyrics[thisSong.listKeys[currentIndex + 1]].ToString();
		}
		if(currentIndex < thisSong.listKeys.Count - 2) {
			postLyric2 = thisSong.dictLyrics[thisSong.listKeys[currentIndex + 2]].ToString();
		}

		// Notify lyric lines 
		if(onLyricUpdated != null) {
            onLyricUpdated(new List<string> { lyric, postLyric, postLyric2 });
        }
	}

	void onPlayerPlay(float time) {
		Debug.Log("Play en el player. Time: " + time);
		timePlaying = time;
		playing = true;
	}

	void onPlayerPause(float time) {
		Debug.Log("Pause en el player...");
		playing = false;
	}

	/// <summary>
	/// Zeroing the clock and lastKey lets the lines fire again from the start, and listeners
	/// receive three blank lines.
	/// </summary>
	void onPlayerStop() {
		Debug.Log("Stop en el player...");
		timePlaying = 0;
		lastKey = 0;
		playing = false;

		// Notify lyric lines 
		if(onLyricUpdated != null) {
            onLyricUpdated(new List<string> { string.Empty, string.Empty, string.Empty });
        }
	}
}
