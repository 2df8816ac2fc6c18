/*
 * Loads the sprite atlas and card list for the notebook stored in GameState.CurrentNotebookCode,
 * then creates one tile per card. createAtlas must run before createCardsPrefabs, because it sets
 * the sprite collection used for each tile's background.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CardsController : MonoBehaviour
{
	protected Notebook currentNotebook;

	protected tk2dSpriteCollectionData spriteCollectionData;

	protected List<Card> listCards = new List<Card>();

	protected List<GameObject> listCardsPrefabs = new List<GameObject>();

	private void Start()
	{
	}

	public void createAtlas()
	{
		// An existing object named "SpriteCollection" is destroyed before the new atlas is loaded
		// from CurrentNotebookCode + "/atlas".
		if (GameObject.Find("SpriteCollection") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("SpriteCollection"));
		}
		spriteCollectionData = UtilitiesViewers.getAtlasFromPersistentPathFichas(GameState.Instance.CurrentNotebookCode + "/atlas");
	}

	public void createCards()
	{
		// Throws on the next line if no notebook matches the stored code and the lookup returns
		// null.
		currentNotebook = NotebooksController.getNotebookByID(GameState.Instance.CurrentNotebookCode);
		Debug.Log("CurrenNoteBook:" + currentNotebook.NotebookID);
		listCards = UtilitiesViewers.getCardsForWorkBook(currentNotebook);
		Debug.Log("Se han creado " + listCards.Count + " fichas.");
	}

	/// <summary>
	/// Reads GameState.Instance.ListCards, not listCards, and needs createAtlas to have run first
	/// so spriteCollectionData is set, and createCards so each card knows its notebook.
	/// </summary>
	public void createCardsPrefabs()
	{
		foreach (Card card in GameState.Instance.ListCards)
		{
			GameObject cardPrefab = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Cards/CardPrefab", typeof(GameObject))) as GameObject;
			tk2dSprite sprBackground = cardPrefab.transform.Find("sprBackground").GetComponent<tk2dSprite>();
			sprBackground.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(card.Image));
			// Sizes the click collider to the sprite's bounds, so the touch area matches the
			// image.
			sprBackground.GetComponent<BoxCollider>().size = new Vector3(sprBackground.GetBounds().size.x, sprBackground.GetBounds().size.y, sprBackground.GetBounds().size.z);
			// New tiles start at zero scale, so they stay invisible until other code scales them
			// up.
			cardPrefab.transform.localScale = new Vector2(0f, 0f);
			listCardsPrefabs.Add(cardPrefab);
			CardItemController cardItem = cardPrefab.GetComponent<CardItemController>();
			cardItem.parentNotebook = currentNotebook;
			cardItem.notebook = card;
			cardItem.Card = card;
		}
	}

	private void Update()
	{
	}
}
