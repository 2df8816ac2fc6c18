/*
 * Describes one main-menu entry and drives the button that shows it. MenuItem bundles a
 * localization key, a sprite name and a target scene. initWithItem fills the label and icon from
 * it and tints the background by user age. click plays a scale effect, then fades to the stored
 * scene.
 */
using UnityEngine;
using System.Collections;

public struct MenuItem{
	public string keyForLocalizedTitle;
	public string sceneToGo;
	public string spriteName;

	public static MenuItem initMenuItem(string _keyForLocalizedTitle, string _spriteName, string _sceneToGo){
		return new MenuItem(){
			keyForLocalizedTitle = _keyForLocalizedTitle,
			spriteName = _spriteName,
			sceneToGo = _sceneToGo
		};
	}
}


public class MenuItemController : MonoBehaviour {

	public tk2dTextMesh lblTitle;
	public tk2dSprite sprBackground, sprItem;
	public GameObject layerDisabled;
	public FadeScript fadeController;
	private MenuItem menuItem;

	public void initWithItem(MenuItem _menuItem){
		menuItem = _menuItem;
		lblTitle.text = LocalizedMessages.getLocalizedMessageForKey(menuItem.keyForLocalizedTitle);
		sprItem.SetSprite (menuItem.spriteName);
		setColorScheme ();
	}

	/// <summary>
	/// Only ages 1 and 2 have a scheme; any other age asks Utils for the empty key.
	/// </summary>
	private void setColorScheme(){
		string schemeToUse = string.Empty;
		switch (GameState.Instance.ActiveUserAge) {
		case 1:
			schemeToUse = "Level1";
			break;
		case 2:
			schemeToUse = "Level2";
			break;
		}

		Utils.ColorScheme colorSchemeMenuItem = Utils.getColorSchemeForKey (schemeToUse);
		sprBackground.color = colorSchemeMenuItem.colorBottomBar;
	}

	IEnumerator click(tk2dUIItem item){
		// A blocked button ends the coroutine before any effect or scene change.
		if(item.GetComponent<ButtonUIScript>().getBlocked())
		{
			yield break;
		}

		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		
		// The 0.3 second wait lets the scale effect show before the fade begins.
		yield return new WaitForSeconds(0.3f);

		StartCoroutine(fadeController.goToScene(menuItem.sceneToGo));
	}
}
