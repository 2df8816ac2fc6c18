using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drag-to-container viewer: each draggable goes onto a container of its list; a right drop
/// counts a success, a wrong one counts a fail and the draggable goes back to its start.
/// </summary>
public class SeleccionArrastreScript : GeneralControllerScript {

	private const string kActionValueDraggable = "arrastrable";

	// Index, among the draggables still to place, of the one the Forward/Backward "arrastrable"
	// buttons show.
	int draggableIndex;

	/// <summary>
	/// The "Arrastre" scene's controller also carries PuzzleScript; this one stays for every card
	/// type but "Puzzle".
	/// </summary>
	void Awake () {
		if (GameState.Instance.CurrenCard.Type.Equals("Puzzle")) Destroy(this);
	}

	void Start () {
		initCard();
		foreach (Page page in listPages) page.SuccessGoals = getNumGoals(page);
		calculateMaxFails();
		initPages();
		showInfoBox();
	}

	/// <summary>
	/// Consumable draggables: one goal for each that has a container. Otherwise one for each
	/// container.
	/// </summary>
	int getNumGoals (Page page) {
		if (!card.DraggablesConsumibles) return page.ListContainersPrefabs.Count;
		return page.ListDraggablesPrefabs.FindAll(d => d.GetComponent<DraggableScript>().Draggable.ListContainersIds.Count > 0).Count;
	}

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
			prefab.GetComponent<DraggableScript>().MainController = gameObject;
			prefab.GetComponent<DraggableScript>().showDraggable();
		}
		foreach (GameObject prefab in currentPage.ListStaticsPrefabs) {
			prefab.GetComponent<StaticScript>().MainController = gameObject;
			prefab.GetComponent<StaticScript>().showStatics();
		}
		foreach (GameObject prefab in currentPage.ListButtonsPrefabs) {
			prefab.GetComponent<ButtonScript>().MainController = gameObject;
			prefab.GetComponent<ButtonScript>().showButton();
			if (prefab.GetComponent<ButtonScript>().Button.ActionValue.Equals(kActionValueDraggable)) showDraggableAt(0);
		}
	}

	public void previousDraggable () {
		showDraggableAt(draggableIndex - 1);
	}

	public void nextDraggable () {
		showDraggableAt(draggableIndex + 1);
	}

	/// <summary>
	/// Shows only the draggable at that index (wrapping round) among those still to place.
	/// </summary>
	void showDraggableAt (int index) {
		List<GameObject> left = currentPage.ListDraggablesPrefabs.FindAll(d => d.GetComponent<tk2dUIItem>().enabled);
		if (left.Count == 0) return;
		draggableIndex = (index % left.Count + left.Count) % left.Count;
		foreach (GameObject prefab in left) prefab.SetActive(prefab == left[draggableIndex]);
	}

	/// <summary>
	/// Called by DraggableScript on each release. A consumable draggable placed right can't be
	/// dragged again; a wrong one goes back to its start when the card returns draggables.
	/// </summary>
	public IEnumerator selectedIsCorrect (bool correct, GameObject draggable, bool alreadyFoundContainer) {
		if (correct) {
			playAudioSuccess();
			currentPage.SuccessCounter++;
			if (card.DraggablesConsumibles) draggable.GetComponent<tk2dUIItem>().enabled = false;
			yield break;
		}
		if (alreadyFoundContainer) {
			Fails++;
			playAudioFail();
		} else {
			playAudioBounce();
		}
		if (card.ReturnDraggable) draggable.GetComponent<DraggableScript>().effectMoveToInitialPosition(0.5f);
	}
}
