/*
 * Groups a video item's title, cover sprite, file names, URLs and player object.
 */
using UnityEngine;

public struct videoItemInfo 
{
	public string title;
	public string coverSpriteName;
	public string videoFileName;
	public string audioFileName;
	public string videoUrlForDownload;
	public string videoURLForStreaming;
	public GameObject videoPlayer;
}
