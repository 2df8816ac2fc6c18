/*
 * Drives one notebook entry in a list. click records the notebook's ID as current and loads the
 * notebook selector scene. itemUpdate loads the entry's image from an atlas under the persistent
 * data path.
 */
using UnityEngine;
using System.Collections;

public class NotebookItemController : MonoBehaviour {

	public tk2dTextMesh tituloCuaderno;

	public Notebook notebook;

	public tk2dSprite image;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void click(){
		GameState.Instance.CurrentNotebookCode = this.notebook.NotebookID;
		Application.LoadLevel ("SelectorCuadernosScene");
	}

	public IEnumerator itemUpdate(){

		// Image paths of two characters or fewer skip loading and keep the sprite already shown.
		if (notebook.ImageLocation.Length > 2) {
						// The path is built from GameState's current notebook code, not this
						// notebook's ID, followed by its folder and "/atlas".
						tk2dSpriteCollectionData atlas = UtilitiesViewers.getAtlasFromPersistentPathFichas (GameState.Instance.CurrentNotebookCode 
	                                                 + "/" + notebook.FolderLocation + "/atlas");
						image.SetSprite (atlas, UtilitiesViewers.stringWithoutExtension (notebook.ImageLocation));

				}

				yield return 0;
		}
}
