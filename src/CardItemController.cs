/*
 * Drives one card tile in a menu. It shows the card's localized title and atlas sprite, and reacts
 * to a click. A click stores the parent notebook code and the card in GameState, plays a scale
 * effect, waits 0.3 seconds, and then loads a scene chosen from the card's Type. Menu code sets
 * notebook, Card and parentNotebook on the tile before any of these methods run. notebook is the
 * field that title lookup and scene choice read. The scene change goes through a FadeScene object
 * when one exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CardItemController : MonoBehaviour
{
	public Card notebook;

	private Card card;

	public tk2dTextMesh name;

	public Notebook parentNotebook;

	public tk2dSprite cardSprite;

	private bool blocked;

	public Card Card
	{
		get
		{
			return card;
		}
		set
		{
			card = value;
		}
	}

	public string CardName
	{
		get
		{
			return card.FolderName;
		}
		set
		{
			card.FolderName = value;
		}
	}

	/// <summary>
	/// Returns an empty string when no card is set or when the title has no entry for the active
	/// language. The result is never null unless the stored entry's ToString returns null.
	/// </summary>
	private string getCardTitle()
	{
		if (notebook == null)
		{
			Debug.Log("***ESTO ES UN ERROR *** No se encuentra la card para extraer el titulo del infobox.");
			return string.Empty;
		}
		Dictionary<object, object> titles = notebook.Title;
		if (titles.ContainsKey(GameState.Instance.ActiveUserLanguaje))
		{
			return titles[GameState.Instance.ActiveUserLanguaje].ToString();
		}
		return string.Empty;
	}

	public void setCardTitle(string _title)
	{
		name.text = _title;
	}

	public void setCardSprite(string _spriteName)
	{
		cardSprite.SetSprite(_spriteName);
	}

	public IEnumerator itemUpdate()
	{
		// Title text is upper-cased before display. A null ImageLocation on the next line would
		// throw.
		name.text = getCardTitle().ToUpper();
		if (notebook.ImageLocation.Length > 2)
		{
			tk2dSpriteCollectionData atlasFromPersistentPathFichas = UtilitiesViewers.getAtlasFromPersistentPathFichas(GameState.Instance.CurrentNotebookCode + "/" + notebook.FolderName + "/atlas");
			cardSprite.SetSprite(atlasFromPersistentPathFichas, UtilitiesViewers.stringWithoutExtension(notebook.ImageLocation));
		}
		// Yields once so the method can run as a coroutine. All of its work is done before the
		// yield.
		yield return 0;
	}

	public void clickCard(tk2dUIItem item)
	{
		if (!blocked)
		{
			// Set on the first click and never cleared in this class, so later clicks on this tile
			// do nothing until it is created again.
			blocked = true;
			item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
			// GameState is written before the scene loads so the next scene can read the current
			// notebook and card.
			GameState.Instance.CurrentNotebookCode = parentNotebook.NotebookID;
			GameState.Instance.CurrenCard = notebook;
			StartCoroutine(loadCard());
		}
	}

	public IEnumerator loadCard()
	{
		// The delay gives the scale effect time to play before the scene changes. A Type with no
		// matching branch loads nothing, and the tile stays blocked.
		yield return new WaitForSeconds(0.3f);
		if (notebook.Type.Equals("Arrastre"))
		{
			StartCoroutine(loadCardFromFadeScene("Arrastre"));
		}
		else if (notebook.Type.Equals("Translation"))
		{
			StartCoroutine(loadCardFromFadeScene("SeleccionOrdenadoTexto"));
		}
		else if (notebook.Type.Equals("Seleccion"))
		{
			StartCoroutine(loadCardFromFadeScene("SeleccionObjetivos"));
		}
		else if (notebook.Type.Equals("Memory"))
		{
			StartCoroutine(loadCardFromFadeScene("Memory"));
		}
		else if (notebook.Type.Equals("Difference"))
		{
			StartCoroutine(loadCardFromFadeScene("Differences"));
		}
		else if (notebook.Type.Equals("Pintar"))
		{
			StartCoroutine(loadCardFromFadeScene("Paint"));
		}
		else if (notebook.Type.Equals("Count"))
		{
			StartCoroutine(loadCardFromFadeScene("Contar"));
		}
		else if (notebook.Type.Equals("Ahorcado"))
		{
			StartCoroutine(loadCardFromFadeScene("Ahorcado"));
		}
		else if (notebook.Type.Equals("Crucigrama"))
		{
			StartCoroutine(loadCardFromFadeScene("Crucigrama"));
		}
		else if (notebook.Type.Equals("Laberinto"))
		{
			StartCoroutine(loadCardFromFadeScene("Laberinto"));
		}
		else if (notebook.Type.Equals("Wordsearch"))
		{
			StartCoroutine(loadCardFromFadeScene("SopaLetrasScene"));
		}
		else if (notebook.Type.Equals("Puzzle"))
		{
			// "Puzzle" cards load the same scene as "Arrastre" cards.
			StartCoroutine(loadCardFromFadeScene("Arrastre"));
		}
		else if (notebook.Type.Equals("Libre"))
		{
			StartCoroutine(loadCardFromFadeScene("Libre"));
		}
		else if (notebook.Type.Equals("Trazo"))
		{
			StartCoroutine(loadCardFromFadeScene("Trazo"));
		}
		else if (notebook.Type.Equals("SelectPaint"))
		{
			StartCoroutine(loadCardFromFadeScene("PintarSeleccion"));
		}
		else if (notebook.Type.Equals("Arrastre"))
		{
			if (notebook.HasOrder)
			{
				Debug.Log("Cargo la escena de seleccionArrastreOrdenado...");
				StartCoroutine(loadCardFromFadeScene("SeleccionArrastreOrdenadoInternacional"));
			}
			else
			{
				Debug.Log("Cargo la escena de seleccionArrastre...");
				StartCoroutine(loadCardFromFadeScene("Arrastre"));
			}
		}
		else if (notebook.Type.Equals("Memory"))
		{
			StartCoroutine(loadCardFromFadeScene("Memory"));
		}
		else if (notebook.Type.Equals("Difference"))
		{
			StartCoroutine(loadCardFromFadeScene("Differences"));
		}
		else if (notebook.Type.Equals("Ahorcado"))
		{
			StartCoroutine(loadCardFromFadeScene("Ahorcado"));
		}
	}

	/// <summary>
	/// Uses FadeScript.goToScene on the object named "FadeScene" when it exists. Without that
	/// object it loads the scene at once with Application.LoadLevel, so there is no fade.
	/// </summary>
	private IEnumerator loadCardFromFadeScene(string sceneName)
	{
		GameObject fadeScene = GameObject.Find("FadeScene");
		if (fadeScene != null)
		{
			StartCoroutine(fadeScene.GetComponent<FadeScript>().goToScene(sceneName));
		}
		else
		{
			Application.LoadLevel(sceneName);
		}
		yield break;
	}
}
