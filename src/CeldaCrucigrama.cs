/*
 * A crossword cell. Selection swaps which of two background sprites renders and plays a short
 * scale pulse, a marker sprite is shown or hidden by toggling its renderer, taps go to the
 * TouchableScript on touchablePrefab, and isLetterCorrect compares the shown letter with
 * letterGoal.
 */
using UnityEngine;

public class CeldaCrucigrama : MonoBehaviour 
{
    public tk2dSprite sprBackgroundSelected;
    public tk2dSprite sprBackgroundUnSelected;
    public tk2dSlicedSprite sprMarcador;
    public tk2dTextMesh txtLetter;

    /// <summary>
    /// Hidden from the inspector, so code must assign it; onClick needs it set.
    /// </summary>
    [HideInInspector]
    public GameObject touchablePrefab;

    /// <summary>
    /// Expected letter, compared exactly with txtLetter.text.
    /// </summary>
    [HideInInspector]
    public string letterGoal;

    [HideInInspector]
    public bool isHint;

    private bool selected;

    private ElementCelda elementCell;

	// Use this for initialization
	void Start () 
    {

    }

	// Update is called once per frame
	void Update () 
    {

	}

    /// <summary>
    /// Only one background renders at a time; the pulse grows to 1.1 with an elastic ease over 0.2
    /// s, and a second tween delayed 0.2 s returns it to 1, so it lasts 0.4 s.
    /// </summary>
    public void selectCelda() 
    {
        selected = true;
        sprBackgroundSelected.GetComponent<Renderer>().enabled = true;
        sprBackgroundUnSelected.GetComponent<Renderer>().enabled = false;

        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f,
                                               "y", 1.1f,
                                               "z", 1f,
                                               "easetype", iTween.EaseType.easeOutElastic,
                                               "time", 0.2f));

        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f,
                                               "y", 1f,
                                               "z", 1f,
                                               "easetype", iTween.EaseType.linear,
                                               "time", 0.2f,
                                               "delay", 0.2f));
    }

    /// <summary>
    /// The same swap reversed, with an easeInElastic grow before the same linear return.
    /// </summary>
    public void unselectCelda() 
    {
        selected = false;
        sprBackgroundSelected.GetComponent<Renderer>().enabled = false;
        sprBackgroundUnSelected.GetComponent<Renderer>().enabled = true;

        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f,
                                               "y", 1.1f,
                                               "z", 1f,
                                               "easetype", iTween.EaseType.easeInElastic,
                                               "time", 0.2f));

        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f,
                                               "y", 1f,
                                               "z", 1f,
                                               "easetype", iTween.EaseType.linear,
                                               "time", 0.2f,
                                               "delay", 0.2f));
    }

    public void showMarcador() 
    {
        // Only the MeshRenderer is toggled, so the marker object stays active.
        sprMarcador.gameObject.GetComponent<MeshRenderer>().enabled = true;
    }

    public void hideMarcador()
    {
        sprMarcador.gameObject.GetComponent<MeshRenderer>().enabled = false;
    }


    void onClick(tk2dUIItem item) 
    {
        // Forwards the tap unchanged; TouchableScript decides what it does.
        touchablePrefab.GetComponent<TouchableScript>().onReleaseCrucigrama(); 
    }

    public bool isLetterCorrect() 
    {
        // string.Equals is ordinal and case-sensitive, so "a" does not match a goal of "A", nor
        // "A" a goal of "Á".
        if (txtLetter.text.Equals(letterGoal))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
