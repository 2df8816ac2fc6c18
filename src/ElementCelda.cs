/*
 * Grid cell data adding a container id, a result, row and column, and whether the cell holds a
 * solution letter.
 */
using UnityEngine;

public class ElementCelda : Element
{
	protected string containerId;
	/// <summary>
	/// Hides the base field of the same name, so the two values are stored apart.
	/// </summary>
	protected string imageSustitucionName;

	protected int result;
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

	public string ContainterId{
		get{ return this.containerId; }
		set{ this.containerId = value; }
	}

	public string ImageSustitucionName{
		get{ return this.imageSustitucionName; }
		set{ this.imageSustitucionName = value; }
	}

	public int Result{
		get{ return this.result; }
		set{ this.result = value; }
	}
}
