/*
 * Selects the tk2d "2x" asset platform in Awake, before sprites load.
 */
using UnityEngine;

public class CameraResolutionChecker : MonoBehaviour {

	void Start () {
	}

	void Awake () {
		tk2dSystem.CurrentPlatform = "2x";
		Debug.Log ("CameraResolutionChecker Usando resolucion: "	+ tk2dSystem.CurrentPlatform);
	}
}
