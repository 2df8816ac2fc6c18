/*
 * Drives the title screen: it localizes the labels and logo, slides the title in and keeps two
 * characters blinking on random timers. The button handlers share blockedButtons so that only one
 * runs at a time. Each plays a press effect, waits and then acts: it opens a page chosen by
 * language, shows or hides the credits, or stores the chosen age and fades to the Menu scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainController : SceneController {

	public GameObject title;
	public tk2dTextMesh lblBooks;
	public tk2dTextMesh lblInfo;
	public tk2dTextMesh lblAnyo;
	public tk2dTextMesh lblAnyos;
	public tk2dTextMesh lblCreditos;

	public Animator ratonAnimator;
	public Animator buhoAnimator;

	public GameObject containerCreditos;

	public Transform trLinkToPoliticas;
	public TMPro.TextMeshPro lblCreditosCustom;

	const string kSpriteNameLogoES = "logo_es";
	const string kSpriteNameLogoCAT = "logo_cat";

	const string kTriggerRatonParpadea= "triggerParpadea";
	const string kTriggerRatonBrazo = "triggerBrazos";

	const string kTriggerBuhoParpadea = "triggerParpadeo";
	const string kTriggerBuhoAlas = "triggerAlas";
	
	/// <summary>
	/// Chosen by Language: ES takes the _ES constant, and every other language takes the _CAT one.
	/// </summary>
	const string kLibrosURL_ES = "https://www.publisher-es.example/escondites";
	const string kLibrosURL_CAT = "https://www.publisher-cat.example/amagatalls";
	const string kGaldanixURL_ES = "https://www.publisher-es.example";
	const string kGaldanixURL_CAT = "https://www.publisher-cat.example";
	const string kPoliticaURL_ES = "https://www.publisher-net.example/derechos/datos.html";

	bool blocked;


	void Start () {
		base.Start	();

		setLocalizedTexts();
		setUpLocalizedLogo();

		StartCoroutine(showTitle());

		// Start timers for animations
		Invoke("playAnimationRatonBlink", Random.Range(5f, 10f));
		Invoke("playAnimationBuhoBlink", Random.Range(5f, 10f));
	}

	void setUpLocalizedLogo()
	{
		// Only VAL swaps to the CAT logo; every other language keeps the scene's sprite.
		if(GameState.Instance.Language.Equals("VAL")) {
			title.GetComponent<tk2dSprite>().SetSprite(kSpriteNameLogoCAT);
		}
	}

	IEnumerator showTitle() {
		yield return new WaitForSeconds(0.3f);
		// Tweens the title to (512, 700) over 0.3 s after a 0.3 s pause.
		iTween.MoveTo(title, iTween.Hash("x", 512f, "y", 700f ,"z", 1f, "easetype", iTween.EaseType.easeOutSine, "time", 0.3f));
	}

	void setLocalizedTexts() {
		lblBooks.text = LocalizedMessages.getLocalizedMessageForKey("kConoceLibros");
		lblInfo.text = LocalizedMessages.getLocalizedMessageForKey("kInfo");

		// Texto de niveles
		lblAnyo.text = LocalizedMessages.getLocalizedMessageForKey("kAnyo");
		lblAnyos.text = LocalizedMessages.getLocalizedMessageForKey("kAnyos");
		lblCreditosCustom.text = LocalizedMessages.getLocalizedMessageForKey("kCreditos");
	}

	void openUrl(string url) {
		Application.OpenURL(url);
	}

	void showCreditos() {
		if(GameState.Instance.Language.Equals("CAT") || GameState.Instance.Language.Equals("VAL")) {
			// For CAT and VAL, the policy link moves to (-31, -4294); other languages keep its
			// scene position.
			trLinkToPoliticas.localPosition = new Vector2(-31 + 0, -4042 - 252); 
		}

		containerCreditos.SetActive(true);
	}

	void hideCreditos() {
		containerCreditos.SetActive(false);
	}

	/////////////////////
	/// Button events //
	/////////////////////
	IEnumerator clickBtnLibros(tk2dUIItem item) {
		// The lock is released before the page opens, so the buttons work again on return.
		if(blockedButtons) yield break;

		blockedButtons = true;
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		
		yield return new WaitForSeconds(0.3f);

		blockedButtons = false;

		string url = GameState.Instance.Language.Equals("ES") ? kLibrosURL_ES : kLibrosURL_CAT;
		openUrl(url);
	}

	// Open link to the publisher website
	IEnumerator clickBtnGaldanix(tk2dUIItem item) {
		if(blockedButtons) yield break;

		blockedButtons = true;
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		
		yield return new WaitForSeconds(0.3f);

		blockedButtons = false;

		string url = GameState.Instance.Language.Equals("ES") ? kGaldanixURL_ES : kGaldanixURL_CAT;
		openUrl(url);
	}

	/// <summary>
	/// Also blocks its own button and never releases blockedButtons, since gotoMenu leaves the
	/// scene 0.2 s later. A tag other than Level1 or Level2 sets no age and plays no animation, but
	/// still goes to the menu.
	/// </summary>
	IEnumerator clickLevelItem(tk2dUIItem item) {
		if(blockedButtons) yield break;
		if(item.gameObject.GetComponent<ButtonUIScript>().getBlocked()) yield break;
				
		item.gameObject.GetComponent<ButtonUIScript>().playSoundClick();
		item.gameObject.GetComponent<ButtonUIScript>().setBlocked(true);
		blockedButtons = true;

		yield return new WaitForSeconds(0.3f);
		
		// Which level
		switch(item.tag) {
			case "Level1":
				// Jugar con peque
				Debug.Log("Seleccionado 1 año!!!");
				GameState.Instance.ActiveUserAge = 1;
				playAnimationRatonArms();
				break;
			case "Level2":
				// Jugar con peque
				Debug.Log("Seleccionado 2 año!!!");
				GameState.Instance.ActiveUserAge = 2;
				playAnimationBuhoAlas();
				break;
		}
		
		Invoke("gotoMenu", 0.2f);
	}

	// Open CREDITOS 
	IEnumerator clickBtnInfo(tk2dUIItem item) {
		// Holds the lock through the wait and frees it after showing the panel; it is also skipped
		// when the button reports itself blocked.
		if(blockedButtons) yield break;
		if(item.gameObject.GetComponent<ButtonUIScript>().getBlocked()) yield break;
	
		blockedButtons = true;
		item.gameObject.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);

		yield return new WaitForSeconds(0.3f);

		showCreditos();
		blockedButtons = false;
	}

	IEnumerator clickBtnCloseCreditos(tk2dUIItem item) {
		if(blockedButtons) yield break;
		if(item.gameObject.GetComponent<ButtonUIScript>().getBlocked()) yield break;
				
		blockedButtons = true;
		item.gameObject.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);

		yield return new WaitForSeconds(0.3f);

		hideCreditos();
		blockedButtons = false;
	}

	void clickScrollBar(tk2dUIItem item) {
		Debug.Log("Click en barra de scroll!!!");
	}

	IEnumerator clickLinkAtInfo(tk2dUIItem item) {
		if(blockedButtons) yield break;

		blockedButtons = true;
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		
		yield return new WaitForSeconds(0.2f);

		blockedButtons = false;

		// Esta URL solo esta en español o inglés
		openUrl(kPoliticaURL_ES);
	}

	void gotoMenu() {
		// Reached only through Invoke by name from clickLevelItem.
		StartCoroutine(fadeController.goToScene("Menu"));
	}

	void playAnimationRatonBlink() {
		ratonAnimator.SetTrigger(kTriggerRatonParpadea);

		// Reschedules itself by its string name, so renaming the method silently ends the loop.
		Invoke("playAnimationRatonBlink", Random.Range(3f, 5f));
	}

	void playAnimationRatonArms() {
		ratonAnimator.SetTrigger(kTriggerRatonBrazo);
	}

	void playAnimationBuhoBlink() {
		buhoAnimator.SetTrigger(kTriggerBuhoParpadea);

		Invoke("playAnimationBuhoBlink", Random.Range(3f, 5f));
	}

	void playAnimationBuhoAlas() {
		buhoAnimator.SetTrigger(kTriggerBuhoAlas);
	}
}
