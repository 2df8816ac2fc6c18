/*
 * Shows a new-prize popup. It plays a sound when it appears, and a click collapses and destroys
 * it. The Spanish texts are written only when the default language is "ES"; otherwise the texts
 * already on the mesh objects stay.
 */
using System.Collections;
using UnityEngine;

public class NewPrizeSplashScript : MonoBehaviour
{
	private const string msgDescriptionEs = "Nueva prenda de ropa desbloqueada.";

	private const string msgDescription2Es = "¡Corre a probártela!";

	private const string msgTitleEs = "¡Nuevo premio!";

	public AudioSource audioSourceShow;

	public AudioSource audioSourceHide;

	public tk2dTextMesh txtTitle;

	public tk2dTextMesh txtDescription;

	public tk2dTextMesh txtDescription2;

	private void Start()
	{
		if (UtilitiesViewers.getDefaultLanguage().Equals("ES"))
		{
			txtDescription.text = msgDescriptionEs;
			txtDescription2.text = msgDescription2Es;
			txtTitle.text = msgTitleEs;
		}
		playShowSound();
	}

	private void Update()
	{
	}

	private void playShowSound()
	{
		audioSourceShow.Play();
	}

	private void playHideSound()
	{
		audioSourceHide.Play();
	}

	public void onClick()
	{
		playHideSound();
		StartCoroutine(closeScreen());
	}

	public IEnumerator closeScreen()
	{
		// Transform.Find returns null if a child with this name is missing, and reading .transform
		// from it then throws.
		base.gameObject.transform.Find("sprCaja").transform.localScale = new Vector3(0f, 0f, 0f);
		base.gameObject.transform.Find("backgroundLayer").transform.localScale = new Vector3(0f, 0f, 0f);
		// The popup is hidden at once, and the whole object is removed 0.25 seconds later.
		yield return new WaitForSeconds(0.25f);
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
