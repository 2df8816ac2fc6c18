using System.Collections;

/// <summary>
/// Spot-the-differences viewer. Declared here only with the member TouchableScript calls, so that
/// it builds; its card is not played yet.
/// </summary>
public class DifferencesScript : ViewerController {

	public IEnumerator selectedIsCorrect(string touchableId) {
		yield break;
	}
}
