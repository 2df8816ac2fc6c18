/*
 * Data for a pressable element: id, result and its position, colour, value tag, fail and success
 * image names, an action with its value, and a per-language solution. getLocalizedSolution reads
 * the solution for the active user language and upper-cases it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ElementButton : Element
{
	private int result;
	private string resultPosition;
	private string id;
	private Color color;
	private int valueTag;
	private string failImageName = string.Empty;
	private string successImageName = string.Empty;
	/// <summary>
	/// Separate field from the base class's one of the same name; code holding the object as
	/// Element reads the base value instead.
	/// </summary>
	private string imageSustitucionName = string.Empty;
	private string action = string.Empty;
	private string actionValue = string.Empty;
	
	//[SERIALIZATION]
	private Dictionary<object, object> dictSolution = new Dictionary<object, object>();
	
	public string Id{
		get{ return this.id; }
		set{ this.id = value; }
	}
	
	
	public Dictionary<object, object> DictSolution{
		get{ return this.dictSolution; }
		set{ this.dictSolution = value; }
	}
	
	public int Result{
		get{ return this.result; }
		set{ this.result = value; }
	}
	
	public string ResultPosition{
		get{ return this.resultPosition; }
		set{ this.resultPosition = value; }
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
	
	public string FailImageName{
		get{ return this.failImageName; }
		set{ this.failImageName = value; }
	}
	
	public string SuccessImageName{
		get{ return this.successImageName; }
		set{ this.successImageName = value; }
	}
	
	public string ImageSustitucionName{
		get{ return this.imageSustitucionName; }
		set{ this.imageSustitucionName = value; }
	}
	
	public string Action{
		get{ return this.action; }
		set{ this.action = value; }
	}
	
	public string ActionValue{
		get{ return this.actionValue; }
		set{ this.actionValue = value; }
	}
	
	public Color Color{
		get{ return this.color; }
		set{ this.color = value; }
	}
}
