/*
 * Sets the game language from the inspector field, restores a saved user language or falls back to
 * that one, and then fades to the Main scene.
 */
using UnityEngine;

public class LoadingSceneController : SceneController {

	public string strLanguage;

	void Start () {
		base.Start();

		GameState.Instance.Language = strLanguage.ToUpper();

		if(PlayerPrefs.HasKey("LanguageSelected")) {
			GameState.Instance.ActiveUserLanguaje = PlayerPrefs.GetString("LanguageSelected");
		}
		else {
			GameState.Instance.ActiveUserLanguaje = GameState.Instance.Language;
		}

		StartCoroutine(fadeController.goToScene("Main"));
	}
}
