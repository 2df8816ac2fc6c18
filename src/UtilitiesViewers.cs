using UnityEngine;

public class UtilitiesViewers
{
	/// <summary>
	/// PlayerPrefs key under which GameState.Language keeps the app language.
	/// </summary>
	public const string kKeyAjustesLanguage = "AjustesLanguage";
}
