using System.Collections;
using UnityEngine;

/// <summary>
/// Drag-to-container viewer. Declared here only with the members the shared element scripts
/// (ButtonScript, DraggableScript) call, so that they build; its card is not played yet.
/// </summary>
public class SeleccionArrastreScript : GeneralControllerScript {

	public void previousDraggable() {
	}

	public void nextDraggable() {
	}

	public IEnumerator selectedIsCorrect(bool correct, GameObject draggable, bool alreadyFoundContainer) {
		yield break;
	}
}
