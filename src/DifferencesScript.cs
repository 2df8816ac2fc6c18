using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spot-the-differences viewer. Every touchable of a page is a difference; the touchables that
/// share an id are the same difference in both pictures, so the page's goal is the number of ids.
/// </summary>
public class DifferencesScript : ViewerController {

	void Start() {
		initCard();
		initPages();
		showInfoBox();
	}

	public override void Update() {
		if (SuccessSplashShowing) return;
		base.Update();
	}

	protected override void showElements() {
		foreach (GameObject prefab in currentPage.ListStaticsPrefabs) {
			prefab.GetComponent<StaticScript>().MainController = controller;
			prefab.GetComponent<StaticScript>().showStatics();
		}
		List<string> ids = new List<string>();
		foreach (GameObject prefab in currentPage.ListTouchablesPrefabs) {
			TouchableScript touchable = prefab.GetComponent<TouchableScript>();
			touchable.showTouchable();
			touchable.MainController = controller;
			touchable.CorrectOne = true;
			StartCoroutine(touchable.loadSound());
			if (!ids.Contains(touchable.Touchable.Id)) ids.Add(touchable.Touchable.Id);
		}
		foreach (GameObject prefab in currentPage.ListButtonsPrefabs) {
			prefab.GetComponent<ButtonScript>().MainController = controller;
			prefab.GetComponent<ButtonScript>().showButton();
		}
		currentPage.SuccessGoals = ids.Count;
	}

	/// <summary>
	/// Marks the difference in both pictures with the circle animation and counts it once.
	/// </summary>
	public IEnumerator selectedIsCorrect(string touchableId) {
		foreach (GameObject prefab in currentPage.ListTouchablesPrefabs) {
			TouchableScript touchable = prefab.GetComponent<TouchableScript>();
			if (!touchable.Touchable.Id.Equals(touchableId)) continue;
			touchable.CorrectOne = false;
			touchable.showCircleAnimation();
			prefab.GetComponent<tk2dUIItem>().enabled = false;
			prefab.GetComponent<BoxCollider>().enabled = false;
		}
		audioSourceSuccess.Play();
		currentPage.SuccessCounter++;
		yield break;
	}

	protected override void showExitoSplash() {
		StartCoroutine(showExitoSplashWithStarsAndDelay(3, 1.5f));
	}
}
