using UnityEngine;
using System.Collections;

public class ImageItemController : MonoBehaviour {

	public tk2dSprite sprItem;
	public ImageBrowserController imageBrowserController;

	private string spriteNameBigImage;

	// Use this for initialization
	void Start () 
	{
		
	}

	// recibe el nombre del sprite en la carpeta Resources/ que es donde se define la textura del item.
	// recibe el nombre del sprite de la imagen que se carga en el image browser

	public void setItem(string spriteName, string _spriteNameBigImage)
	{
		sprItem.SetSprite (spriteName);
		// Kept so a tap opens the matching full-size picture, which is not the thumbnail sprite.
		spriteNameBigImage = _spriteNameBigImage;
	}

	#region Clicks
	/// <summary>
	/// Stops early when the button is blocked. Otherwise it plays the scale effect and waits 0.3 s
	/// so the press animation can show before the viewer opens.
	/// </summary>
	IEnumerator clickImageItem(tk2dUIItem item)                                                         
	{                 
		Debug.Log ("Click en imageItem...");
		if (item.GetComponent<ButtonUIScript>().getBlocked()){
			yield break;                                                                                
		}
		
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject,true);
		yield return new WaitForSeconds(0.3f);

		imageBrowserController.showWithImageName (spriteNameBigImage);

	}
	#endregion
}
