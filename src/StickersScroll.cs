using UnityEngine;

public class StickersScroll : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Body is empty; calling it has no effect.
	/// </summary>
	private void CreateStickerMenuItem(Sticker_MenuItem item, string path)
	{

	}
}
