/*
 * Builds a menu of six card tiles from the first workbook and sets their titles in the chosen
 * language. It also handles clicks on the tiles. Three tiles (colores, situacion and sombras) are
 * objects already in the scene, and the others are cloned from a template. Start picks the
 * language and places the tiles one by one with a pop-in animation. The language switch event
 * re-titles the tiles in place and updates GameState's card language. All click handlers share one
 * blocked flag, so only the first click in the menu takes effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CardsMenuController : MonoBehaviour
{
	private const string kWorkbook = "C00001";

	private const int kNumCards = 6;

	private const string kSpriteNameAgeES = "2anos_esp";

	private const string kSpriteNameAgeCAT = "2anos_cat";

	public FadeScript fadeController;

	public LoadInteractivaVisorFichasScript loadCardController;

	public GameObject cardItemToInstantiate;

	public Transform containerItems;

	public GameObject cardColores;

	public GameObject cardSituacion;

	public GameObject cardSombras;

	public tk2dSprite sprAge;

	public LanguageSwitch languageSwitchController;

	public ButtonAtras btnAtrasController;

	private Notebook currentWorkBook;

	private bool blocked;

	private static Dictionary<string, int> hh;

	private List<Notebook> listWorkBooks = new List<Notebook>();

	private List<Card> listNotebooksForCurrentWorkBook = new List<Card>();

	/// <summary>
	/// Slot i of the grid uses entry i of this array and of the title-key array below. Both arrays
	/// hold kNumCards entries.
	/// </summary>
	private string[] arraySpriteNamesForCards = new string[kNumCards]
	{
		"01_colores",
		"02_formas",
		"03_situacion",
		"04_sompras",
		"05_vocabulario",
		"06_emociones"
	};

	private string[] arrayKeysForLocalizedNamesForCards = new string[kNumCards]
	{
		"kMenuJuegosColores",
		"kMenuJuegosFormas",
		"kMenuJuegosSituacion",
		"kMenuJuegosSombras",
		"kMenuJuegosVocabulario",
		"kMenuJuegosEmociones"
	};

	/// <summary>
	/// Filled in grid-slot order. updateCardsForLanguage depends on this, because the controller at
	/// index i gets title key i.
	/// </summary>
	private List<CardItemController> listCardsControllers = new List<CardItemController>();

	private void Start()
	{
		setLocalizedTexts();
		listWorkBooks = NotebooksController.readNotebooks();
		// Only the first workbook is shown. An empty list throws here.
		currentWorkBook = listWorkBooks[0];
		listNotebooksForCurrentWorkBook = NotebooksController.notebooksInWorkbooks(currentWorkBook);
		// Titles use English when the active user language is "EN"; otherwise they use the app
		// language in GameState.Language.
		string language = (GameState.Instance.ActiveUserLanguaje.Equals("EN") ? GameState.Instance.ActiveUserLanguaje : GameState.Instance.Language);
		StartCoroutine(createCardsForLanguage(language));
		setLanguageForFichas(language);
	}

	private void Update()
	{
	}

	private void OnEnable()
	{
		// Subscription to the static event is paired with removal in OnDisable, so a disabled menu
		// receives no language changes.
		LanguageSwitch.onSwitchTouched += onSwitchLanguageChanged;
	}

	private void OnDisable()
	{
		LanguageSwitch.onSwitchTouched -= onSwitchLanguageChanged;
	}

	private void setLocalizedTexts()
	{
		// "VAL" shows the Catalan age sprite. Every other language, including unknown ones, shows
		// the Spanish sprite.
		switch (GameState.Instance.Language)
		{
		case "ES":
			sprAge.SetSprite(kSpriteNameAgeES);
			break;
		case "VAL":
			sprAge.SetSprite(kSpriteNameAgeCAT);
			break;
		default:
			sprAge.SetSprite(kSpriteNameAgeES);
			break;
		}
	}

	/// <summary>
	/// Places the tiles in a grid with columns at x = 213, 512 and 811 and rows at y = 460 and 170.
	/// Trace: colores takes (213,460). The first card is cloned at (512,460). The second card
	/// places situacion at (811,460) and moves to the next row. The third card places sombras at
	/// (213,170). The fourth and fifth cards are cloned at (512,170) and (811,170). The situacion
	/// and sombras slots use up a list card without showing it. Slots stay within the six-entry
	/// arrays only while the list holds at most five cards.
	/// </summary>
	private IEnumerator createCardsForLanguage(string _language)
	{
		float posX = 213f;
		float posY = 460f;
		float offsetX = 299f;
		float offsetY = 290f;
		int counter = 0;
		cardColores.transform.position = new Vector2(posX, posY);
		cardColores.GetComponent<CardItemController>().setCardTitle(LocalizedMessages.getLocalizedMessageForKeyAndLanguage(arrayKeysForLocalizedNamesForCards[0], _language));
		counter++;
		posX += offsetX;
		listCardsControllers.Add(cardColores.GetComponent<CardItemController>());
		cardColores.transform.localScale = Vector3.zero;
		cardColores.SetActive(true);
		iTween.ScaleTo(cardColores, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
		// The 0.08-second wait after each tile makes the tiles pop in one after another instead of
		// all at once.
		yield return new WaitForSeconds(0.08f);
		foreach (Card iteratingCard in listNotebooksForCurrentWorkBook)
		{
			if (counter == 2)
			{
				cardSituacion.transform.position = new Vector2(posX, posY);
				cardSituacion.GetComponent<CardItemController>().setCardTitle(LocalizedMessages.getLocalizedMessageForKeyAndLanguage(arrayKeysForLocalizedNamesForCards[counter], _language));
				listCardsControllers.Add(cardSituacion.GetComponent<CardItemController>());
				cardSituacion.transform.localScale = Vector3.zero;
				cardSituacion.SetActive(true);
				iTween.ScaleTo(cardSituacion, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
				yield return new WaitForSeconds(0.08f);
				posX = 213f;
				posY -= offsetY;
				counter++;
				continue;
			}
			if (counter == 3)
			{
				cardSombras.transform.position = new Vector2(posX, posY);
				cardSombras.GetComponent<CardItemController>().setCardTitle(LocalizedMessages.getLocalizedMessageForKeyAndLanguage(arrayKeysForLocalizedNamesForCards[counter], _language));
				listCardsControllers.Add(cardSombras.GetComponent<CardItemController>());
				cardSombras.transform.localScale = Vector3.zero;
				cardSombras.SetActive(true);
				iTween.ScaleTo(cardSombras, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
				yield return new WaitForSeconds(0.08f);
				posX += offsetX;
				counter++;
				continue;
			}
			// Cloned tiles get the workbook and card data. The scene-object tiles only get a
			// title.
			GameObject cardItem = Object.Instantiate(cardItemToInstantiate);
			cardItem.transform.SetParent(containerItems);
			cardItem.transform.position = new Vector2(posX, posY);
			cardItem.GetComponent<CardItemController>().parentNotebook = currentWorkBook;
			cardItem.GetComponent<CardItemController>().notebook = iteratingCard;
			cardItem.GetComponent<CardItemController>().Card = iteratingCard;
			cardItem.GetComponent<CardItemController>().setCardTitle(LocalizedMessages.getLocalizedMessageForKeyAndLanguage(arrayKeysForLocalizedNamesForCards[counter], _language));
			cardItem.GetComponent<CardItemController>().setCardSprite(arraySpriteNamesForCards[counter]);
			cardItem.transform.localScale = Vector3.zero;
			cardItem.SetActive(true);
			iTween.ScaleTo(cardItem, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f));
			listCardsControllers.Add(cardItem.GetComponent<CardItemController>());
			posX += offsetX;
			if (counter == 2)
			{
				posX = 213f;
				posY -= offsetY;
			}
			counter++;
			yield return new WaitForSeconds(0.08f);
		}
	}

	/// <summary>
	/// The stored card language maps "VAL" to "CAT", so card titles are looked up under "CAT" while
	/// the menu texts keep using "VAL".
	/// </summary>
	private void setLanguageForFichas(string _language)
	{
		GameState.Instance.ActiveUserLanguaje = _language;
		if (_language.Equals("VAL"))
		{
			GameState.Instance.ActiveUserLanguaje = "CAT";
		}
	}

	private void updateCardsForLanguage(string _language)
	{
		for (int i = 0; i < listCardsControllers.Count; i++)
		{
			// Assumes that the tile at index i still shows slot i, as in the order used by
			// createCardsForLanguage.
			listCardsControllers[i].setCardTitle(LocalizedMessages.getLocalizedMessageForKeyAndLanguage(arrayKeysForLocalizedNamesForCards[i], _language));
		}
	}

	private IEnumerator clickCardColores(tk2dUIItem item)
	{
		if (blocked)
		{
			yield break;
		}
		// blocked is never cleared in this class, so after one click every later tile click is
		// ignored.
		blocked = true;
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		yield return new WaitForSeconds(0.3f);
		StartCoroutine(fadeController.goToScene("Colores"));
	}

	private IEnumerator clickCardSituacion(tk2dUIItem item)
	{
		if (blocked)
		{
			yield break;
		}
		blocked = true;
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		yield return new WaitForSeconds(0.3f);
		StartCoroutine(fadeController.goToScene("Situacion"));
	}

	private IEnumerator clickCardSombras(tk2dUIItem item)
	{
		if (blocked)
		{
			yield break;
		}
		blocked = true;
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		yield return new WaitForSeconds(0.3f);
		StartCoroutine(fadeController.goToScene("Sombras"));
	}

	private void clickCard(tk2dUIItem item)
	{
		if (!blocked)
		{
			blocked = true;
			// The item's own controller then runs its click handling, which stores the card in
			// GameState and loads its scene.
			item.GetComponent<CardItemController>().clickCard(item);
		}
	}

	private void onSwitchLanguageChanged(bool englishOn)
	{
		// The switch turns English on or off. When it is off, the app language in
		// GameState.Language is used again.
		string language = ((!englishOn) ? GameState.Instance.Language : "EN");
		setLanguageForFichas(language);
		updateCardsForLanguage(language);
	}
}
