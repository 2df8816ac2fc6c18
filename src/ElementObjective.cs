/*
 * Data for a touch target: the ids of touchables that match it, fail and success image names, a
 * value tag, an order and order list, and a per-language solution. getLocalizedSolution looks up
 * the active user language, turns the value into upper-case text and returns an empty string when
 * the language is missing.
 */
using UnityEngine;
using System.Collections.Generic;

public class ElementObjective : Element
{
	private int valueTag;
	private int order;
	
	private List<string> listTouchablesIds = new List<string>();
	private string failImageName = string.Empty;
	private string successImageName = string.Empty;
	
	//[SERIALIZATION]
	private Dictionary<object, object> dictSolution = new Dictionary<object, object>();
	private List<int> listOrder = new List<int>();
	
	/// <summary>
	/// Read-only reference, so the list is filled in place.
	/// </summary>
	public List<string> ListTouchablesIds{
		get{ return this.listTouchablesIds; }
	}
	
	public string FailImageName{
		get{ return this.failImageName; }
		set{ this.failImageName = value; }
	}
	
	public string SuccessImageName{
		get{ return this.successImageName; }
		set{ this.successImageName = value; }
	}
	
	public Dictionary<object, object> DictSolution{
		get{ return this.dictSolution; }
		set{ this.dictSolution = value; }
	}
	
	public int Order{
		get{ return this.order; }
		set{ this.order = value; }
	}
	
	public List<int> ListOrder{
		get{ return this.listOrder; }
		set{ this.listOrder = value; }
	}
	
	public string getLocalizedSolution(){
		
		if(this.dictSolution.ContainsKey(GameState.Instance.ActiveUserLanguaje.ToUpper()))
			return this.dictSolution[GameState.Instance.ActiveUserLanguaje.ToUpper()].ToString().ToUpper();
		return string.Empty;
	}
	
	public int ValueTag{
		get{ return this.valueTag; }
		set{ this.valueTag = value; }
	}
}
