/*
 * Builds one sticker menu entry from an image path. createStickerItem, run as a coroutine,
 * downloads the file with WWW, wraps the texture in a runtime tk2d sprite collection anchored at
 * its centre, shows it on ItemSprite and scales it to fit a 130 by 130 slot. The path is kept in
 * Path so CreateNewSticker can later spawn a Sticker at a fixed position that loads the same
 * image.
 */
using UnityEngine;
using System.Collections;

public class Sticker_MenuItem : MonoBehaviour
{
	public tk2dSprite ItemSprite;
	public string Path;

	public Transform Sticker;
	public ControllerPaintMenu CPMenu;

	private tk2dButton button;
	// Use this for initialization
	void Start ()
	{
		button = GetComponent<tk2dButton>();
		button.ButtonPressedEvent += ButtonPressed;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Returns the inverse of how far the sprite overflows the slot less a 10 unit margin. A 240 by
	/// 120 sprite is wider, so the factor is 240 / (130 - 10) = 2 and the result is 0.5; a 60 by
	/// 100 sprite is taller but within 130, so the factor stays 1 and so does the result.
	/// </summary>
	private float obtenerFactorEscalado(tk2dSprite sprite, Vector2 ContainerSize)
	{
		float returnFactor= 1;
		float margen = 10f;
		if (sprite.GetBounds().size.y > sprite.GetBounds().size.x)
		{
			if (sprite.GetBounds().size.y > ContainerSize.y)
			{
				returnFactor = sprite.GetBounds().size.y / (ContainerSize.y - margen);
			}
		}
		else
		{
			returnFactor = sprite.GetBounds().size.x / (ContainerSize.x- margen);
		}
		returnFactor = 1/returnFactor;
		return returnFactor;
	}

	public IEnumerator createStickerItem(string path)
	{
		Debug.Log("create stickermenuitem :" +path);
		Path = path;

		float scaleWidth =1;
		float scaleHeight =1;

		WWW componentFile = new WWW(path);
		// Yielding the WWW suspends the coroutine until the download finishes or fails.
		yield return componentFile;
		
		if (componentFile.error != null)
		{
			Debug.Log("URL ERROR*********" + componentFile.error);
		}
		else
		{
			Texture2D newComponentTexture = componentFile.texture;
			newComponentTexture.filterMode = FilterMode.Point;
			if (newComponentTexture == null)
			{	
				Debug.Log("Imagen del componente de avatar vacia");
			}

			tk2dSpriteCollectionSize sz2 = tk2dSpriteCollectionSize.ForTk2dCamera();
			tk2dSpriteCollectionData spriteData =
				tk2dRuntime.SpriteCollectionGenerator.CreateFromTexture(newComponentTexture, sz2, new Rect(0,0, newComponentTexture.width,newComponentTexture.height),
				                                                        new Vector2(newComponentTexture.width * 0.5f, newComponentTexture.height * 0.5f)); 
			spriteData.premultipliedAlpha = true;
			spriteData.material = new Material(Shader.Find("tk2d/PremulVertexColor"));	
			ItemSprite.SetSprite(spriteData,0);
			float scale = obtenerFactorEscalado(ItemSprite, new Vector2(130,130));
			ItemSprite.scale = new Vector3(scale,scale,1);
		}
		
		componentFile.Dispose();
		componentFile = null;
		
		// Runs on both the success and error paths, after the download object has been disposed.
		Resources.UnloadUnusedAssets();
	}

	void ButtonPressed(tk2dButton source)
	{
	}

	private IEnumerator CreateNewSticker()
	{
		Transform sticker_transform = Instantiate(Sticker,new Vector3(512,400,8),Quaternion.identity);
		Sticker stickerObject = sticker_transform.GetComponent<Sticker>();

		stickerObject.imagePath = Path;
		yield return StartCoroutine(stickerObject.updateImage()); 
	}
}
