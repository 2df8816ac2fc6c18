/*
 * Animates the alpha of a full-screen tk2d tiled sprite. It starts opaque, fades out after each
 * scene load, and fades in before a scene change. Update moves alpha by fadeDir × deltaTime /
 * fadeTime while canFade is set, and stops at 0 or 1. The goToScene methods are coroutines, so
 * they have to be started with StartCoroutine.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class FadeScript : MonoBehaviour {

	private tk2dTiledSprite fadeSprite;

	private float alpha = 1.0f;
	private int fadeDir = 1;
	/// <summary>
	/// A full fade takes 0.5 s. At 60 fps, alpha changes by about 0.033 per frame.
	/// </summary>
	private float fadeTime = 0.5f;

	bool canFade = false;
	bool exitingScene = false;
	
	void Start() {
		fadeSprite = GetComponent<tk2dTiledSprite> ();

		fadeSprite.color = new Color (fadeSprite.color.r, fadeSprite.color.g, fadeSprite.color.b, 1.0f);

        try
        {
            // If no object is named Camera2dtk, Find returns null and .gameObject throws. The
            // catch then anchors the sprite to MainCamera instead.
            gameObject.GetComponent<tk2dCameraAnchor>().AnchorCamera = GameObject.Find("Camera2dtk").gameObject.GetComponent<Camera>();
        }

        catch (Exception)
        {
            gameObject.GetComponent<tk2dCameraAnchor>().AnchorCamera = GameObject.Find("MainCamera").gameObject.GetComponent<Camera>();
        }

        
	}

	/// <summary>
	/// Called by Unity after a scene loads. It forces the sprite opaque, starts the fade out, and
	/// resets the cursor that MouseOver may have changed.
	/// </summary>
	void OnLevelWasLoaded(int level){
		alpha = 1.0f;
		beginFade (-1);
		Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
	}
	
	void Update() {
		if ( canFade ) {
			alpha += fadeDir * Time.deltaTime / fadeTime; 
			alpha = Mathf.Clamp01(alpha);
			fadeSprite.color = new Color(fadeSprite.color.r, fadeSprite.color.g, fadeSprite.color.b, alpha);
			
			// Clamp01 makes alpha land exactly on 0 or 1, so this check ends the fade.
			if ((fadeSprite.color.a <= 0.0f) || (fadeSprite.color.a >= 1.0f)) {
				canFade = false;
			}
		}
	}
	
	public void beginFade(int direction) {
		fadeDir = direction;
		canFade = true;
	}

	public IEnumerator goToScene( string sceneName ) {		
		Debug.Log ("Cambio de escena. Fade In...");

		exitingScene = true;
		alpha = 0.0f;
		// alpha starts at 0, so the fade in takes the full fadeTime before LoadScene runs.
		beginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Debug.Log ("Cambio de escena..." 	+ sceneName);
		SceneManager.LoadScene(sceneName);
		Debug.Log ("Cargando la siguiente escena...");
	}

	public IEnumerator goToScene( string sceneName, AudioSource sonido ) {
		exitingScene = true;
		alpha = 0.0f;
		beginFade(1);
		yield return new WaitForSeconds(fadeTime);
		SceneManager.LoadScene(sceneName);
	}

	/// <summary>
	/// Once a goToScene coroutine starts this stays true. Nothing in this class sets it back to
	/// false.
	/// </summary>
	public bool isExitingScene() {
		return exitingScene;
	}
}
