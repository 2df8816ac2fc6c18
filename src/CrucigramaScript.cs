using UnityEngine;

/// <summary>
/// Crossword viewer. Declared here only with the member TouchableScript and StaticScript call, so
/// that they build; its card is not played yet.
/// </summary>
public class CrucigramaScript : ViewerController {

	public void onReleaseTouchableCrucigrama(GameObject element) {
	}
}
