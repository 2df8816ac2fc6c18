/*
 * Holds an image path; its updateImage coroutine waits one frame and ends.
 */
using UnityEngine;
using System.Collections;

public class Sticker : MonoBehaviour {
	public string imagePath;

	public IEnumerator updateImage() {
		yield return 0;
	}
}
