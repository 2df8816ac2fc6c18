/*
 * Opens an exercise card ("ficha") from one fixed notebook and switches to the scene that plays
 * it. Start loads the notebook list if needed, picks the notebook with ID "C00001" and records it
 * in GameState. loadCard then finds the card by folder name in that notebook and stores it as the
 * current card. It maps the card's Type string to a scene name and hands that to
 * loadCardFromFadeScene. Start must have run first, since loadCard reads the notebook chosen
 * there.
 */
using UnityEngine;
using System.Collections;

public class LoadInteractivaVisorFichasScript : MonoBehaviour {

	public FadeScript fadeController;

	private Card cardSelected;

	private Notebook notebookSelected;

	// Use this for initialization
	void Start () {
		// The list is shared and static, so it is read once and reused by later scenes.
		if (NotebooksController.notebookList == null) {
			NotebooksController.readNotebooks ();
		}
		
		// If several notebooks share the ID, the last one wins; if none matches, notebookSelected
		// stays null.
		foreach(Notebook notebook in NotebooksController.notebookList){
			if(notebook.NotebookID.Equals("C00001")){
				GameState.Instance.CurrentNotebookCode = notebook.NotebookID;
				this.notebookSelected = notebook;
			}
		}
	}

	public IEnumerator loadCard(string ficha){

		// The last card whose folder matches wins; with no match cardSelected keeps its earlier
		// value, null on the first call.
		foreach (Card cardAux in NotebooksController.notebooksInWorkbooks(notebookSelected)) {
						if (cardAux.FolderName.Equals (ficha)) {
								cardSelected = cardAux;
			Debug.Log("notebook: "+cardSelected.FolderName);
						}
				}

		GameState.Instance.CurrenCard = cardSelected;

		// The 0.1 second pause happens after GameState is updated and before any scene change
		// starts.
		yield return new WaitForSeconds (0.1f);


		//Check the type for the card...

		if (cardSelected.Type.Equals ("Arrastre")) {

			// Each type maps to exactly one scene, and "Puzzle" reuses the "Arrastre" scene; a
			// type not listed here starts no scene.
			StartCoroutine(this.loadCardFromFadeScene("Arrastre"));
		
		} else if (cardSelected.Type.Equals ("Translation")) {

			StartCoroutine(this.loadCardFromFadeScene("SeleccionOrdenadoTexto"));
		
		} else if (cardSelected.Type.Equals ("Seleccion")) {

			StartCoroutine(this.loadCardFromFadeScene("SeleccionObjetivos"));
		} 

		else if (cardSelected.Type.Equals ("Memory")) {
			StartCoroutine(this.loadCardFromFadeScene("Memory"));
		} 
		
		else if (cardSelected.Type.Equals ("Trazo")) {
			StartCoroutine(this.loadCardFromFadeScene("Trazo"));
		} 

		else if (cardSelected.Type.Equals ("Difference")) {
			StartCoroutine(this.loadCardFromFadeScene ("Differences"));
			
		} else if (cardSelected.Type.Equals ("Pintar")) {
			StartCoroutine(this.loadCardFromFadeScene ("Paint"));
		}

		else if (cardSelected.Type.Equals ("Count")) 
		{
			StartCoroutine(this.loadCardFromFadeScene ("Contar"));
		}

		else if (cardSelected.Type.Equals ("Ahorcado")) 
		{
			StartCoroutine(this.loadCardFromFadeScene ("Ahorcado"));
		}

		else if (cardSelected.Type.Equals ("Crucigrama")) 
		{
			StartCoroutine(this.loadCardFromFadeScene ("Crucigrama"));
		}
		else if (cardSelected.Type.Equals ("Laberinto")) 
		{
			StartCoroutine(this.loadCardFromFadeScene ("Laberinto"));
		}

		else if (cardSelected.Type.Equals ("Wordsearch")) 
		{
			StartCoroutine(this.loadCardFromFadeScene ("SopaLetrasScene"));
		}

		else if (cardSelected.Type.Equals ("Puzzle")) 
		{
			StartCoroutine(this.loadCardFromFadeScene ("Arrastre"));
		}
		else if (cardSelected.Type.Equals ("SelectPaint")) 
		{
			StartCoroutine(this.loadCardFromFadeScene ("PintarSeleccion"));
		}
		else if (cardSelected.Type.Equals ("Libre")) {
					StartCoroutine(this.loadCardFromFadeScene ("Libre"));
				}

	}

	private IEnumerator loadCardFromFadeScene(string sceneName){
		// Without a fade controller the scene loads at once, with no transition.
		if (this.fadeController != null) {
			StartCoroutine (this.fadeController.goToScene (sceneName));
		} else {
			Application.LoadLevel(sceneName);
		}

		yield break;
	}

}
