/*
 * Wraps an AudioSource with play, pause and stop buttons, a draggable progress bar and a spinning
 * CD image, and announces each state change through static events that other components subscribe
 * to. SetSong greys the buttons out, loads a clip from Resources and then unblocks them, and the
 * click handlers do nothing while that block holds. Update moves the progress bar from the clip
 * position and keeps its own elapsed-time count. When that count reaches the clip length, Update
 * stops the player and raises the song-finished event. While the bar is being dragged, Update does
 * nothing.
 */
using UnityEngine;
using System.Collections;

public class KaraokePlayerController : MonoBehaviour {

	public tk2dUIScrollbar songProgressBar;
		
	public GameObject btnPlay;
	public GameObject btnPause;
	public GameObject btnStop;
	public GameObject btnPlayBlockedSprite;
	public GameObject btnPauseBlockedSprite;
	public GameObject btnStopBlockedSprite;

	public tk2dTextMesh lblLoading;

	public GameObject CDImage;
	public tk2dTextMesh lblCDMode;
	
	AudioSource audioSource;
	/// <summary>
	/// Set between the progress bar's press and release, so that Update does not overwrite the
	/// value the user is dragging.
	/// </summary>
	bool sliding = false;
	bool loadingSong;
	/// <summary>
	/// A frame-time counter kept apart from audioSource.time; it alone decides when the song ends,
	/// and it is reset on load and stop and moved to the new position after a seek.
	/// </summary>
	float timeSongElapsed;
	bool blocked;
	bool songFinished;
	bool CDModeOn;

	bool playing;

	/// <summary>
	/// The events are static, so subscribers hook the type rather than an instance; play and pause
	/// pass audioSource.time in seconds at the moment of the call.
	/// </summary>
	public delegate void delegatePlayerPlay(float time);
	public static event delegatePlayerPlay onPlayerPlay;

	public delegate void delegatePlayerPause(float atTime);
	public static event delegatePlayerPause onPlayerPause;

	public delegate void delegatePlayerStop();
	public static event delegatePlayerStop onPlayerStop;

	public delegate void delegatePlayerSongFinished();
	public static event delegatePlayerSongFinished onPlayerSongFinished;
	
	void Start () {
		audioSource = GetComponent<AudioSource>();

		SetUpLocalizedTexts();
	}

	void SetUpLocalizedTexts() {
		if(CDImage.activeInHierarchy) {
			lblCDMode.text = LocalizedMessages.getLocalizedMessageForKey("kReproduccionContinua");
		}

		lblLoading.text = LocalizedMessages.getLocalizedMessageForKey("kCargando") + "...";
	}
	
	void Update () {
		if(sliding) return;
		
		if(playing) {
			// Fraction of the clip played, from 0 to 1; for example, 30 s into a 120 s clip gives
			// 0.25.
			songProgressBar.Value = audioSource.time / audioSource.clip.length;

			// The end check sums deltaTime instead of reading audioSource.time, so a 120 s clip
			// stops on the first frame where the summed frame times reach 120.
			timeSongElapsed += Time.deltaTime;

			// Hemos terminado de reproducir la cancion, stop!!!
			if(audioSource.clip.length <= timeSongElapsed) {
				Debug.Log("Hemos terminado de reproducir la cancion");
				songFinished = true;
				// StopPlayer runs before the finished event, so subscribers already see playback
				// stopped at position 0.
				StopPlayer();

				// Notify songFinished
				if(onPlayerSongFinished != null) {
	                onPlayerSongFinished();
	            }
			}

		}

		if(loadingSong) {
			Debug.Log("Cargando cancion...");
		}

		// Si estamos en modo CD, rotamos la imagen del CD
		if(CDModeOn) {
			CDImage.transform.Rotate(-Vector3.forward * Time.deltaTime * 100);
		}
	}

	/// <summary>
	/// Levels 1 to 3 map to the keys Level1 to Level3, and any other level passes string.Empty;
	/// only the three button sprites are tinted.
	/// </summary>
	void setColorScheme() {
		string key = string.Empty;
		switch(GameState.Instance.CurrentLevelSelected) {
			case 1:
				key = "Level1";
				break;
			case 2:
				key = "Level2";
				break;
			case 3:
				key = "Level3";
				break;
		}

		Utils.ColorScheme colorScheme = Utils.getColorSchemeForKey(key);

		btnPlay.GetComponent<tk2dSprite>().color = colorScheme.colorTopBar;
		btnPause.GetComponent<tk2dSprite>().color = colorScheme.colorTopBar;
		btnStop.GetComponent<tk2dSprite>().color = colorScheme.colorTopBar;
	}

	/// <summary>
	/// Waits 0.5 s with the overlay shown, then loads the clip synchronously by Resources path, so
	/// a path with no AudioClip leaves the clip null. It resets the position, bar and counter,
	/// shows Play, unblocks and reports true. No stop event is raised.
	/// </summary>
	public IEnumerator SetSong(string songPath, System.Action<bool> finished) {
		blocked = true;
		showAsBlocked();

		yield return new WaitForSeconds(0.5f);

		Debug.Log("Cargando clip: " + songPath);
        loadingSong = true;
		audioSource.clip = Resources.Load(songPath) as AudioClip;
		audioSource.Stop();
		audioSource.time = 0;
		songProgressBar.Value = 0.0f;
		btnPlay.SetActive(true);
		btnPause.SetActive(false);

        loadingSong = false;

		timeSongElapsed = 0.0f;
		blocked = false;
		songFinished = false;
		showAsUnblocked();

		finished(true);
	}

