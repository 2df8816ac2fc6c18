/*
 * Drives one entry in a video list, with its title, cover, download, delete and play buttons.
 * setItem fills the entry from a videoItemInfo and detects an existing local copy. setStatus then
 * picks which controls show from the requested mode and from the downloaded and downloading flags.
 * Downloads go through Downloader; the item subscribes to the shared static onTaskFinished event
 * and ignores other items' results. Playback opens the local file, or streams after a connectivity
 * check, in a shared VideoPlayer object, and both download and play also report a view to the
 * server.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;

public class VideoItemController : MonoBehaviour {

	/// <summary>
	/// In normal mode the item offers play or download. The downloading mode is a locked view. The
	/// deleting mode offers delete only for items already on disk.
	/// </summary>
	public enum tStatus{normal,downloading,deleting}

	public GameObject btnPlay;
	public GameObject btnBorrar;
	public GameObject containerDescargar;
	public GameObject containerProgreso;
	public GameObject layerDeactivated;

	public tk2dTextMesh lblTitle;
	public tk2dTextMesh lblDescargar;
	public tk2dTextMesh lblBorrar;
	public tk2dTextMesh lblProgreso;

	private string videoFileName;
	private string videoURLForDownload;
	private string videoURLForStreaming;
	private string audioFileName;

	/// <summary>
	/// Set when the file is found on disk or a download succeeds, and cleared by deleteVideo.
	/// </summary>
	private bool isDownloaded;
	private bool readyToPlay = true;
	private bool activated = true;

	private GameObject videoPlayer;

	/// <summary>
	/// True from the start of a download until its result arrives.
	/// </summary>
	private bool downloading;

	private tStatus status;

	public tk2dSprite sprBackground;


	// Use this for initialization
	void Start () {
		
	}

	public void setItem(videoItemInfo info){
		
		lblTitle.text = info.title;
		sprBackground.SetSprite(info.coverSpriteName);
		videoFileName = info.videoFileName;
		audioFileName = info.audioFileName;
		videoURLForDownload = info.videoUrlForDownload;
		videoURLForStreaming = info.videoURLForStreaming;
		videoPlayer = info.videoPlayer;
		lblDescargar.text = LocalizedMessages.getLocalizedMessageForKey("kDescargarVideos");
		// The .ogv extension is appended here, so info carries the name without it; this is also
		// the name matched against download results.
		videoFileName = videoFileName + ".ogv";
		
		// Only sets the flag when the file exists; it is not cleared here.
		if(Downloader.checkIfFileExists(videoFileName,Application.persistentDataPath)){
			isDownloaded = true;
		}
		
		// Reapplies the current status, which is normal on first use because it is the enum's
		// default.
		setStatus(status);
		

	}

	public void setStatus(tStatus _status){
		status = _status;
		switch(status){
			case tStatus.normal:
				activate();
				// While a download runs, the play button stays hidden; onDownloaderTaskComplete
				// brings it back.
				if(!downloading){
					showPlayButton();
				}
				hideBtnDelete();
				if(isDownloaded){
					hideDescargarContainer();
				} else {
					showDescargarContainer();
				}
				break;
			case tStatus.downloading:
				deactivate();
				showDescargarContainer();
				hideBtnPlay();
				hideBtnDelete();
				break;
			case tStatus.deleting:
				// In delete mode, a downloaded item stays usable with only the delete button,
				// while one not on disk is greyed out with its download bar.
				if(isDownloaded){
					activate();
					hideBtnPlay();
					hideDescargarContainer();
					if(!downloading)
						showBorrarButton();
					
				} else {
					deactivate();
					showDescargarContainer();
					hideBtnDelete();
					if(!downloading){
						showPlayButton();
					}
				}
				break;
		}
	}

	public void setFileName(string _fileName){
		videoFileName = _fileName;
	}

	public void setURLForStreaming(string _url){
		videoURLForStreaming = _url;
	}

	public void setURLForDownload(string _url){
		videoURLForDownload = _url;
	}

	void showBorrarButton(){
		btnBorrar.SetActive(true);
	}

	void hideBtnDelete(){
		btnBorrar.SetActive(false);	
	}

	void showPlayButton(){
		btnPlay.SetActive(true);
	}

	void hideBtnPlay(){
		btnPlay.SetActive(false);
	}

	void hideTopBar(){
		containerDescargar.transform.parent.gameObject.SetActive(false);
	}

	void deactivate(){
		layerDeactivated.SetActive(true);
		readyToPlay = false;
		activated = false;
	}

	void activate(){
		layerDeactivated.SetActive(false);
		activated = true;
		readyToPlay = true;
	}

		void showDescargarContainer(){
		containerDescargar.SetActive(true);
		containerDescargar.transform.parent.gameObject.SetActive(true);
	}

	void hideDescargarContainer(){
		containerDescargar.SetActive(false);
	}	

	public bool isThisVideoDownloaded(){
		return isDownloaded;
	}

	/// <summary>
	/// Returns the path segment between the last two slashes. For example, "x/123/v.ogv" gives idx1
	/// 5, idx2 1 and "123". With a single slash it returns everything before it, and the URL needs
	/// at least one slash or Substring throws.
	/// </summary>
	string getIdVideoFromUrl(string url){
		string id = string.Empty;
		int idx1 = url.LastIndexOf("/");
		int idx2 = url.Substring(0,idx1).LastIndexOf("/");
		id = url.Substring(idx2+1,idx1-idx2-1);

		Debug.Log("Id del video: " + id);
		return id;
	}

	/// <summary>
	/// Checks connectivity first and sends nothing when offline.
	/// </summary>
	void sendVideoInfoToServer(string videoURL){
		StartCoroutine(Downloader.checkInternetConnection((connected)=>{
			if(connected){
                StartCoroutine(Downloader.server_sendVideoInfo(getIdVideoFromUrl(videoURL)));
			}
		}));
	}

	void downButton(tk2dUIItem item){
	}

	void upButton(tk2dUIItem item){
	}

	void deleteVideo(){
		bool success = Downloader.deleteFile(videoFileName,Application.persistentDataPath);
		if(success) {
			btnBorrar.SetActive(false);
			isDownloaded = false;
			deactivate();
			btnPlay.SetActive(true);
			readyToPlay = false;
			showDescargarContainer();

		} else {
			Debug.Log("ERROR!!! No se ha podido borrar el fichero: " + videoFileName);
		}
	}

	void downloadVideo(){
		sendVideoInfoToServer(videoURLForDownload);
		// Subscribed before the download starts so the result cannot be missed; the handler
		// unsubscribes itself.
		Downloader.onTaskFinished += onDownloaderTaskComplete;
		btnPlay.SetActive(false);
		containerProgreso.SetActive(true);
		lblProgreso.text = "0%";
		downloading = true;
		StartCoroutine(Downloader.downloadFromUrl(videoURLForDownload,Application.persistentDataPath,videoFileName,(progress)=>{
			// The "#0" format rounds to a whole number, e.g. 42.7 shows "43%".
			lblProgreso.text = progress.ToString("#0") + "%";
		}));
	}

	IEnumerator clickButton(tk2dUIItem item)
	{
		if(item.GetComponent<ButtonUIScript>().getBlocked()) {
			Debug.Log("Boton bloqueado!!!");
			yield break;
		}

		if(item.CompareTag(Utils.kTagDeleteVideo))
		{
			Debug.Log("Borrando video: " + videoFileName);
			item.GetComponent<ButtonUIScript>().effectScale(item.gameObject,true);
			item.GetComponent<ButtonUIScript>().setBlocked(false);
			yield return new WaitForSeconds(.2f);
			deleteVideo();
		}

		// Ignored when the item is deactivated, already downloading or already on disk.
		if(item.CompareTag(Utils.kTagDownloadVideo) && activated)
		{
			Debug.Log("Descargando video: " + videoFileName);
			if(downloading || isDownloaded) yield break;
			
			item.GetComponent<ButtonUIScript>().effectScale(item.gameObject,true);
			item.GetComponent<ButtonUIScript>().setBlocked(false);
			yield return new WaitForSeconds(.2f);
			
			// The download starts only after the connectivity check succeeds; when offline, a
			// localized modal is shown and the play button restored.
			StartCoroutine(Downloader.checkInternetConnection((connected)=>{
				if(connected){
					downloadVideo();
				} else {
					Debug.Log("Sin internet!!!");
					ModalController.instance.showWithMessage(LocalizedMessages.getLocalizedMessageForKey("kSinInternet"));
					containerProgreso.SetActive(false);
					showPlayButton();
				}
			}));
		}
	}

	void downPlayButton(tk2dUIItem item){

	}

	IEnumerator clickPlayButton(tk2dUIItem item){
		if(item.GetComponent<ButtonUIScript>().getBlocked()) {
			yield break;
		}
		if(!readyToPlay) yield break;
		
		if(!activated) yield break;

		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject,true);
		yield return new WaitForSeconds(.3f);

		if(isDownloaded){
			string pathToVideo = "file://" + Path.Combine(Application.persistentDataPath,videoFileName);
			pathToVideo = pathToVideo.Replace(" ","%20");
			videoPlayer.SetActive(true);
			videoPlayer.GetComponent<VideoPlayer>().setUpVideo(pathToVideo,lblTitle.text,audioFileName);
			Debug.Log("Path al video en local: " + pathToVideo);
			Debug.Log("Reproduce video en local: " + pathToVideo);
		} else {
			StartCoroutine(Downloader.checkInternetConnection((connected)=>{
			if(connected){
				// Streaming uses the download URL, also with spaces escaped.
				string videoURL = videoURLForDownload;
				videoURL = videoURL.Replace(" ","%20");
				videoPlayer.SetActive(true);

				videoPlayer.GetComponent<VideoPlayer>().setUpVideo(videoURL,lblTitle.text,audioFileName);
				Debug.Log("Reproduce video desde URL: " + videoURL);
			} else {
				Debug.Log("Sin internet!!!");
				ModalController.instance.showWithMessage(LocalizedMessages.getLocalizedMessageForKey("kSinInternet"));
				containerProgreso.SetActive(false);
				showPlayButton();
			}
			}));
		}
		// Runs as soon as the playback branch starts, without waiting for the connectivity
		// callback above.
		sendVideoInfoToServer(videoURLForDownload);
		
	}

	/// <summary>
	/// The event is static and shared, so results for other items' files are ignored. The handler
	/// unsubscribes after its own result arrives, or when the item is destroyed.
	/// </summary>
	void onDownloaderTaskComplete(Downloader.DownloadedItemInfo info){
		if(!info.fileName.Equals(videoFileName)){
			return;
		}
		Debug.Log("Se ha terminado de descargar el fichero: " + info.fileName);
		downloading = false;
		if(!info.error){
			containerProgreso.SetActive(false);
			isDownloaded = true;
			hideDescargarContainer();
			// An item left deactivated, as in the downloading and deleting views, is reactivated
			// with the delete button rather than play.
			if(activated){
				showPlayButton();
			} else {
				activate();
				showBorrarButton();
			}
		} else {
			Debug.Log("ATENCION!!! Se ha producido un error en la descarga. Mensaje: " + info.errorInfo);
			ModalController.instance.showWithMessage(LocalizedMessages.getLocalizedMessageForKey("kSinConexion"));
			containerProgreso.SetActive(false);	
			showPlayButton();
		}
		Downloader.onTaskFinished -= onDownloaderTaskComplete;
	}

	void OnDestroy(){
		// Unsubscribes so the static event never calls back into a destroyed item.
		Downloader.onTaskFinished -= onDownloaderTaskComplete;
	}

}
