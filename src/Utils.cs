/*
 * Holds shared string constants for object tags, resource folders, scene names and language codes,
 * and the color schemes for bars, text and buttons. The schemes live in a static dictionary keyed
 * by level name, and getColorSchemeForKey returns a fixed fallback scheme whenever a key has no
 * entry.
 */
using System.Collections.Generic;
using UnityEngine;


public class Utils
{
	
	public const string kTagLevel1 = "Level1";
	public const string kTagLevel2 = "Level2";
	public const string kTagLevel3 = "Level3";
	public const string kTagKaraoke = "Karaoke";
	public const string kTagVideos = "Videos";
	public const string kTagCuentos = "Cuentos";
	public const string kTagOraciones = "Oraciones";

	/// <summary>
	/// VideoItemController compares these tags with CompareTag to tell its delete and download
	/// buttons apart.
	/// </summary>
	public const string kTagDeleteVideo = "BorraVideo";
	public const string kTagDownloadVideo = "DescargaVideo";

	public const string kResourcesFolderForHabitos = "Habitos";
	public const string kResourcesFolderForBits = "Bits";
	public const string kResourcesFolderForSongs = "Canciones";
	public const string kResourcesFolderForColores = "Colores";
	public const string kResourcesFolderForSituacion = "Situacion";
	public const string kResourcesFolderForSombras = "Sombras";

	public const string kSceneBits = "Bits";
	public const string kSceneHabitos = "Habitos";
	public const string kSceneImagenes = "Imagenes";
	public const string kSceneKaraoke = "Karaoke";
	public const string kSceneMain = "Main";
	public const string kSceneOraciones = "Oraciones";
	public const string kSceneVideos = "Videos";
	public const string kSceneCuentos = "VideoCuentos";

	public const string kSceneMenu = "Menu";
	public const string kSceneMenuJuegos = "CardsMenu";
	public const string kSceneColores = "Colores";
	public const string kSceneSituacion = "Situacion";
	public const string kSceneSombras = "Sombras";
	

	public const string kIdiomaCastellano = "ES";
	public const string kIdiomaValenciano = "VAL";
	public const string kIdiomaGalego = "GAL";
	public const string kIdiomaEuskera = "EU";
	public const string kIdiomaEnglish = "EN";
	public const string kIdiomaCatalan = "CAT";
	

	/// <summary>
	/// A value type, so the schemes handed out are copies, and editing one leaves the dictionary
	/// unchanged.
	/// </summary>
	public struct ColorScheme
	{
		public Color colorTopBar;
		public Color colorBottomBar;
		public Color colorFont;
		public Color colorForButtons;

		public static ColorScheme initWithColors(Color _colorTopBar,Color _colorBottomBar,Color _colorFont,Color _colorForButtons)
		{
			ColorScheme sCol = new ColorScheme();
			sCol.colorBottomBar = _colorBottomBar;
			sCol.colorTopBar = _colorTopBar;
			sCol.colorFont = _colorFont;
			sCol.colorForButtons = _colorForButtons;
			return sCol;
		}
	}

	/// <summary>
	/// Keys for dictColorSchemes; VideoPlayer chooses among Level1 to Level3 from the active user's
	/// age.
	/// </summary>
	public const string kDictionaryKeyForColorSchemeForHome = "Home";
	public const string kDictionaryKeyForColorSchemeForLevel1 = "Level1";
	public const string kDictionaryKeyForColorSchemeForLevel2 = "Level2";
	public const string kDictionaryKeyForColorSchemeForLevel3 = "Level3";

	/// <summary>
	/// Channels are given as 0–255 values divided by 255f to get Unity's 0–1 range, e.g. 245/255f ≈
	/// 0.961. The Level2 top bar uses the three-argument Color constructor, so its alpha is 1.
	/// There is no Level3 entry, so that key gets the fallback.
	/// </summary>
	public static Dictionary<string, ColorScheme> dictColorSchemes = new Dictionary<string, ColorScheme>
	{
		{kDictionaryKeyForColorSchemeForHome, ColorScheme.initWithColors(new Color(245/255f,228/255f,78/255f,255/255f),new Color(253/255f,248/255f,210/255f,255/255f),new Color(151/255f,113/255f,169/255f,255/255f),new Color(151/255f,113/255f,169/255f,255/255f))},
		{kDictionaryKeyForColorSchemeForLevel1, ColorScheme.initWithColors(new Color(245/255f,228/255f,78/255f,255/255f),new Color(253/255f,248/255f,210/255f,255/255f),new Color(151/255f,113/255f,169/255f,255/255f),new Color(132/255f,125/255f,45/255f,255/255f))},
		{kDictionaryKeyForColorSchemeForLevel2, ColorScheme.initWithColors(new Color(153/255f,216/255f,249/255f),new Color(228/255f,245/255f,253/255f,255/255f),new Color(246/255f,166/255f,11/255f,255/255f),new Color(0/255f,172/255f,240/255f,255/255f))},
	};

	/// <summary>
	/// Starts from the fallback and replaces it only when TryGetValue finds the key; a null key
	/// makes TryGetValue throw ArgumentNullException.
	/// </summary>
	public static ColorScheme getColorSchemeForKey(string colorKey)
	{
		ColorScheme sCol = new ColorScheme();
		sCol = ColorScheme.initWithColors(new Color(151/255f,113/255f,169/255f,255/255f),new Color(210/255f,197/255f,223/255f,255/255f),new Color(151/255f,113/255f,169/255f,255/255f),new Color(151/255f,113/255f,169/255f,255/255f));
		ColorScheme found;
		if(dictColorSchemes.TryGetValue(colorKey, out found))
			sCol = found;

		return sCol;
	}

	public const string kKeyForLanguageSelected = "LanguageSelected";


}
