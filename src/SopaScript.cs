using UnityEngine;

/// <summary>
/// Word-search viewer. Declared here only with the members CeldaScript calls, so that it builds;
/// its card is not played yet.
/// </summary>
public class SopaScript : ViewerController {

	public bool isSelecting;

	public void addSelectedCelda(GameObject celda) {
	}

	public void onCeldaRelease() {
	}
}
