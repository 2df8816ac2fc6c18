/*
 * Holds the data of a static element: a result and its position, a value tag, the cell it belongs
 * to, and solution texts keyed by language.
 */
using System.Collections.Generic;
using UnityEngine;

public class ElementStatic : Element {

	private int result;
	private string resultPosition;
	private int valueTag;
	private ElementCelda celda;
	private Dictionary<object,object> dictSolution = new Dictionary<object, object>();

	//Getters and Setters
	public ElementCelda Celda
	{
		get{return celda;}
		set{celda = value;}
	}
	public Dictionary<object, object> DictSolution {
		get {return dictSolution;}
		set {dictSolution = value;}
	}
	public int Result {
		get {return result;}
		set {result = value;}
	}
	public string ResultPosition {
		get {return resultPosition;}
		set {resultPosition = value;}
	}

	/// <summary>
	/// The key is the active language upper-cased, so solutions must be stored under upper-case
	/// keys. A missing language gives an empty string.
	/// </summary>
	public string getLocalizedSolution(){
		if (this.dictSolution.ContainsKey (GameState.Instance.ActiveUserLanguaje.ToUpper ())) {
			return this.dictSolution[GameState.Instance.ActiveUserLanguaje.ToUpper()].ToString();
		} else {
			return string.Empty;
		}
	}
	public int ValueTag
	{
		get{return valueTag;}
		set{valueTag = value;}
	}

}
