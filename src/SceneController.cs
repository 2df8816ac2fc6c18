/*
 * Base for scene scripts: Start finds the FadeScript on the FadeScene object and picks a colour
 * scheme from the active user's age, keeping both in protected fields for subclasses.
 */
using UnityEngine;

public class SceneController : MonoBehaviour {

	protected FadeScript fadeController;
	protected bool blockedButtons;
	protected Utils.ColorScheme colorScheme;

	// Use this for initialization
	protected void Start () {
	
		fadeController  = GameObject.Find ("FadeScene").GetComponent<FadeScript>();
		setColorScheme ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	#region COLORSCHEME
	private void setColorScheme()
	{
		string key = string.Empty;
		// Ages 1 to 3 map to Level1 to Level3; any other age leaves the key empty.
		switch (GameState.Instance.ActiveUserAge) {
		case 1:	key = "Level1";	break;
		case 2: key = "Level2";	break;
		case 3: key = "Level3";	break;
		}

		colorScheme = Utils.getColorSchemeForKey (key);
	}
	#endregion
}
