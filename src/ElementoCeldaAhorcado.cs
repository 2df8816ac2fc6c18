using UnityEngine;

/// <summary>
/// Cell type with no behaviour of its own beyond ElementCelda.
/// </summary>
public class ElementoCeldaAhorcado : ElementCelda {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
