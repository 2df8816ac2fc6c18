/*
 * Plays a video in a full-screen panel with play, pause, restart and close buttons. setUpVideo
 * shows a spinner and loads the movie through prepareVideo. Once the movie is ready, it goes on
 * the screen's material, an audio clip is picked and playback starts; a failed load only hides the
 * spinner. Video and sound are driven separately, as a movie texture and an AudioSource on this
 * object, so each control acts on both. Start must run before setUpVideo because it fetches the
 * AudioSource.
 */
using UnityEngine;
using System.Collections;

public class VideoPlayer : MonoBehaviour {
	/// <summary>
	/// Delay between starting the audio and starting the movie on the first play after setup or
	/// restart.
	/// </summary>
	private const float kDelayForVideo = .26f;
	public GameObject screenBackGround;
	public GameObject screenVideo;
    public tk2dTextMesh lblVideoTitle;
	public GameObject btnPlay;
	public GameObject btnPause;
	public GameObject btnRestart;
	public GameObject btnClose;
	public tk2dSlicedSprite sprTopBar;
	public tk2dSlicedSprite sprBottomBar;
	public GameObject spinner;

	private MovieTexture movie;

	AudioSource audioSource;

	/// <summary>
	/// True after setup and after restart, so the next play uses the delay; playVideo clears it.
	/// </summary>
	bool firstTimePlayVideo = true;
	bool firstTimePauseVideo;

	// Use this for initialization
	void Start () {
		movie = null;
		audioSource = GetComponent<AudioSource>();
		setColorScheme();
	}