	/// <summary>
	/// Starts the coroutine and ignores its result, so callers return before the clip is loaded.
	/// </summary>
	public void SetSong(string songPath) {
        StartCoroutine(SetSong(songPath, delegate(bool finished) {
            
        }));
    }

	void showAsBlocked() {
		btnPlayBlockedSprite.SetActive(true);
		btnPauseBlockedSprite.SetActive(true);
		btnStopBlockedSprite.SetActive(true);

		lblLoading.gameObject.SetActive(true);
	}

	void showAsUnblocked() {
		btnPlayBlockedSprite.SetActive(false);
		btnPauseBlockedSprite.SetActive(false);
		btnStopBlockedSprite.SetActive(false);

		lblLoading.gameObject.SetActive(false);
	}

	public void StopPlayer() {
		if(audioSource.clip != null) {
			audioSource.Stop();
            playing = false;
			btnPause.SetActive(false);
			btnPlay.SetActive(true);
			
			// Notify player stopped
			if(onPlayerStop != null) {
                onPlayerStop();
            }		
		}

		songProgressBar.Value = 0.0f;
		audioSource.time = 0.0f;

		timeSongElapsed = 0.0f;
	}

	/// <summary>
	/// Resumes from audioSource.time, which continues after a pause and starts at 0 after a stop;
	/// the play event carries that start time so that listeners can sync to it.
	/// </summary>
	public void Play() {
		if(audioSource.clip != null) {
			audioSource.Play();
            playing = true;
			songFinished = false;

			btnPause.SetActive(true);
			btnPlay.SetActive(false);

			// Notify player play
			if(onPlayerPlay != null) {
                onPlayerPlay(audioSource.time);
            }
		}
		else {
			Debug.Log("ERROR!!! No tenemos un clip valido!!!");
		}
	}	

	/// <summary>
	/// Keeps audioSource.time so that the next Play resumes there; unlike StopPlayer, it leaves the
	/// elapsed counter as it is.
	/// </summary>
	public void PausePlayer() {
		if(audioSource.clip != null) {
            playing = false;
			audioSource.Pause();

			btnPause.SetActive(false);
			btnPlay.SetActive(true);

			// Notify player pause
			if(onPlayerPause != null) {
                onPlayerPause(audioSource.time);
            }
		}
	}

	public void setCDMode(bool value) {
		CDModeOn = value;
		setScreenSleepTimeOut();
	}

	public bool isCDModeOn() {
		return CDModeOn;
	}

	void updateCDMode () {
		CDModeOn = !CDModeOn;
	}

	void setScreenSleepTimeOut() {
		if(CDModeOn) {
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
		else {
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}

	/// <summary>
	/// Returns at once while SetSong has the player blocked; it plays the click sound and waits 0.3
	/// s before acting, a pattern the other click handlers share.
	/// </summary>
	IEnumerator clickPlay(tk2dUIItem item) {
		if(blocked) yield break;

		item.GetComponent<ButtonUIScript>().playSoundClickSecondary();
		item.GetComponent<ButtonUIScript>().setBlocked(false);

		yield return new WaitForSeconds(0.3f);

		Play();
	}

	IEnumerator clickPause(tk2dUIItem item) {
		if(blocked) yield break;

		item.GetComponent<ButtonUIScript>().playSoundClickSecondary();
		item.GetComponent<ButtonUIScript>().setBlocked(false);

		yield return new WaitForSeconds(0.3f);

		// Notify pause player
		PausePlayer();
	}

	IEnumerator clickStop(tk2dUIItem item) {
		if(blocked) yield break;

		item.GetComponent<ButtonUIScript>().playSoundClickSecondary();
		item.GetComponent<ButtonUIScript>().setBlocked(false);

		yield return new WaitForSeconds(0.3f);
				
		// Notify stoped player
		StopPlayer();
	}

	IEnumerator clickCD(tk2dUIItem item) {
		if(blocked) yield break;

		item.GetComponent<ButtonUIScript>().playSoundClickSecondary();
		item.GetComponent<ButtonUIScript>().setBlocked(false);

		yield return new WaitForSeconds(0.3f);

		updateCDMode();
		setScreenSleepTimeOut();
	}

	void downSongProgressBar() {
		sliding = true;
	}

	/// <summary>
	/// On release, seeks to the bar fraction (0.5 of a 200 s clip gives 100 s) and syncs the
	/// counter to it. The play event is raised again only while audio is playing, so a seek made
	/// while paused notifies nobody.
	/// </summary>
	void upSongProgressBar() {
		audioSource.time = songProgressBar.Value * audioSource.clip.length;
		timeSongElapsed = audioSource.time;
		if(onPlayerPlay != null && audioSource.isPlaying) {
            onPlayerPlay(audioSource.time);
        }
		sliding = false;
	}
}
