/*
 * A grid cell that shows a letter over one of two backgrounds, one for the selected state and one
 * for the unselected state, and plays a sound when it becomes selected. Update polls the mouse
 * every frame while the cell is unselected, but the hit test always answers no. As a result, the
 * selected state is changed from outside through deselectCelda or the Selected property. The scale
 * tweens use iTween callbacks, which call methods on this object by name. The properties only
 * store data that other code assigns.
 */
using UnityEngine;

public class CeldaMemoryScript : MonoBehaviour
{
	
	public tk2dSprite sprBackgroundSelected;
	public tk2dSprite sprBackgroundUnSelected;
	public tk2dTextMesh txtLetter;

	public AudioSource audioSourceSelected;

	ViewerController viewerController;

	GameObject mainController;
	
	string letter;
	bool selected;
	bool isSolution;
	
	string strImageName;
	string strImageSelectedName;
	
	ElementCelda elementCelda;
	
	Vector3 touchCurrent;
	
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// While unselected, the mouse is converted to world space each frame. Because checkCelda
		// returns false, selectCelda is never reached from this branch.
		if(selected == false)
		{
			touchCurrent = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			if( checkCelda(touchCurrent) )
			{
				selectCelda();
			}
		}
		
	}
	
	//Revisa que este o no seleccionada la celda
	bool checkCelda(Vector3 touch)
	{
		// Returns false for every input, so the touch position passed in is not tested.
		return false;
	}
	
	void selectCelda()
	{
		//Reproduce sonido de seleccion de celda
		playAudioSelected();
		
		selected = true;
		
		sprBackgroundSelected.GetComponent<Renderer>().enabled = true;
		sprBackgroundUnSelected.GetComponent<Renderer>().enabled = false;
		
	}
	
	public void deselectCelda()
	{
		selected = false;
		
		// Cells marked as solution keep the selected background visible after deselection, and
		// only the selected flag is cleared.
		if( isSolution == false )
		{
			sprBackgroundSelected.GetComponent<Renderer>().enabled = false;
			sprBackgroundUnSelected.GetComponent<Renderer>().enabled = true;
		}
		
	}
	
	public void onDown()
	{
	}
	
	public void onRelease()
	{
		Debug.Log("Release de la celda...");
	}
	
	
	
	public string getCeldaLetter()
	{
		// Reads the text of the child object found by the name "txtLetter", not the txtLetter
		// field. If that child is missing, Find yields null and the call throws.
		return this.gameObject.transform.Find("txtLetter").GetComponent<tk2dTextMesh>().text;
	}
	
	public void effectScaleUpDown(float scaleUp, float time)
	{
		// When the elastic scale ends, iTween calls onCompleteEffectScaleUpDown by name on this
		// object. Renaming that method stops the return to scale 1.
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", scaleUp, "y", scaleUp, "time",time, "easeType", iTween.EaseType.easeOutElastic , "oncompletetarget", this.gameObject, "oncomplete", "onCompleteEffectScaleUpDown") );
	}
	
	public void onCompleteEffectScaleUpDown()
	{
		float size = 1.0f;
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", size, "y", size, "time",0.2f) );
	}
	
	public void effectWordCorrectWithDelay(float delay)
	{
		// Background and letter move up one sorting step so the enlarged cell draws above its
		// neighbours. onCompleteEffectWordCorrect takes the step back, for example order 5 becomes
		// 6 and then 5 again.
		sprBackgroundSelected.SortingOrder = sprBackgroundSelected.SortingOrder + 1;
		txtLetter.SortingOrder = txtLetter.SortingOrder + 1;
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2, "y", 1.2, "time",0.5, "easeType", iTween.EaseType.easeOutElastic, "delay", delay , "oncompletetarget", this.gameObject, "oncomplete", "onCompleteEffectWordCorrect") );
	}
	
	public void onCompleteEffectWordCorrect()
	{
		sprBackgroundSelected.SortingOrder = sprBackgroundSelected.SortingOrder - 1;
		txtLetter.SortingOrder = txtLetter.SortingOrder - 1;
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.0, "y", 1.0, "time",0.2f) );
	}


	public void playAudioSelected()
	{
		audioSourceSelected.Play();	
	}

	public bool Selected
	{
		get
		{
			return selected;
		}
		set
		{
			selected = value;
		}
	}
	
	public bool IsSolution
	{
		get
		{
			return isSolution;
		}
		set
		{
			isSolution = value;
		}
	}
	
	public string ImageName
	{
		get
		{
			return strImageName;
		}
		set
		{
			strImageName = value;
		}
	}
	
	public string ImageSustitucionName
	{
		get
		{
			return strImageSelectedName;
		}
		set
		{
			strImageSelectedName = value;
		}
	}
	
	public ElementCelda ElementCelda
	{
		get
		{
			return elementCelda;
		}
		set
		{
			elementCelda = value;
		}
	}

	public GameObject MainController
	{
		get
		{
			return mainController;
		}
		set
		{
			mainController = value;
		}
	}
	

}
