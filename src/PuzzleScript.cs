using UnityEngine;

/// <summary>
/// Puzzle viewer: each piece goes onto its place (a container); PuzzleDraggableScript counts the
/// successes on the page and the fails here.
/// </summary>
public class PuzzleScript : GeneralControllerScript {

	/// <summary>
	/// The "Arrastre" scene's controller also carries SeleccionArrastreScript; this one stays only
	/// for "Puzzle" cards.
	/// </summary>
	void Awake () {
		if (!GameState.Instance.CurrenCard.Type.Equals("Puzzle")) Destroy(this);
	}

	void Start () {
		initCard();
		foreach (Page page in listPages) page.SuccessGoals = page.ListContainersPrefabs.Count;
		calculateMaxFails();
		initPages();
		showInfoBox();
	}

	/// <summary>
	/// The loaded draggables carry DraggableScript; a piece is played by PuzzleDraggableScript, which
	/// takes its place and data.
	/// </summary>
	protected override void showElements () {
		if (card.ImageBackGround.Length > 0) {
			sprBackground.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(card.ImageBackGround));
			sprBackground.SortingOrder = -1;
			sprBackground.GetComponent<MeshRenderer>().enabled = true;
		}
		foreach (GameObject prefab in currentPage.ListContainersPrefabs) {
			prefab.GetComponent<ContainerScript>().MainController = gameObject;
			prefab.GetComponent<ContainerScript>().showContainer();
		}
		foreach (GameObject prefab in currentPage.ListDraggablesPrefabs) {
			PuzzleDraggableScript piece = prefab.AddComponent<PuzzleDraggableScript>();
			piece.Prefab = prefab;
			piece.Draggable = prefab.GetComponent<DraggableScript>().Draggable;
			piece.MainController = gameObject;
			DestroyImmediate(prefab.GetComponent<DraggableScript>());
			piece.showDraggable();
		}
		foreach (GameObject prefab in currentPage.ListStaticsPrefabs) {
			prefab.GetComponent<StaticScript>().MainController = gameObject;
			prefab.GetComponent<StaticScript>().showStatics();
		}
	}
}
