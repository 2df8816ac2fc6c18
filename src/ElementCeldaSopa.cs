/*
 * Word-search cell that keeps its own letter flag, row and column.
 */
using UnityEngine;

public class ElementCeldaSopa : ElementCelda
{
	/// <summary>
	/// These hide the ElementCelda members, so a reference typed as ElementCelda reads different
	/// storage.
	/// </summary>
	private bool hasSolutionLetter;
	private int row;
	private int column;

	public bool HasSolutionLetter{
		get{ return this.hasSolutionLetter; }
		set{ this.hasSolutionLetter = value; }
	}
	
	public int Row{
		get{ return this.row; }
		set{ this.row = value; }
	}
	
	public int Column{
		get{ return this.column; }
		set{ this.column = value; }
	}

	void Start () {
	
	}
	
	void Update () {
	
	}
}
