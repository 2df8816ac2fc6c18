/*
 * Shows a picture browser that pages through images with next and previous buttons and marks the
 * current position with a row of indicator sprites. Pictures come either from files under
 * StreamingAssets, loaded with WWW into a new sprite, or from a prepared sprite list shown by
 * index. The matching init method must be called first. A sprite shown by index starts fully
 * transparent, and Update keeps starting fade coroutines until its alpha reaches one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ImageBrowserController : MonoBehaviour {

	const string kSpriteNameIndicatorOff = "bolo_blanco";
	const string kSpriteNameIndicatorOn = "bolo_resaltado";

	public bool withSwipeEffect = false;
	public tk2dSprite sprItem;
	public SpriteRenderer sprRenderer;
	public List<tk2dSprite> listIndicators = new List<tk2dSprite>();
	public Vector2 finalPositionForImageInBrowser;

	/// <summary>
	/// Paging reads only this list, so initImageBrowserWithImageList must be called before the next
	/// and previous buttons are used.
	/// </summary>
	private List<string> listImageNames;
	private List<Sprite> listSprites;
	private int currentImageIndex;
	bool canFade = false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	protected void Update () {
		// Each frame with alpha below one starts another FadeIn. Each one waits 0.1 s and then
		// moves alpha one deltaTime-scaled step toward one, so several coroutines overlap while
		// the picture fades in.
		if (sprRenderer.color.a < 1.0f) {
			StartCoroutine (FadeIn ());
		}
	}

	public void initImageBrowserWithImageList (List<string> _listImageNames) {
		listImageNames = _listImageNames;
	}

	public void initImageBrowserWithSpriteList (List<Sprite> _listSprites) {
		listSprites = _listSprites;
	}

	public void showWithImageName (string imageName) {
		showBrowser ();
		StartCoroutine(getImageFromPath(System.IO.Path.Combine (Application.streamingAssetsPath, imageName), (bool finished) => {
			Debug.Log("He terminado de cargar la imagen");
			// The position is looked up after the load finishes; if the name is not in the list,
			// IndexOf gives -1 and every indicator is turned off.
			currentImageIndex = listImageNames.IndexOf(imageName);
			turnIndicatorOn(currentImageIndex);
		}));
		
	}

	public void showWithSpriteIndex (int index) {
		showBrowser ();
		// Setting alpha to 0 here is what makes Update start the fade-in.
		sprRenderer.color = new Color(sprRenderer.color.r, sprRenderer.color.g, sprRenderer.color.b, 0f);
		sprRenderer.sprite = listSprites [index];
		currentImageIndex = index;
		turnIndicatorOn(currentImageIndex);
	}

	public void showBrowser() {
		this.gameObject.SetActive (true);
	}

	public void hideBrowser() {
		sprRenderer.sprite = null;
		this.gameObject.SetActive (false);
	}

	protected void loadNextImage () {
		// Stops at the last picture, so paging never wraps around.
		if (currentImageIndex >= listImageNames.Count-1) {
			return;
		}
		currentImageIndex++;
		sprRenderer.sprite = null;
		showWithImageName (listImageNames [currentImageIndex]);
		if (withSwipeEffect) {
			// Places the picture 10 units right of its resting point, so it slides left into place
			// over 0.2 s.
			sprRenderer.transform.position = new Vector2 (finalPositionForImageInBrowser.x+10f, finalPositionForImageInBrowser.y);
			iTween.MoveTo(sprRenderer.gameObject, iTween.Hash("x", finalPositionForImageInBrowser.x, "y", finalPositionForImageInBrowser.y, "z", 1f, "easetype", iTween.EaseType.easeInSine, "time", 0.2f));
		}
		turnIndicatorOn(currentImageIndex);
	}

	protected void loadPrevImage () {
		if (currentImageIndex < 1) {
			return;
		}
		currentImageIndex--;
		sprRenderer.sprite = null;
		showWithImageName (listImageNames [currentImageIndex]);
		if (withSwipeEffect) {
			sprRenderer.transform.position = new Vector2 (finalPositionForImageInBrowser.x-10f, finalPositionForImageInBrowser.y);
			iTween.MoveTo(sprRenderer.gameObject, iTween.Hash("x", finalPositionForImageInBrowser.x, "y", finalPositionForImageInBrowser.y, "z", 1f, "easetype", iTween.EaseType.easeInSine, "time", 0.2f));
		}
		turnIndicatorOn(currentImageIndex);
	}

	void turnIndicatorOn (int index) {
		for (int i = 0; i < listIndicators.Count; i++) {
			if (i == index) {
				listIndicators [i].SetSprite (kSpriteNameIndicatorOn);
			} else {
				listIndicators [i].SetSprite (kSpriteNameIndicatorOff);
			}
		}
	}

	IEnumerator FadeIn()  {
		float fadeSpeed = 5f;
		yield return new WaitForSeconds(0.1f);
		// Worked step: with deltaTime 0.02 and speed 5 the factor is 0.1, so alpha 0 becomes 0.1,
		// and 0.19 on the next call.
		sprRenderer.color = new Color(sprRenderer.color.r, sprRenderer.color.g, sprRenderer.color.b, Mathf.Lerp(sprRenderer.color.a, 1f, Time.deltaTime * fadeSpeed));
	}

	public IEnumerator getImageFromPath(string _path, System.Action<bool> finished)
	{
		string path = "file://" + _path;
		Debug.Log ("Cargando imagen: " + path);
		WWW www = new WWW(path);
		yield return www;
		Sprite mysprite = new Sprite ();
		// Pivot in the centre and 1 pixel per unit, so the sprite's world size equals the
		// texture's size in pixels.
		mysprite = Sprite.Create (www.texture, new Rect (0, 0, www.texture.width, www.texture.height), new Vector2 (0.5f, 0.5f), 1);
		www.Dispose ();
		sprRenderer.sprite = mysprite;
		// The picture shown before is no longer referenced: its texture and sprite are freed.
		Resources.UnloadUnusedAssets ();
		finished (true);
	}


	//EVENTOS -------------------------
	private IEnumerator clickNext (tk2dUIItem item) {
		Debug.Log ("Click Next...");
		item.gameObject.GetComponent<ButtonUIScript> ().effectScale (item.gameObject, true);
		loadNextImage ();
		yield return null;
	}

	private IEnumerator clickPrev (tk2dUIItem item) {
		Debug.Log ("Click Prev...");
		item.gameObject.GetComponent<ButtonUIScript> ().effectScale (item.gameObject, true);
		loadPrevImage ();
		yield return null;
	}

	private IEnumerator clickClose (tk2dUIItem item) {
		Debug.Log ("Click Close.");
		item.gameObject.GetComponent<ButtonUIScript> ().effectScale (item.gameObject, true);
		item.gameObject.GetComponent<ButtonUIScript> ().setBlocked (false);
		// Hides the browser 0.3 s after the click, giving the button's scale effect that long
		// before the object is deactivated.
		yield return new WaitForSeconds (0.3f);
		hideBrowser ();
	}
}
