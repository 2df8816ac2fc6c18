using System.Collections.Generic;

/// <summary>
/// The grid of a page, read from its "matrix" dictionary: one ElementMatrixCell per cell entry.
/// </summary>
public class MatrixScript
{
	private List<ElementMatrixCell> listCells = new List<ElementMatrixCell>();

	public MatrixScript(Dictionary<object, object> matrix){
		foreach(object value in matrix.Values){
			Dictionary<object, object> cell = value as Dictionary<object, object>;
			if(cell != null && cell.ContainsKey("index"))
				listCells.Add(new ElementMatrixCell(cell));
		}
	}
}
