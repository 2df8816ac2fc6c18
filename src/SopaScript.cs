using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Word-search viewer. The words are the solutions of the page's touchables; each is hidden in the
/// grid of cells, across or down, and the other cells get random letters. Dragging over cells
/// selects them; releasing checks the selected letters against the words not yet found.
/// </summary>
public class SopaScript : ViewerController {

	private const string kLetters = "ABCDEFGHIJKLMNÑOPQRSTUVWXYZ";

	public bool isSelecting;

	private List<GameObject> listSelectedCeldas = new List<GameObject>();

	void Start() {
		initCard();
		initPages();
		showInfoBox();
	}

	public override void Update() {
		if (SuccessSplashShowing) return;
		base.Update();
	}

	protected override void showElements() {
		foreach (GameObject prefab in currentPage.ListStaticsPrefabs) {
			prefab.GetComponent<StaticScript>().MainController = controller;
			prefab.GetComponent<StaticScript>().showStatics();
		}
		listWordsSopa.Clear();
		foreach (GameObject prefab in currentPage.ListTouchablesPrefabs) {
			prefab.GetComponent<TouchableScript>().showTouchable();
			StartCoroutine(prefab.GetComponent<TouchableScript>().loadSound());
			string word = prefab.GetComponent<TouchableScript>().Touchable.getLocalizedSolution();
			if (card.MuestraTexto) prefab.transform.Find("txtDescription").GetComponent<tk2dTextMesh>().text = word;
			if (card.NumWords == 0 || listWordsSopa.Count < card.NumWords) listWordsSopa.Add(word);
		}
		fillCeldas(hideWords());
		currentPage.SuccessGoals = listWordsSopa.Count;
	}

	/// <summary>
	/// Writes each word at a random place, across or down, where it only crosses equal letters; a
	/// word that finds no place within 100 tries is left out of the game.
	/// </summary>
	private char[,] hideWords() {
		char[,] grid = new char[card.NumFilas, card.NumColumnas];
		foreach (string word in new List<string>(listWordsSopa)) {
			bool placed = false;
			for (int attempt = 0; attempt < 100 && !placed; attempt++) {
				bool down = Random.Range(0, 2) == 1;
				int row = Random.Range(0, card.NumFilas);
				int column = Random.Range(0, card.NumColumnas);
				placed = (down ? row : column) + word.Length <= (down ? card.NumFilas : card.NumColumnas);
				for (int i = 0; placed && i < word.Length; i++) {
					char letter = grid[down ? row + i : row, down ? column : column + i];
					placed = letter == '\0' || letter == word[i];
				}
				for (int i = 0; placed && i < word.Length; i++) {
					grid[down ? row + i : row, down ? column : column + i] = word[i];
				}
			}
			if (!placed) listWordsSopa.Remove(word);
		}
		return grid;
	}

	/// <summary>
	/// Lays the cells out in rows from the page's default cell position, one cell size plus the
	/// card's increment apart, and writes their letters.
	/// </summary>
	private void fillCeldas(char[,] grid) {
		for (int i = 0; i < currentPage.ListCellsPrefabs.Count; i++) {
			GameObject celda = currentPage.ListCellsPrefabs[i];
			CeldaScript celdaScript = celda.GetComponent<CeldaScript>();
			Vector3 size = celdaScript.sprBackgroundUnSelected.GetBounds().size;
			int row = i / card.NumColumnas;
			int column = i % card.NumColumnas;
			celda.transform.parent = currentPage.PageContainer.transform;
			celda.transform.localPosition = new Vector3(currentPage.ElementCellDefault.PosInitialX + column * (size.x + card.Increment),
			                                            currentPage.ElementCellDefault.PosInitialY - row * (size.y + card.Increment), 0);
			celdaScript.ElementCelda.Row = row;
			celdaScript.ElementCelda.Column = column;
			celdaScript.ElementCelda.HasSolutionLetter = grid[row, column] != '\0';
			celdaScript.txtLetter.text = (celdaScript.ElementCelda.HasSolutionLetter ? grid[row, column] : kLetters[Random.Range(0, kLetters.Length)]).ToString();
			celdaScript.MainController = controller;
		}
	}

	public void addSelectedCelda(GameObject celda) {
		listSelectedCeldas.Add(celda);
	}

	/// <summary>
	/// The selected letters, in the order they were selected, make a word: one still to find is
	/// marked on its cells and counts a success; any other selection of two or more letters counts
	/// a fail.
	/// </summary>
	public void onCeldaRelease() {
		isSelecting = false;
		string word = string.Empty;
		foreach (GameObject celda in listSelectedCeldas) {
			word += celda.GetComponent<CeldaScript>().getCeldaLetter();
		}
		if (listWordsSopa.Remove(word)) {
			for (int i = 0; i < listSelectedCeldas.Count; i++) {
				listSelectedCeldas[i].GetComponent<CeldaScript>().IsSolution = true;
				listSelectedCeldas[i].GetComponent<CeldaScript>().effectWordCorrectWithDelay(i * 0.1f);
			}
			audioSourceSuccess.Play();
			currentPage.SuccessCounter++;
		} else if (listSelectedCeldas.Count > 1) {
			audioSourceFail.Play();
			currentPage.Fails++;
		}
		foreach (GameObject celda in listSelectedCeldas) {
			celda.GetComponent<CeldaScript>().deselectCelda();
		}
		listSelectedCeldas.Clear();
	}

	protected override void showExitoSplash() {
		StartCoroutine(showExitoSplashWithStarsAndDelay(System.Math.Max(1, 3 - currentPage.Fails), 1.5f));
	}
}
