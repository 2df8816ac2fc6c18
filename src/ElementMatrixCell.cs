/*
 * A matrix cell read from a parsed key-value table: it takes its position, type and index from
 * fixed keys and starts untapped.
 */
using System.Collections.Generic;
using System.Globalization;

public class ElementMatrixCell
{
	private float posX;
	private float posY;
	private bool tapped;
	private int numCell;
	private string type;
	
	public ElementMatrixCell(Dictionary<object,object> dictionary){
		// Commas become dots before invariant parsing, so "1,5" and "1.5" both give 1.5; a missing
		// key or unparsable text throws.
		this.posX = float.Parse(dictionary["posX"].ToString().Replace(",","."), CultureInfo.InvariantCulture);
		this.posY = float.Parse(dictionary["posY"].ToString().Replace(",","."), CultureInfo.InvariantCulture);
		this.type = dictionary["matrixElementType"].ToString();
		this.numCell = int.Parse(dictionary["index"].ToString());
	}
	
	public int NumCell{
		get{ return this.numCell; }
		set{ this.numCell = value; }
	}
	
	public float PosX{
		get{ return this.posX; }
		set{ this.posX = value; }
	}
	
	public float PosY{
		get{ return this.posY; }
		set{ this.posY = value; }
	}
	
	public bool Tapped{
		get{ return this.tapped; }
		set{ this.tapped = value; }
	}
	
	public string Type{
		get{ return this.type; }
		set{ this.type = value; }
	}
}
