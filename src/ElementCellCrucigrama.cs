/*
 * Crossword cell with nothing beyond the shared grid cell data.
 */
using UnityEngine;

public class ElementCellCrucigrama : ElementCelda
{
	void Start () {
	
	}
	
	void Update () {
	
	}
}
