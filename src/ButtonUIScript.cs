/*
 * Gives tk2d buttons press feedback: an iTween scale pulse, a swap between up and down sprites
 * with a small label offset, and click sounds. Sounds come from Resources and play through one
 * AudioSource that is added the first time any sound is played. effectScale sets a blocked flag
 * for the length of the pulse, and a coroutine clears it. Callers can read the flag through
 * getBlocked or change it through setBlocked.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ButtonUIScript : MonoBehaviour {

	private const string                     audioClipClick  = "Audios/pop";
	private const string                     audioClipClick2 = "Audios/Click2";

	/// <summary>
	/// Length of each half of the pulse. Shrinking takes 0.05 s and growing back takes 0.05 s, so
	/// the whole pulse lasts 0.1 s.
	/// </summary>
	private const float                      timePressed         = 0.05f;
	private const float                      kSizeWhenScaledDown = 0.95f;		
	
	/// <summary>
	/// When a name is left empty, showSpriteUp or showSpriteDown keeps the current sprite instead
	/// of setting a new one.
	/// </summary>
	public string kSpriteNameUp = string.Empty;
	public string kSpriteNameDown = string.Empty;

	/// <summary>
	/// Optional label that moves 2 units right and 2 down on press, then 2 left and 2 up on
	/// release. Calls to showSpriteDown and showSpriteUp must come in pairs, or the label drifts.
	/// </summary>
	public GameObject	goLabelButton;

	public bool conPulsacion;

	private bool blocked = false;

	/// <summary>
	/// One source is shared by all three play methods, so each new clip replaces the one that was
	/// playing.
	/// </summary>
	private AudioSource audioSourceClick;
	
	public void effectScale(GameObject item, bool withSound) {
		if (withSound) {
			playSoundClick ();
		}
		
		blocked = true;
		
		// Scales the item to 0.95 on x and y over 0.05 s. z is set to 1 rather than scaled.
		iTween.ScaleTo(item, iTween.Hash("x", kSizeWhenScaledDown, "y", kSizeWhenScaledDown, "z", 1.0f, "easetype", iTween.EaseType.easeInSine, "time", timePressed));
		// The delay equals timePressed, so the scale back to 1 starts just as the shrink ends.
		iTween.ScaleTo(item, iTween.Hash("x", 1.0f, "y", 1.0f, "z", 1.0f, "easetype", iTween.EaseType.easeInSine, "time", timePressed, "delay", timePressed));

		// The 0.1 s delay matches the full pulse (2 × 0.05 s), so the button unblocks when it is
		// back at full size.
		StartCoroutine(unBlockAfterDelay(0.1f));
	}

	public void scaleDown(GameObject item) {
		iTween.ScaleTo(item, iTween.Hash("x", kSizeWhenScaledDown, "y", kSizeWhenScaledDown, "z", 1.0f, "easetype", iTween.EaseType.easeInSine, "time", timePressed));
	}

	public void scaleUp(GameObject item) {
		iTween.ScaleTo(item, iTween.Hash("x", 1.0f, "y", 1.0f, "z", 1.0f, "easetype", iTween.EaseType.easeInSine, "time", timePressed));
	}
	
	public void showSpriteDown(GameObject item) {
		if ( kSpriteNameDown.Length > 0 ) {
			item.GetComponent<tk2dSprite>().SetSprite( kSpriteNameDown );
		}

		if (goLabelButton != null) {
			// For example, a label at (10, 5) moves to (12, 3) while the button is held down.
			goLabelButton.transform.localPosition = new Vector3(goLabelButton.transform.localPosition.x + 2, goLabelButton.transform.localPosition.y - 2, goLabelButton.transform.localPosition.z);
		}
	}
	
	public void showSpriteUp(GameObject item) {
		if ( kSpriteNameUp.Length > 0 ) {
			item.GetComponent<tk2dSprite>().SetSprite( kSpriteNameUp );
		}

		if (goLabelButton != null) {
			goLabelButton.transform.localPosition = new Vector3(goLabelButton.transform.localPosition.x - 2, goLabelButton.transform.localPosition.y + 2, goLabelButton.transform.localPosition.z);
		}
	}
	
	public void playSoundClick() {
		// The AudioSource is created on first use. playOnAwake is turned off so it only sounds
		// when Play is called.
		if ( audioSourceClick == null ) {
			audioSourceClick = gameObject.AddComponent<AudioSource>();
			audioSourceClick.playOnAwake = false;
		}
		// The clip is reloaded on every click. Resources.Load with "as" gives null if the resource
		// is missing or is not an AudioClip.
		audioSourceClick.clip = Resources.Load( audioClipClick ) as AudioClip;
		audioSourceClick.Play();
	}

	public void playSoundClickSecondary() {
		if ( audioSourceClick == null ) {
			audioSourceClick = gameObject.AddComponent<AudioSource>();
			audioSourceClick.playOnAwake = false;
		}
		audioSourceClick.clip = Resources.Load( audioClipClick2 ) as AudioClip;
		audioSourceClick.Play();
	}

	/// <summary>
	/// soundName is a path relative to a Resources folder, in the same form as the constants above.
	/// </summary>
	public void playSound(string soundName) {
		if ( audioSourceClick == null ) {
			audioSourceClick = gameObject.AddComponent<AudioSource>();
			audioSourceClick.playOnAwake = false;
		}
		audioSourceClick.clip = Resources.Load(soundName) as AudioClip;
		audioSourceClick.Play();
	}
	
	public void setBlocked(bool value) {
		blocked = value;
	}

	public bool getBlocked() {
		return blocked;
	}

	/// <summary>
	/// Runs as a coroutine from effectScale. A setBlocked(true) made during the wait is still
	/// overwritten with false when the wait ends.
	/// </summary>
	IEnumerator unBlockAfterDelay(float delay) {
		yield return new WaitForSeconds (delay);
		
		blocked = false;
	}
}
