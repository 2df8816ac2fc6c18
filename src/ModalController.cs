/*
 * Shows a message over a background panel that clickModal hides after 0.2 seconds; the first
 * instance to wake becomes the static one that others call.
 */
using UnityEngine;
using System.Collections;

public class ModalController : MonoBehaviour {

	public GameObject background;
	public tk2dTextMesh lblModal;

	public static ModalController instance;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}

	public void showWithMessage(string message){
		lblModal.text = message;
		background.SetActive(true);
	}

	void hideModal(){
		background.SetActive(false);
	}

	IEnumerator clickModal(tk2dUIItem item)
	{
		Debug.Log("Click Modal");
		yield return new WaitForSeconds(.2f);
		hideModal();
	}

}