	/// <summary>
	/// Picks the scheme from the active user's age, 1 to 3; other ages, and Level3, get the
	/// fallback from Utils. Every tinted element takes colorTopBar.
	/// </summary>
	void setColorScheme(){
		string colorKey = string.Empty;
		switch (GameState.Instance.ActiveUserAge) {
            case 1:
                colorKey = Utils.kDictionaryKeyForColorSchemeForLevel1;
                break;
            case 2:
                colorKey = Utils.kDictionaryKeyForColorSchemeForLevel2;
                break;
            case 3:
                colorKey = Utils.kDictionaryKeyForColorSchemeForLevel3;
                break;
        }
		Utils.ColorScheme colS = Utils.getColorSchemeForKey(colorKey);
		sprTopBar.color = colS.colorTopBar;
		sprBottomBar.color = colS.colorTopBar;
		btnPlay.GetComponent<tk2dSprite>().color = colS.colorTopBar;
		btnPause.GetComponent<tk2dSprite>().color = colS.colorTopBar;
		btnRestart.GetComponent<tk2dSprite>().color = colS.colorTopBar;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Sets up video
	/// </summary>
	/// <param name="pathToVideo">Path to video.</param>
	public void setUpVideo(string pathToVideo, string title = "", string audioFileName = ""){
		Debug.Log("Setup video...");
		spinner.SetActive(true);
		// Stops any earlier movie before the new one loads.
		if(movie != null){
			movie.Stop();
		}
		screenBackGround.SetActive(true);
		btnPlay.SetActive(false);
		btnPause.SetActive(false);
		btnRestart.SetActive(false);
		btnClose.SetActive(true);
		firstTimePauseVideo = true;
        lblVideoTitle.text = title;
		iTween.RotateBy(spinner,iTween.Hash("z",180f,"time",300f,"easetype","linear","looptype",iTween.LoopType.loop));

		Debug.Log(("Video path: " + pathToVideo).Replace(" ","%20"));
		
		
		// The callback runs only after a successful load, once the movie is ready to play.
		StartCoroutine(prepareVideo(pathToVideo,(_movie)=>{
			if(_movie){

				movie = _movie;
				movie.Stop();

				// An empty audioFileName uses the movie's own track; otherwise a clip is loaded
				// from Resources, e.g. "song" is loaded from "VideoAudios/song".
				if(audioFileName.Equals(string.Empty)){
					audioSource.clip = movie.audioClip;
				} else {
					audioSource.clip = (AudioClip)Resources.Load("VideoAudios/" + audioFileName);
				}
				audioSource.Stop();
				screenVideo.GetComponent<Renderer>().material.mainTexture = movie;

				Debug.Log("Vamos allá");
				btnPlay.SetActive(true);
				spinner.SetActive(false);
				firstTimePlayVideo = true;
				// Playback starts by itself once loading ends.
				playVideo();
			}
		}));
		
	}

	/// <summary>
	/// Waits for the request to finish and then for the movie to be ready before handing it to the
	/// callback. A failed request only stops the spinner.
	/// </summary>
	IEnumerator prepareVideo(string pathToVideo, System.Action<MovieTexture> callback){
		Debug.Log("Prepara Video...");
		WWW www = new WWW(pathToVideo);
		while (!www.isDone)
		{
			yield return null;
		}
		if(www.error != null){
			spinner.SetActive(false);
			yield break;
		}

		movie = www.movie;
		while (!movie.isReadyToPlay)
		{
			yield return null;
		}
		callback(movie);
	}



	IEnumerator playAfterDelay(float delay){
		yield return new WaitForSeconds(delay);
		movie.Play();
	}

	IEnumerator playVideoAfterDelay(float delay){
		yield return new WaitForSeconds(delay);
		movie.Play();
	}



	/// <summary>
	/// Audio starts at once, while the movie either starts after kDelayForVideo on a first play or
	/// resumes immediately.
	/// </summary>
	void playVideo(){
		audioSource.Play();
		if(firstTimePlayVideo){
			StartCoroutine(playVideoAfterDelay(kDelayForVideo));
			firstTimePlayVideo = false;
		} else {
			movie.Play();
		}

		btnPlay.SetActive(false);
		btnPause.SetActive(true);
		btnRestart.SetActive(true);
		screenBackGround.SetActive(false);
	}

	void pauseVideo(){
		// Pauses the movie and the audio together, and playVideo later resumes both.
		movie.Pause();
		audioSource.Pause();
		btnPlay.SetActive(true);
		btnPause.SetActive(false);
		btnRestart.SetActive(true);
	}

	void restartVideo(){
		// Stopping rewinds both, and resetting the flag makes the next play use the delay again.
		movie.Stop();
		audioSource.Stop();
		firstTimePlayVideo = true;
		btnPlay.SetActive(true);
		btnPause.SetActive(false);
		btnRestart.SetActive(true);
		screenBackGround.SetActive(true);

	}

	/// <summary>
	/// Plays the video mobile from URL.
	/// </summary>
	/// <param name="url">URL.</param>
	public void playVideoMobileFromURL(string url){
	}

	void downButton(tk2dUIItem item){

	}

	void upButton(tk2dUIItem item){
	}

	/// <summary>
	/// Each button handler ignores a blocked button, runs the press effect and sound, waits 0.3 s,
	/// unblocks the button and then acts.
	/// </summary>
	IEnumerator clickBtnPlay(tk2dUIItem item)
	{
		if(item.GetComponent<ButtonUIScript>().getBlocked()) {
			yield break;
		}

			item.GetComponent<ButtonUIScript>().effectScale(item.gameObject,false);
			item.GetComponent<ButtonUIScript>().playSoundClickSecondary();
			yield return new WaitForSeconds(.3f);
			item.GetComponent<ButtonUIScript>().setBlocked(false);
			playVideo();
	}

	IEnumerator clickBtnPause(tk2dUIItem item)
	{
		if(item.GetComponent<ButtonUIScript>().getBlocked()) {
			yield break;
		}
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject,false);
		item.GetComponent<ButtonUIScript>().playSoundClickSecondary();
		yield return new WaitForSeconds(.3f);
		item.GetComponent<ButtonUIScript>().setBlocked(false);
		pauseVideo();
	}

	void clickBtnRestart(tk2dUIItem item)
	{
		if(item.GetComponent<ButtonUIScript>().getBlocked()) {
			return;
		}

		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject,false);
		item.GetComponent<ButtonUIScript>().playSoundClickSecondary();
		// Restart acts without the 0.3 s wait that play and pause use.
		item.GetComponent<ButtonUIScript>().setBlocked(false);
		restartVideo();
	}

	/// <summary>
	/// Stops and releases the movie, if it has loaded, then hides the player. Setting movie to null
	/// means setUpVideo skips its Stop call the next time it runs.
	/// </summary>
	IEnumerator clickBtnClose(tk2dUIItem item)
	{
		
		if(item.GetComponent<ButtonUIScript>().getBlocked()) {
			yield break;
		}

		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject,true);
		yield return new WaitForSeconds(.3f);
		item.GetComponent<ButtonUIScript>().setBlocked(false);
		spinner.SetActive(false);
		if(movie != null){
			movie.Stop();
		}
		audioSource.Stop();
		// VideoItemController reactivates this object with SetActive(true) before it calls
		// setUpVideo again.
		movie = null;
		btnClose.SetActive(false);
		gameObject.SetActive(false);
	}

	void clickScreen(tk2dUIItem item){
	}

}
