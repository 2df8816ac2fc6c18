/*
 * Two-position switch between English and the app's base language from
 * GameState.Instance.Language. Start sets the base-language label and restores the English
 * position from ActiveUserLanguaje. A click, when enabled, flips englishOn and writes the choice
 * to GameState and PlayerPrefs. It then moves the knob and raises the static onSwitchTouched
 * event.
 */
using UnityEngine;
using System;

public class LanguageSwitch : MonoBehaviour {
	private Color kColorLabelDeactivated = new Color( 137.0f/255.0f, 137.0f/255.0f,137.0f/255.0f, 1);
	private Color kColorLabelActivated   = Color.black;

	public tk2dTextMesh lblIngles;
	public tk2dTextMesh lblIdiomaApp;

	public Transform trBolaSelectorIdioma;

	private bool englishOn = false;

	/// <summary>
	/// Only the first instance to wake is kept; later ones leave it unchanged.
	/// </summary>
	public static LanguageSwitch instance;

	private bool switchEnabled = true;

	void Awake() {
		if ( instance == null ) {
			instance = this;
		}
	}

	public delegate void delegateSwitchTouched ( bool englishOn );
	public static event delegateSwitchTouched onSwitchTouched;

	// Use this for initialization
	void Start () {
		if ( GameState.Instance.Language.Equals ("ES") ) {
			lblIdiomaApp.text = "español";
		}
		if ( GameState.Instance.Language.Equals ("VAL") ) {
			lblIdiomaApp.text = "català";
		}

		if (GameState.Instance.ActiveUserLanguaje.Equals ("EN")) {
			englishOn = true;
			moveSwitch ();
		}
	}

	private void changeLanguage() {
		// Example: englishOn false with Language "VAL" selects "VAL". PlayerPrefs gets the value
		// as is, and GameState gets it in upper case.
		string selectedAppLanguage = englishOn ? "EN" : GameState.Instance.Language;
		GameState.Instance.ActiveUserLanguaje = selectedAppLanguage.ToUpper ();

		PlayerPrefs.SetString ("LanguageSelected", selectedAppLanguage);

		// mover el switch de los idiomas en la barra
		moveSwitch();

		// anuncio del cambio de idioma
		if ( onSwitchTouched != null ) {
			onSwitchTouched (englishOn);
		}
	}

	private void moveSwitch () {
		if (englishOn) {
			// The knob sits at x = -25 for English and +25 for the base language. The active label
			// is black and the other is grey 137/255.
			trBolaSelectorIdioma.localPosition = new Vector3(-25f, 0f, 0f);
			lblIngles.color = kColorLabelActivated;
			lblIdiomaApp.color = kColorLabelDeactivated;
		} else {
			trBolaSelectorIdioma.localPosition = new Vector3(25f, 0f, 0f);
			lblIngles.color = kColorLabelDeactivated;
			lblIdiomaApp.color = kColorLabelActivated;
		}
	}

	public bool isEnglishSelected () {
		return englishOn;
	}

	public void setEnabled (bool _enabled) {
		switchEnabled = _enabled;
	}

	private void clickChangeLanguage(tk2dUIItem item)  {
		// After setEnabled(false), clicks are ignored with no sound and no state change.
		if (!switchEnabled) {
			return;
		}
		
		// The clicked item must carry a ButtonUIScript, or GetComponent returns null here.
		item.GetComponent<ButtonUIScript> ().playSoundClick ();
		
		englishOn = !englishOn;
		
		changeLanguage();
	}
}
