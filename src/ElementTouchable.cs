/*
 * Holds the data of a touchable element: an id, a result and its position, a value tag, its place
 * in the solution order, the names of its fail and success images, its cell, and solution texts
 * keyed by language.
 */
using System.Collections.Generic;
using UnityEngine;

public class ElementTouchable : Element {

	private int result;
	private string resultPosition;
	private string id;
	private int valueTag;
	private int orderSolution;
	/// <summary>
	/// Both image names start as empty strings, so they are not null unless a caller sets null.
	/// </summary>
	private string failImageName = string.Empty;
	private string successImageName = string.Empty;

	private ElementCelda celda;
	private Dictionary<object,object> dictSolution = new Dictionary<object, object>();

	//Getters and Setters
	public ElementCelda Celda
	{
		get{return celda;}
		set{celda = value;}
	}

	public string Id{
		get{ return id;}
		set{ id = value;}
	}
	
	/// <summary>
	/// Makes posInitialX readable and writable through this class.
	/// </summary>
	public float PosInitialX {
		get{ return posInitialX;}
		set{ posInitialX = value;}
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
	/// Works like the static element's lookup, but also upper-cases the text it returns, so "casa"
	/// comes back as "CASA". A missing language gives an empty string.
	/// </summary>
	public string getLocalizedSolution(){
		if (this.dictSolution.ContainsKey (GameState.Instance.ActiveUserLanguaje.ToUpper ())) {
			return this.dictSolution[GameState.Instance.ActiveUserLanguaje.ToUpper()].ToString().ToUpper();
		} else {
			return string.Empty;
		}
	}
	public int ValueTag
	{
		get{return valueTag;}
		set{valueTag = value;}
	}
	public int OrderSolution
	{
		get{return orderSolution;}
		set{orderSolution = value;}
	}

	public string FailImageName{
		get{return failImageName;}
		set{failImageName = value;}
	}

	public string SuccessImageName{
		get{return successImageName;}
		set{successImageName = value;}
	}

}
