using UnityEngine;

/// <summary>
/// A row of page dots under the indicator: the pages reached so far are lit, the others dimmed.
/// </summary>
public class PagesIndicatorScript : MonoBehaviour {

	private const float kSpacing = 30f;

	private int currentIndicator;

	public void addIndicators(int numPages)
	{
		for (int i = 1; i <= numPages; i++)
		{
			GameObject indicator = new GameObject("indicator" + i);
			indicator.transform.parent = transform;
			indicator.transform.localPosition = new Vector3((i - (numPages + 1) * 0.5f) * kSpacing, 0f, 0f);
			indicator.AddComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.3f);
		}
		currentIndicator = 0;
		enableNextIndicator(true);
	}

	public void enableNextIndicator(bool enabled)
	{
		currentIndicator++;
		Transform indicator = transform.Find("indicator" + currentIndicator);
		if (indicator != null)
			indicator.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, enabled ? 1f : 0.3f);
	}
}
