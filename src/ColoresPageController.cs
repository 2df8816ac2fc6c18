/*
 * Runs one page of a colour-matching exercise, in which the player picks which of four colour
 * buttons matches an uncoloured picture. A scene controller hands over the list of page items
 * through initWithPageItems, which shows the first item and opens the general info box. Colour
 * button clicks go through clickColor, selectColor and checkColor. A right answer colours the
 * picture, locks input and moves on to the next item after one second; a wrong answer shakes the
 * button and plays an error sound. The shared fields currentIndex, currentPageItemInfo and blocked
 * tie these steps together. After the last item the progress bar fills up and the success screen
 * is shown.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Collections.Generic;

public class ColoresPageController : MonoBehaviour {

	private const string kSpriteNameIndicatorOff = "bolo_blanco";
	private const string kSpriteNameIndicatorOn = "bolo_resaltado";
	private const string kSpriteNameGreenDeactivated = "verde";
	private const string kSpriteNameRedDeactivated = "rojo";
	private const string kSpriteNameYellowDeactivated = "amarillo";
	private const string kSpriteNameBlueDeactivated = "azul";
	private const string kSpriteNameGreenActivated = "verde_act";
	private const string kSpriteNameRedActivated = "rojo_act";
	private const string kSpriteNameYellowActivated = "amarillo_act";
	private const string kSpriteNameBlueActivated = "azul_act";
	
	/// <summary>
	/// Full width of the progress bar; each item finished adds an equal share of it.
	/// </summary>
	private const float kMaxWidthProgressBar = 211f;
	
	public SpriteRenderer renderer = null;
	public AudioSource audioSourceNarration = null;
	public AudioSource audioSourceFX = null;
	public AudioClip clipError = null;
	public AudioClip clipSuccess = null;
	public List<tk2dSprite> listIndicators = new List<tk2dSprite>();
	public tk2dSprite colorSelectedMarker = null;
	public InfoBoxScript infoBoxController = null;
	public ExitoScript exitoController = null;
	public tk2dSprite sprGreen = null;
	public tk2dSprite sprRed = null;
	public tk2dSprite sprYellow = null;
	public tk2dSprite sprBlue = null;
	public tk2dSlicedSprite sprProgressBar = null;
	public tk2dTextMesh lblTitle = null;
	
	private List<ColoresPageItemInfo> listPageItemsInfo = null;
	private ColoresPageItemInfo currentPageItemInfo;
	private int currentIndex;
	/// <summary>
	/// True from a correct answer until the next item is shown, so clicks made during the
	/// one-second transition are ignored.
	/// </summary>
	private bool blocked = false;
	private string currentSelectedColor = string.Empty;
	private string infoboxGeneralDescription = string.Empty;
	/// <summary>
	/// Makes sure the first item's narration starts only once, the first time the opening info box
	/// closes.
	/// </summary>
	private bool infoAlreadyShowed = false;
	private AudioClip infoboxGeneralAudio;

	/// <summary>
	/// Sets up the item shown on the page before the info box opens, so its description is then
	/// replaced by the general card text. The general text and audio are cached so showInfo(true)
	/// can restore them later.
	/// </summary>
	public void initWithPageItems(List<ColoresPageItemInfo> _listPageItemsInfo)
	{
		listPageItemsInfo = _listPageItemsInfo;
		
		Debug.Log("Tenemos estos items: " + listPageItemsInfo.Count);
		
		currentIndex = 0;
		// Index 0 does not start the narration here; onInfoboxHide starts it once the opening info
		// box is closed.
		showPageItem(currentIndex);
		
		infoboxGeneralDescription = LocalizedMessages.getLocalizedMessageForKeyAndLanguage("kColoresCardDescription", GameState.Instance.ActiveUserLanguaje);
		infoBoxController.setTitle(LocalizedMessages.getLocalizedMessageForKey("kColoresCardTitle"));
		infoBoxController.setDescription(infoboxGeneralDescription);

		string currentAudioFileName = "colores_audio_2_info_" + GameState.Instance.ActiveUserLanguaje;
		// The clip is loaded from Colores/<age>/, for example Colores/2/colores_audio_2_info_EN
		// for age 2 and language "EN".
		infoboxGeneralAudio = Resources.Load<AudioClip>(Path.Combine(Path.Combine("Colores", GameState.Instance.ActiveUserAge.ToString()), currentAudioFileName));

		infoBoxController.audioInstruccionesFicha.clip = infoboxGeneralAudio;
		StartCoroutine(infoBoxController.show());
	}

	void OnEnable()
	{
		InfoBoxScript.onInfoBoxHide += onInfoboxHide;
	}

	void OnDisable()
	{
		InfoBoxScript.onInfoBoxHide -= onInfoboxHide;
	}

	/// <summary>
	/// With true, shows the card's general text and audio; with false, shows the current item's
	/// text and clip. In both cases any narration that is playing is stopped.
	/// </summary>
	public void showInfo(bool withGeneralInfo)
	{
		if(withGeneralInfo)
		{
			infoBoxController.setDescription(infoboxGeneralDescription);
			infoBoxController.audioInstruccionesFicha.clip = infoboxGeneralAudio;
		}
		else 
		{
			infoBoxController.setDescription(LocalizedMessages.getLocalizedMessageForKeyAndLanguage(currentPageItemInfo.keyForInfo, GameState.Instance.ActiveUserLanguaje));
			infoBoxController.audioInstruccionesFicha.clip = currentPageItemInfo.audioClipForPageItem;
		}

		StartCoroutine(infoBoxController.show());
		
		audioSourceNarration.Stop();
	}

	/// <summary>
	/// Shows the uncoloured sprite, loads its narration and lights the matching page indicator.
	/// Narration is played automatically after 0.5 s only for items after the first.
	/// </summary>
	private void showPageItem(int index)
	{
		currentPageItemInfo = listPageItemsInfo[index];
		currentIndex = index;
		
		renderer.sprite = currentPageItemInfo.spriteWithNoColor;
		audioSourceNarration.clip = currentPageItemInfo.audioClipForPageItem;

        Debug.Log("Solucion para este item: " + currentPageItemInfo.colorName);

		turnIndicatorOn(currentIndex);

		if(currentIndex > 0)
		{
			Invoke("playNarration", 0.5f);
		}

		updateInfoDescription();
		updateInfoNarration();
	}

	private void showNextPageItem()
	{
		// Does nothing if the last item is already showing; rightColorSelected handles the end of
		// the list itself.
		if(currentIndex >= listPageItemsInfo.Count - 1)
		{
			return;
		}

		currentIndex++;

		// The bar is updated after the increment, so it shows how many items are done. For
		// example, with 5 items, moving to index 2 gives 2 × 42.2 = 84.4.
		updateProgressBar();
		
		showPageItem(currentIndex);

		// Clears the button highlight from the previous right answer; only after that is input
		// unlocked again.
		markAllColorButtonsAsUnselected();
		
		blocked = false;
	}

	private void updateInfoDescription()
	{
		infoBoxController.setDescription(LocalizedMessages.getLocalizedMessageForKeyAndLanguage(currentPageItemInfo.keyForInfo, GameState.Instance.ActiveUserLanguaje));
	}

	private void updateInfoNarration()
	{
		infoBoxController.audioInstruccionesFicha.clip = currentPageItemInfo.audioClipForPageItem;
	}

	private void updateProgressBar()
	{
		float maxWidthForEach = kMaxWidthProgressBar / listPageItemsInfo.Count;
        float currentWidth = currentIndex * maxWidthForEach;

		sprProgressBar.dimensions = new Vector2(currentWidth, sprProgressBar.dimensions.y);
	}

	private bool moreItemsToShow()
	{
		// False when the current item is the last one, so rightColorSelected knows whether to
		// advance or finish.
		return currentIndex < listPageItemsInfo.Count - 1;
	}

	private void playNarration()
	{
		audioSourceNarration.Play();
	}

	private void playFXError()
	{
		audioSourceFX.clip = clipError;
		audioSourceFX.Play();
	}

	private void playFXSuccess()
	{
		audioSourceFX.clip = clipSuccess;
		audioSourceFX.Play();
	}

	/// <summary>
	/// An empty selection is ignored. The comparison ignores case, so a button tagged "Green"
	/// matches the solution "green".
	/// </summary>
	private void checkColor(string colorSelectedByUser)
	{
		if(colorSelectedByUser.Equals(string.Empty))
		{
			return;
		}

		if (colorSelectedByUser.ToUpper().Equals(currentPageItemInfo.colorName.ToUpper()))
		{
			rightColorSelected();
		}
		else
		{
			errorColorSelected(colorSelectedByUser);
		}
	}

	/// <summary>
	/// Tags other than the four colour names leave every button unchanged.
	/// </summary>
	private void markCurrentColorButtonAsSelected()
	{
		switch(currentSelectedColor.ToUpper())
		{
		case "GREEN":
			sprGreen.SetSprite(kSpriteNameGreenActivated);
			break;
		case "RED":
			sprRed.SetSprite(kSpriteNameRedActivated);
			break;
		case "YELLOW":
			sprYellow.SetSprite(kSpriteNameYellowActivated);
			break;
		case "BLUE":
			sprBlue.SetSprite(kSpriteNameBlueActivated);
			break;
		}
	}

	private void markAllColorButtonsAsUnselected()
	{
		sprGreen.SetSprite(kSpriteNameGreenDeactivated);
		sprRed.SetSprite(kSpriteNameRedDeactivated);
		sprYellow.SetSprite(kSpriteNameYellowDeactivated);
		sprBlue.SetSprite(kSpriteNameBlueDeactivated);
	}

	/// <summary>
	/// The button stays highlighted and input stays locked until showNextPageItem resets them.
	/// </summary>
	private void rightColorSelected()
	{
		blocked = true;
		
		audioSourceNarration.Stop();

		renderer.color = Color.white;
		renderer.sprite = currentPageItemInfo.spriteColored;
		
		markCurrentColorButtonAsSelected();

		playFXSuccess();

		if(moreItemsToShow())
		{
			Invoke("showNextPageItem", 1f);
		}
		else 
		{
			Debug.Log("Hemos terminado");
			// Moves the index one past the last item so the progress bar reaches full width, for
			// example 5 × 211/5 = 211.
			currentIndex++;
			updateProgressBar();
			Invoke("showExito", 1f);

			audioSourceNarration.Stop();
		}
	}

	private void errorColorSelected(string colorSelected)
	{
		Color colorToSet = Color.black;
		
		switch(colorSelected.ToUpper())
		{
		case "GREEN":
			colorToSet = Color.green;
			// Shakes the wrong button by up to 5 units on x and y for 0.3 s.
			iTween.ShakePosition(sprGreen.gameObject, iTween.Hash("x", 5f, "y", 5f, "time", 0.3f));
			break;
		case "RED":
			colorToSet = Color.red;
			iTween.ShakePosition(sprRed.gameObject, iTween.Hash("x", 5f, "y", 5f, "time", 0.3f));
			break;
		case "YELLOW":
			colorToSet = Color.yellow;
			iTween.ShakePosition(sprYellow.gameObject, iTween.Hash("x", 5f, "y", 5f, "time", 0.3f));
			break;
		case "BLUE":
			colorToSet = Color.blue;
			iTween.ShakePosition(sprBlue.gameObject, iTween.Hash("x", 5f, "y", 5f, "time", 0.3f));
			break;
		}

		playFXError();
	}

	private void selectColor(GameObject color)
	{
		// The button's tag serves as the colour name that is compared with the solution.
		currentSelectedColor = color.tag;
		checkColor(currentSelectedColor);
	}

	private void turnIndicatorOn(int index)
	{
		for(int i = 0; i < listIndicators.Count; i++)
		{
			if(i == index)
			{
				listIndicators[i].SetSprite(kSpriteNameIndicatorOn);
			}
			else 
			{
				listIndicators[i].SetSprite(kSpriteNameIndicatorOff);
			}
		}
	}

	private void showExito()
	{
		StartCoroutine(exitoController.showExito());
	}

	/// <summary>
	/// Ignores the click while the page is locked after a right answer, or while the button itself
	/// reports that it is blocked.
	/// </summary>
	private void clickColor(tk2dUIItem item)
    {
		if(blocked)
		{
			return;
		}

		if(item.gameObject.GetComponent<ButtonUIScript>().getBlocked())
		{
			return;
		}

		selectColor(item.gameObject);
	}

	/// <summary>
	/// Runs as a coroutine so the button's scale effect can play for 0.3 s before the item's info
	/// box opens.
	/// </summary>
	private IEnumerator clickNarration(tk2dUIItem item)
    {
		if(blocked)
		{
			yield break;
		}
		
		if(item.gameObject.GetComponent<ButtonUIScript>().getBlocked())
		{
			yield break;
		}

		if(audioSourceNarration.isPlaying)
		{
			audioSourceNarration.Stop();
		}
		
		item.gameObject.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		
		yield return new WaitForSeconds(0.3f);
		
		showInfo(false);
	}

	public void clickImage()
    {
		Debug.Log("ClickImage...");
	}

	/// <summary>
	/// Runs on every info box hide event, but acts only the first time while still on the first
	/// item. It starts that item's narration after 1 s and points the info box at that item's clip
	/// and description.
	/// </summary>
	private void onInfoboxHide()
	{
		if (currentIndex == 0 && !infoAlreadyShowed)
		{
			infoAlreadyShowed = true;
			Invoke("playNarration", 1f);
			updateInfoNarration();
			Invoke("updateInfoDescription", 1f);
		}
	}
}
