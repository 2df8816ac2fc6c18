using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class UtilitiesViewers
{
	/// <summary>
	/// PlayerPrefs key under which GameState.Language keeps the app language.
	/// </summary>
	public const string kKeyAjustesLanguage = "AjustesLanguage";

	/// <summary>
	/// The notebooks ship inside StreamingAssets, under Resources: one "C*" folder per notebook,
	/// one "C*" folder per card inside it.
	/// </summary>
	public static string getPathToCuadernos()
	{
		return Application.streamingAssetsPath + "/Resources";
	}

	public static bool cuadernosInStreamingAssets()
	{
		return true;
	}

	/// <summary>
	/// "sol.png" gives "sol", the name of its sprite in the card's atlas.
	/// </summary>
	public static string stringWithoutExtension(string fileName)
	{
		return Path.GetFileNameWithoutExtension(fileName);
	}

	/// <summary>
	/// path is "<notebook>/<card>/atlas": the atlas is built from the images of that card folder,
	/// laid side by side in one texture, each sprite named after its file and as big as its image.
	/// </summary>
	public static tk2dSpriteCollectionData getAtlasFromPersistentPathFichas(string path)
	{
		string folder = getPathToCuadernos() + "/" + path.Substring(0, path.LastIndexOf('/'));
		string[] files = Directory.GetFiles(folder, "*.png");
		System.Array.Sort(files);
		List<Texture2D> images = new List<Texture2D>();
		int width = 0;
		int height = 0;
		foreach (string file in files)
		{
			Texture2D image = new Texture2D(2, 2);
			image.LoadImage(File.ReadAllBytes(file));
			images.Add(image);
			width += image.width;
			height = Mathf.Max(height, image.height);
		}
		Texture2D atlas = new Texture2D(Mathf.Max(width, 1), Mathf.Max(height, 1));
		string[] names = new string[files.Length];
		Rect[] regions = new Rect[files.Length];
		Vector2[] anchors = new Vector2[files.Length];
		int x = 0;
		for (int i = 0; i < images.Count; i++)
		{
			Texture2D image = images[i];
			for (int py = 0; py < image.height; py++)
			{
				for (int px = 0; px < image.width; px++)
				{
					atlas.SetPixel(x + px, py, image.GetPixel(px, py));
				}
			}
			names[i] = stringWithoutExtension(files[i]);
			regions[i] = new Rect(x, 0, image.width, image.height);
			anchors[i] = new Vector2(image.width * 0.5f, image.height * 0.5f);
			x += image.width;
		}
		atlas.Apply();
		return tk2dRuntime.SpriteCollectionGenerator.CreateFromTexture(atlas, tk2dSpriteCollectionSize.ForTk2dCamera(), names, regions, anchors);
	}

	/// <summary>
	/// The screen size the cards are laid out for.
	/// </summary>
	public static float getDesignResolutionWidth()
	{
		return 1024f;
	}

	public static float getDesignResolutionHeight()
	{
		return 768f;
	}

	/// <summary>
	/// The sprite's own pixels, cut from its atlas texture.
	/// </summary>
	public static Texture getTexture2D(tk2dBaseSprite sprite)
	{
		tk2dSpriteDefinition definition = sprite.CurrentSprite;
		Texture2D atlas = definition.material.mainTexture as Texture2D;
		Rect rect = definition.rect;
		Texture2D texture = new Texture2D((int)rect.width, (int)rect.height);
		for (int y = 0; y < texture.height; y++)
			for (int x = 0; x < texture.width; x++)
				texture.SetPixel(x, y, atlas.GetPixel((int)rect.x + x, (int)rect.y + y));
		texture.Apply();
		return texture;
	}

	/// <summary>
	/// A colour from "RRGGBB" or "RRGGBBAA" hex digits, with or without a leading '#'.
	/// </summary>
	public static Color hexToColor(string hex)
	{
		hex = hex.TrimStart('#');
		byte r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
		byte g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
		byte a = hex.Length >= 8 ? byte.Parse(hex.Substring(6, 2), System.Globalization.NumberStyles.HexNumber) : (byte)255;
		return new Color32(r, g, b, a);
	}

	/// <summary>
	/// The app language, as GameState keeps it.
	/// </summary>
	public static string getDefaultLanguage()
	{
		return GameState.Instance.Language;
	}

	public static string getPersistentDataPath()
	{
		return Application.persistentDataPath;
	}

	/// <summary>
	/// The cards of a workbook, read by NotebooksController.
	/// </summary>
	public static List<Card> getCardsForWorkBook(Notebook workbook)
	{
		return NotebooksController.notebooksInWorkbooks(workbook);
	}
}
