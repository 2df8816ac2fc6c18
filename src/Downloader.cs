/*
 * Provides static coroutines that download a file to disk, check connectivity and report a video
 * view to a server, plus helpers that test for and delete files. downloadFromUrl reports progress
 * through a callback and announces its end through the static onTaskFinished event, which carries
 * a DownloadedItemInfo. Every subscriber receives every result, so listeners match on fileName.
 * The network work uses WWW requests polled frame by frame inside coroutines that a MonoBehaviour
 * must start.
 */
using System;
using System.Collections;
using UnityEngine;
using System.IO;

public class Downloader : MonoBehaviour
{
	public delegate void delegateTaskFinished(DownloadedItemInfo info);
	/// <summary>
	/// Static, so subscriptions outlive any one instance, and handlers have to remove themselves so
	/// they are not called after their object is gone.
	/// </summary>
	public static event delegateTaskFinished onTaskFinished;

	private const string kUrlServerGaldanix = "https://www.publisher.example/s/";

	private const float kTimeOut = 100f;
	
	private const float maxTimeDownloading = 60f;
	
	private float timeElapsed = 0f;

	public bool downloading = false;

	public struct DownloadedItemInfo
	{
		public bool error;
		public string errorInfo;
		/// <summary>
		/// Bare file name as passed to downloadFromUrl, not the full path.
		/// </summary>
		public string fileName;

		public static DownloadedItemInfo initWithInfo(bool _error,string _errorInfo,string _filename)
		{
			DownloadedItemInfo downloadInfo = new DownloadedItemInfo();
			downloadInfo.error = _error;
			downloadInfo.errorInfo = _errorInfo;
			downloadInfo.fileName = _filename;
			return downloadInfo;
		}
	}

	public static IEnumerator downloadFromUrl(string url,string savePath, string fileName, System.Action<float> callbackProgress)
	{
		WWW www = new WWW(url);
		bool error = false;
		float timeElapsed = 0f;
		// The limit is 60 seconds without progress, not total time, because the timer below resets
		// each time progress grows.
		float kTimeOut = maxTimeDownloading;
		string errorInfo = string.Empty;
		float lastProgress = -1f;
		
		while (!www.isDone)
		{
			timeElapsed += Time.deltaTime;
			// On timeout, listeners get an error with a localized message and no file is written.
			if(timeElapsed > kTimeOut){
				if(onTaskFinished != null)
					onTaskFinished(DownloadedItemInfo.initWithInfo(true,LocalizedMessages.getLocalizedMessageForKey("kSinConexion"),fileName));
				www.Dispose();
				yield break;
			}
			yield return null;
			// Progress is scaled to 0–100 before the callback, which is called unconditionally and
			// so must not be null.
			callbackProgress(www.progress * 100f);
			if(lastProgress < www.progress){
				lastProgress = www.progress;
				timeElapsed = 0f;
			}
			
		}

		if (www.error != null) 
		{
			error = true;
			errorInfo = www.error;
		}
		else 
			File.WriteAllBytes(Path.Combine(savePath, fileName), www.bytes);
		www.Dispose();

			if(onTaskFinished != null)
				onTaskFinished(DownloadedItemInfo.initWithInfo(error,errorInfo,fileName));
	
	}

	public static bool checkIfFileExists(string _file,string _path)
	{
		string absoluteFile = Path.Combine(_path, _file);
		return  File.Exists(absoluteFile);
	}

	public static bool deleteFile(string _file,string _path)
	{
		string absoluteFile = Path.Combine(_path, _file);
		if(Downloader.checkIfFileExists(_file,_path))
		{
			File.Delete(absoluteFile);
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Passes false to the callback on any request error to a fixed address; there is no timeout of
	/// its own.
	/// </summary>
	public static IEnumerator checkInternetConnection(System.Action<bool> action){
		Debug.Log("Conectando con Google...");
		WWW www = new WWW("http://google.com");
		yield return www;
		if(www.error != null) {
			action(false);
		} else {
			action(true);
		}
		www.Dispose();
	}
	
	/// <summary>
	/// Reports a viewing by requesting kUrlServerGaldanix + id + "/app_windows". It gives up
	/// silently after kTimeOut (100 s) without a reply.
	/// </summary>
	public static IEnumerator server_sendVideoInfo(string idVideo){
		float timer = 0;
		string url = kUrlServerGaldanix + idVideo + "/";
		url += "app_windows";
		string origen = "app_windows";
		WWW www = new WWW(url);
        
        while (!www.isDone)
            {
                // Unlike downloadFromUrl, this timer counts total wait time, and nothing is
                // reported on timeout.
                if (timer > kTimeOut)
                {
						yield break;
                }
                timer += Time.deltaTime;
                yield return null;
            }
        
 		yield return www;
		
		JSONObject response = new JSONObject(www.text, -2, false, false);
        //Comprueba si hay errores
        if (www.error != null)
        {
            Debug.Log("Se ha producido un error enviado la info al server de Galdanix...");
            Debug.Log("Error: " + www.error);
			yield break;
        }
		
	}
}
