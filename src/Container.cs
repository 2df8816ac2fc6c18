/*
 * Wraps a tk2d sprite that owns a box collider: setSprite changes the image, then resizes the
 * collider to the sprite's untrimmed bounds and centres it on the object, while deactivateCollider
 * only disables that collider.
 */
using UnityEngine;

public class Container : MonoBehaviour {

	public string id;

	private BoxCollider containerCollider;

	// Use this for initialization
	void Start () {
		
	}

	public Vector3 getContainerSpriteSize()
	{
		return GetComponent <tk2dSprite> ().GetUntrimmedBounds ().size;
	}

	public void deactivateCollider()
	{
		GetComponent <BoxCollider> ().enabled = false;
	}

	public void setSprite(string sprite)
	{
		GetComponent <tk2dSprite> ().SetSprite (sprite);
		containerCollider = GetComponent <BoxCollider> ();
		GetComponent <BoxCollider> ().size = getContainerSpriteSize ();
		GetComponent <BoxCollider>().center = new Vector3 (0,0,0);
	}
}
