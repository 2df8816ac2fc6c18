/*
 * Shows the manita cursor while the pointer is over this object's collider, and restores the
 * default cursor on exit.
 */
using UnityEngine;

public class MouseOver : MonoBehaviour {
	Texture2D customCursor;

	void Start () {
		customCursor = Resources.Load<Texture2D>("manita");
	}
	

	void OnMouseOver() {
		Cursor.SetCursor(customCursor, Vector2.zero, CursorMode.Auto);

	}

	void OnMouseExit() {
		Cursor.SetCursor (null, Vector2.zero, CursorMode.Auto);
	}
}
