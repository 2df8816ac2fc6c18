/*
 * Logs a debug message when its object is clicked.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ColoresSpriteController : MonoBehaviour {

	void OnMouseDown()
	{
		Debug.Log("He tocado la imagen!!!");
	}


}
