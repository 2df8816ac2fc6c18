using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tracks fails and the number of mistakes still allowed for three stars.
/// </summary>
public class GeneralControllerScript : ViewerController {

	protected int zOrder = 0;

	//Background image
	public tk2dSprite sprBackground;

	private int fails = 0;

	//30-05-14 Se comprueba si es el mínimo de fallos para obtener 3 estrellas
	protected int maxFailsFor3Stars = 0;

	//15-09-2014 Referencia a las posiciones iniciales de los ftextos con huecos
	protected List<Vector3> listAvailablePositions = new List<Vector3>();
	
	//Lista de contenemidores usados
	private List<GameObject> listContainersUsed = new List<GameObject>();
	//17-09-2014
	private List<GameObject> listPlaceHoldersSprites = new List<GameObject>();

	protected void calculateMaxFails(){

		int value = 0;

		foreach(Page p in listPages){
			// Allows one fail per five goals, truncated: 12 goals gives 2, 4 goals gives 0.
			value = (int)(p.SuccessGoals*0.2f);

			//En las fichas de nivel 1 que solo tienen 2 o 3 elementos podemos equivocarnos 0 para sacar 3 estrellas
			if(value == 0 && p.ListDraggablesPrefabs.Count > 3){
				value = 1;
			}

			// Accumulates without a reset, so calling this twice doubles the allowance.
			maxFailsFor3Stars += value; 
		}

	}

	/// <summary>
	/// Three stars within the allowance; two within twice it (one fail per page when it is 0); one
	/// within one and a half times that.
	/// </summary>
	protected int calculateStars(){
		int maxFailsFor2Stars = (maxFailsFor3Stars > 0) ? maxFailsFor3Stars * 2 : listPages.Count;
		if(fails <= maxFailsFor3Stars) return 3;
		if(fails <= maxFailsFor2Stars) return 2;
		return (fails <= maxFailsFor2Stars * 1.5f) ? 1 : 0;
	}

	protected override void showExitoSplash(){
		StartCoroutine(showExitoSplashWithStarsAndDelay(calculateStars(), 1.5f));
	}

	/// <summary>
	/// Once the splash is on its way the page flow stops, so it is not started again each frame.
	/// </summary>
	public override void Update(){
		if(successSplashShowing) return;
		base.Update();
	}

	public List<GameObject> getListContainersUsed()
	{
		return listContainersUsed;
	}

	public void clickInfoBox(tk2dUIItem item){
		hideInfoBox();
	}
	
	public void goBack()
	{
		StartCoroutine(goBackWithLoadingScene());
	}

	//Audio ACIERTO (Dong)
	public void playAudioSuccess(){
		audioSourceSuccess.Play ();
	}

	//Audio ERROR (Bocina)
	public void playAudioFail(){
		audioSourceFail.Play ();
	}

	//Sonido Bounce de los elementos arrastrables en caja soltados fuera de su lugar
	public void playAudioBounce(){
		audioSourceBounce.Play ();
	}

	public int Fails
	{
		get{return fails;}
		set{fails = value;}
	}
}
