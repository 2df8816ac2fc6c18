/*
 * A word-search grid cell that joins a drag selection run by a SopaScript on its main controller.
 * A press through onDown selects the first cell, sets the controller's isSelecting flag and adds
 * the cell to the controller. While that flag is set, every unselected cell hit-tests the mouse
 * each frame and adds itself when the pointer passes over it. onRelease hands the result to the
 * controller's onCeldaRelease. Deselection and the highlight and scale effects are driven from
 * outside.
 */
using UnityEngine;

public class CeldaScript : MonoBehaviour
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
	

	public string letra;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// Runs every frame while the cell is unselected. MainController must be assigned before
		// the first frame, because checkCelda reads components from it.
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
		// The main controller needs both a ViewerController and a SopaScript; without the
		// ViewerController this cell never joins a drag.
		if( mainController.GetComponent<ViewerController>() == null ){
			return false;
		}

		
		// Cells are only tested while a drag started by some cell's onDown is running.
		if( mainController.GetComponent<SopaScript>().isSelecting == false ){
			return false;
		}

		float minX;
		float maxX;
		float maxY;
		float minY;

		// The hit area is the untrimmed sprite size centred on the cell's position. For example, a
		// cell at x = 2 with width 1 spans 1.5 to 2.5, so a touch at x = 2.4 hits.
		minX = ( this.gameObject.transform.position.x - ( sprBackgroundUnSelected.GetUntrimmedBounds().size.x * 0.5f ) );
		maxX = ( this.gameObject.transform.position.x + ( sprBackgroundUnSelected.GetUntrimmedBounds().size.x  * 0.5f) );
		maxY = ( this.gameObject.transform.position.y + ( sprBackgroundUnSelected.GetUntrimmedBounds().size.y  * 0.5f) );
		minY = ( this.gameObject.transform.position.y - ( sprBackgroundUnSelected.GetUntrimmedBounds().size.y  * 0.5f) );
		
		if( (touch.x <= maxX && touch.x >= minX) && (touch.y <= maxY && touch.y >= minY ) )
		{
			// Selection happens inside the test itself. Every path returns false, so the caller's
			// own selectCelda branch never runs. The cell is added once, because selected then
			// stops further testing.
			selectCelda();
			
			mainController.GetComponent<SopaScript>().addSelectedCelda(this.gameObject);
		}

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
		
		// A solution cell keeps its selected background after deselection, so found words stay
		// highlighted.
		if( isSolution == false )
		{
			sprBackgroundSelected.GetComponent<Renderer>().enabled = false;
			sprBackgroundUnSelected.GetComponent<Renderer>().enabled = true;
		}
		
	}
	
	public void onDown()
	{
		{
				// Only an unselected cell with no drag running can start one. It selects itself,
				// raises isSelecting so other cells begin testing, and becomes the first cell
				// added.
				if( selected == false && mainController.GetComponent<SopaScript>().isSelecting == false )
				{
					Debug.Log("Selecciono la celda..."+getCeldaLetter());
					selectCelda();
					
					mainController.GetComponent<SopaScript>().isSelecting = true;
					mainController.GetComponent<SopaScript>().addSelectedCelda(this.gameObject);
				}
		}
	}
	
	public void onRelease()
	{
		// Besides logging, the release always passes to the controller, even when this cell was
		// not the one pressed.
		Debug.Log("Release de la celda..."+getCeldaLetter());

			mainController.GetComponent<SopaScript>().onCeldaRelease();
	}
	
	
	
	public string getCeldaLetter()
	{
		return this.gameObject.transform.Find("txtLetter").GetComponent<tk2dTextMesh>().text;
	}
	
	public void effectScaleUpDown(float scaleUp, float time)
	{
		// At the end of the tween, iTween calls onCompleteEffectScaleUpDown by name, which returns
		// the cell to scale 1 over 0.2 s.
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", scaleUp, "y", scaleUp, "time",time, "easeType", iTween.EaseType.easeOutElastic , "oncompletetarget", this.gameObject, "oncomplete", "onCompleteEffectScaleUpDown") );
	}
	
	public void onCompleteEffectScaleUpDown()
	{
		float size = 1.0f;
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", size, "y", size, "time",0.2f) );
	}
	
	public void effectWordCorrectWithDelay(float delay)
	{
		// Raising background and letter by one keeps the enlarged cell above its neighbours. The
		// matching decrease runs only from onCompleteEffectWordCorrect, so the two must stay
		// paired.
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
