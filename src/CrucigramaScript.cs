using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Crossword viewer. Each touchable or static with a solution is a clue whose word gets a row of
/// empty cells, from the page's default cell x, at the clue's height. Tapping a clue (or one of its
/// cells) selects its word; the keyboard's letters fill it, and a full word is checked.
/// </summary>
public class CrucigramaScript : ViewerController {

	private GameObject selectedElement;
	private List<GameObject> listSolvedElements = new List<GameObject>();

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
		currentPage.SuccessGoals = 0;
		foreach (GameObject prefab in currentPage.ListStaticsPrefabs) {
			StaticScript staticScript = prefab.GetComponent<StaticScript>();
			staticScript.MainController = controller;
			staticScript.showStatics();
			createCeldas(staticScript.Static.PosInitialY, staticScript.Static.getLocalizedSolution().ToUpper(), prefab, staticScript.listCeldasCrucigrama);
		}
		foreach (GameObject prefab in currentPage.ListTouchablesPrefabs) {
			TouchableScript touchable = prefab.GetComponent<TouchableScript>();
			touchable.showTouchable();
			StartCoroutine(touchable.loadSound());
			createCeldas(touchable.Touchable.PosInitialY, touchable.Touchable.getLocalizedSolution(), prefab, touchable.listCeldasCrucigrama);
		}
	}

	private void createCeldas(float y, string word, GameObject element, List<GameObject> celdas) {
		for (int i = 0; i < word.Length; i++) {
			GameObject celda = Instantiate(Resources.Load("Prefabs/Viewer/CeldaCrucigramaPrefab", typeof(GameObject))) as GameObject;
			CeldaCrucigrama celdaCrucigrama = celda.GetComponent<CeldaCrucigrama>();
			celdaCrucigrama.sprBackgroundUnSelected.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(currentPage.ElementCellDefault.ImageName));
			celdaCrucigrama.sprBackgroundSelected.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(currentPage.ElementCellDefault.ImageSustitucionName));
			celdaCrucigrama.letterGoal = word[i].ToString();
			celdaCrucigrama.touchablePrefab = element;
			celda.transform.parent = currentPage.PageContainer.transform;
			celda.transform.localPosition = new Vector3(currentPage.ElementCellDefault.PosInitialX + i * card.CellSize, y, 0);
			celdas.Add(celda);
			currentPage.ListCellsPrefabs.Add(celda);
		}
		if (word.Length > 0) currentPage.SuccessGoals++;
	}

	private List<GameObject> getCeldas(GameObject element) {
		TouchableScript touchable = element.GetComponent<TouchableScript>();
		return (touchable != null) ? touchable.listCeldasCrucigrama : element.GetComponent<StaticScript>().listCeldasCrucigrama;
	}

	/// <summary>
	/// Selects the clue's word, unselecting the word selected before unless it was solved. Solved
	/// words and elements without a word are not selected.
	/// </summary>
	public void onReleaseTouchableCrucigrama(GameObject element) {
		if (element == selectedElement || listSolvedElements.Contains(element) || getCeldas(element).Count == 0) return;
		if (selectedElement != null) selectedElement.SendMessage("unselectCeldasCrucigrama");
		selectedElement = element;
		element.SendMessage("selectCeldasCrucigrama");
	}

	/// <summary>
	/// Keyboard callback: writes the letter in the first empty cell of the selected word. The last
	/// letter checks the word: right marks it solved, wrong counts a fail and empties it.
	/// </summary>
	public void letterPressed(tk2dUIItem item) {
		if (selectedElement == null) return;
		List<GameObject> celdas = getCeldas(selectedElement);
		GameObject empty = celdas.Find(c => c.GetComponent<CeldaCrucigrama>().txtLetter.text.Length == 0);
		if (empty == null) return;
		empty.GetComponent<CeldaCrucigrama>().txtLetter.text = item.transform.FindChild("TextMesh").GetComponent<tk2dTextMesh>().text;
		if (celdas.Exists(c => c.GetComponent<CeldaCrucigrama>().txtLetter.text.Length == 0)) return;
		if (celdas.TrueForAll(c => c.GetComponent<CeldaCrucigrama>().isLetterCorrect())) {
			celdas[0].GetComponent<CeldaCrucigrama>().hideMarcador();
			listSolvedElements.Add(selectedElement);
			selectedElement = null;
			audioSourceSuccess.Play();
			currentPage.SuccessCounter++;
		} else {
			foreach (GameObject celda in celdas) celda.GetComponent<CeldaCrucigrama>().txtLetter.text = string.Empty;
			audioSourceFail.Play();
			currentPage.Fails++;
		}
	}

	protected override void showExitoSplash() {
		StartCoroutine(showExitoSplashWithStarsAndDelay(System.Math.Max(1, 3 - currentPage.Fails), 1.5f));
	}
}
