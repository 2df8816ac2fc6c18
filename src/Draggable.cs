/*
 * Lets a tk2d sprite be dragged and sent back: Start stores where it sits, OnDown lifts its
 * sorting order from 6 to 8 so it draws above its peers, OnRelease announces the release through a
 * static event, and MoveToInitialPosition tweens it home and then drops the order back to 6.
 */
using UnityEngine;

public class Draggable : MonoBehaviour {

	public delegate void delegateOnReleaseDraggable (Draggable draggable);
	/// <summary>
	/// Static, so one subscription hears releases from every Draggable; the handler receives the
	/// released instance.
	/// </summary>
	public static event delegateOnReleaseDraggable onDraggableRelease;

	private const float kTimeToMoveToInitialPosition = 0.5f;
	private const int kSortingOrderInitial = 6;
	private const int kSortingOrderWhenDragging = 8;

	public string id;

	private Vector2 posInitialDraggable;

	// Use this for initialization
	void Start () {
		setCurrentPositionAsInitialPosition ();
	}

	public void MoveToInitialPosition()
	{
		// Only x and y are tweened, so z stays put; iTween calls onCompleteMoveToInitialPosition
		// by name on this object when the 0.5 second elastic move ends.
		iTween.MoveTo (gameObject, iTween.Hash ("x", posInitialDraggable.x, "y", posInitialDraggable.y, 
			                                       "time", kTimeToMoveToInitialPosition, "easeType", iTween.EaseType.easeOutElastic, "oncompletetarget", gameObject,
			                                       "oncomplete", "onCompleteMoveToInitialPosition"));
	}

	public void HideDraggable()
	{
		gameObject.SetActive (false);
	}

	public void setCurrentPositionAsInitialPosition()
	{
		posInitialDraggable = transform.position;
	}

	public void setSprite(string sprite)
	{
		GetComponent <tk2dSprite> ().SetSprite (sprite);
		GetComponent <BoxCollider> ().size = GetComponent <tk2dSprite> ().GetUntrimmedBounds ().size;
		GetComponent <BoxCollider>().center = new Vector3 (0,0,0);
	}

	public void setSortingOrder(int sortingOrder)
	{
		GetComponent <tk2dSprite> ().SortingOrder = sortingOrder;
	}

	private void onCompleteMoveToInitialPosition()
	{
		setSortingOrder (kSortingOrderInitial);
	}

	private void OnDown(tk2dUIItem item)
	{	
		setSortingOrder (kSortingOrderWhenDragging);
	}

	private void OnRelease(tk2dUIItem item)
	{
		if (onDraggableRelease != null) {
			onDraggableRelease(this);
		}
	}
}
