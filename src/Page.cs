/*
 * Holds the state of one page of a card for the viewers that play it. The viewers fill the element
 * lists with prefabs and place their objects under the page container. Each viewer sets
 * SuccessGoals while showing the page and raises SuccessCounter on each right answer.
 * CrucigramaScript also records page fails and builds its cells from the default cell. Every
 * member is a plain get and set property with no checks.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One page of a card: the prefabs of its elements, its container object, its goals and counters,
/// and the default cell its grid activities copy.
/// </summary>
public class Page
{
	private int numPage;
	private bool showing;
	/// <summary>
	/// Set while the page is shown. ContarScript uses the number of containers, DifferencesScript
	/// the number of distinct touchable ids, and CrucigramaScript the number of non-empty words.
	/// Touchables with ids a, a and b give 2.
	/// </summary>
	private int successGoals;
	/// <summary>
	/// Raised by one for each right answer: a placed number, a marked difference or a solved word.
	/// </summary>
	private int successCounter;
	/// <summary>
	/// CrucigramaScript gives max(1, 3 − Fails) stars: 0 fails give 3 stars, 2 fails give 1, and 5
	/// fails still give 1. ContarScript counts its fails on the controller instead.
	/// </summary>
	private int fails;
	private GameObject pageContainer;
	private MatrixScript matrix;
	/// <summary>
	/// Its x plus i × card.CellSize places a crossword cell, and its two images become the cell's
	/// unselected and selected sprites.
	/// </summary>
	private ElementCelda elementCellDefault;

	/// <summary>
	/// Each list starts empty, and only the setters can replace it or set it to null.
	/// </summary>
	private List<GameObject> listContainersPrefabs = new List<GameObject>();
	private List<GameObject> listDraggablesPrefabs = new List<GameObject>();
	private List<GameObject> listStaticsPrefabs = new List<GameObject>();
	/// <summary>
	/// Grows with every crossword cell that CrucigramaScript creates.
	/// </summary>
	private List<GameObject> listCellsPrefabs = new List<GameObject>();
	private List<GameObject> listTouchablesPrefabs = new List<GameObject>();
	private List<GameObject> listPositionsPrefabs = new List<GameObject>();
	private List<GameObject> listButtonsPrefabs = new List<GameObject>();
	private List<GameObject> listObjectivesPrefabs = new List<GameObject>();
	private List<GameObject> listMatrixCellPrefabs = new List<GameObject>();

	public int NumPage{
		get{ return this.numPage; }
		set{ this.numPage = value; }
	}

	public bool Showing{
		get{ return this.showing; }
		set{ this.showing = value; }
	}

	public int SuccessGoals{
		get{ return this.successGoals; }
		set{ this.successGoals = value; }
	}

	public int SuccessCounter{
		get{ return this.successCounter; }
		set{ this.successCounter = value; }
	}

	public int Fails{
		get{ return this.fails; }
		set{ this.fails = value; }
	}

	public GameObject PageContainer{
		get{ return this.pageContainer; }
		set{ this.pageContainer = value; }
	}

	public MatrixScript Matrix{
		get{ return this.matrix; }
		set{ this.matrix = value; }
	}

	public ElementCelda ElementCellDefault{
		get{ return this.elementCellDefault; }
		set{ this.elementCellDefault = value; }
	}

	public List<GameObject> ListContainersPrefabs{
		get{ return this.listContainersPrefabs; }
		set{ this.listContainersPrefabs = value; }
	}

	public List<GameObject> ListDraggablesPrefabs{
		get{ return this.listDraggablesPrefabs; }
		set{ this.listDraggablesPrefabs = value; }
	}

	public List<GameObject> ListStaticsPrefabs{
		get{ return this.listStaticsPrefabs; }
		set{ this.listStaticsPrefabs = value; }
	}

	public List<GameObject> ListCellsPrefabs{
		get{ return this.listCellsPrefabs; }
		set{ this.listCellsPrefabs = value; }
	}

	public List<GameObject> ListTouchablesPrefabs{
		get{ return this.listTouchablesPrefabs; }
		set{ this.listTouchablesPrefabs = value; }
	}

	public List<GameObject> ListPositionsPrefabs{
		get{ return this.listPositionsPrefabs; }
		set{ this.listPositionsPrefabs = value; }
	}

	public List<GameObject> ListButtonsPrefabs{
		get{ return this.listButtonsPrefabs; }
		set{ this.listButtonsPrefabs = value; }
	}

	public List<GameObject> ListObjectivesPrefabs{
		get{ return this.listObjectivesPrefabs; }
		set{ this.listObjectivesPrefabs = value; }
	}

	public List<GameObject> ListMatrixCellPrefabs{
		get{ return this.listMatrixCellPrefabs; }
		set{ this.listMatrixCellPrefabs = value; }
	}
}
