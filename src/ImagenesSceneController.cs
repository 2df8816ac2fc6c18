/*
 * Builds the image gallery scene: it sets the localized title and colors, lays out one thumbnail
 * per sprite name in a grid, and passes the full-size image paths to the image browser. Each
 * thumbnail gets the path at the same index, so the two collections must stay in the same order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ImagenesSceneController : SceneController {

	public tk2dTextMesh lblTitle;
	public tk2dSlicedSprite sprBackground;
	public tk2dSlicedSprite sprTopBar;
	public GameObject itemToInstantiate;
	public Transform imageItemsContainer;
	public ImageBrowserController imageBrowserController;

	// Sprite Names
	private string[] arraySpriteNamesLevel1 = new string[]{"01_min","02_min","03_min","04_min","05_min","06_min","07_min"};

	// big Image names
	private List<string> listImageNamesLevel1 = new List<string>{ "ImagesLevel1/01.jpg",
																  "ImagesLevel1/02.jpg",
																  "ImagesLevel1/03.jpg",
																  "ImagesLevel1/04.jpg",
																  "ImagesLevel1/05.jpg",
																  "ImagesLevel1/06.jpg",
																  "ImagesLevel1/07.jpg" };


	// Use this for initialization
	void Start () 
	{
		base.Start ();

		setLocalizedTexts ();
		applyColorScheme ();
		// The coroutine runs up to its first wait right away, so the browser is set up after only
		// the first thumbnail exists.
		StartCoroutine (setImageItems ());

		// inicializamos el image browser con la lista de imáges que queremos mostrar
		imageBrowserController.initImageBrowserWithImageList (listImageNamesLevel1);

	} // End Start



	#region Set Methods

	void setLocalizedTexts()
	{
		lblTitle.text = LocalizedMessages.getLocalizedMessageForKey ("kImagenes").ToUpper();
	}

	void applyColorScheme()
	{
		sprTopBar.color = colorScheme.colorTopBar;
		sprBackground.color = colorScheme.colorBottomBar;
	}

	// instanciamos los imageItems de la escena
	IEnumerator setImageItems(){

		// Three columns at x = -330, 0, 330; rows step down by 215, giving y = 180, -35, -250 for
		// the seven items.
		float posX = -330;
		float posY = 180;

		float offsetX = 330;
		float offsetY = -215;

		for (int i = 0; i < (arraySpriteNamesLevel1.Length); i++) 
		{

			GameObject imageItem = Instantiate (itemToInstantiate);
			imageItem.transform.SetParent (imageItemsContainer);

			imageItem.transform.localPosition = new Vector3(posX, posY,0);

			imageItem.GetComponent<ImageItemController>().setItem(arraySpriteNamesLevel1[i],listImageNamesLevel1[i]);

			// Starts at zero scale so the tween grows it in.
			imageItem.transform.localScale = Vector3.zero;
			imageItem.SetActive (true);


			iTween.ScaleTo (imageItem, iTween.Hash (
				"x", 1f, 
				"y", 1f, 
				"z", 1f,
				"easetype", iTween.EaseType.easeOutSine,
				"time", 0.2f
			)); 

			// After every third item (i = 2, 5) the row wraps back to the left column.
			if ((i+1)%3 == 0) {
				posX = -330;
				posY += offsetY;
			} else {
				posX = posX + offsetX;
			}


			// Staggers thumbnails 0.1 seconds apart.
			yield return new WaitForSeconds (0.1f);

		}

	}

	#endregion
}
