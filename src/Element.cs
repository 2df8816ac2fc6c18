/*
 * Base data for every kind of screen element: image names, an initial and a final position with
 * whole-number depth, label placement, and per-language label and sound tables. The lookup methods
 * upper-case the language, e.g. "es" becomes "ES", and return an empty string when the key is
 * missing, so callers test Length instead of null.
 */
using UnityEngine;
using System.Collections.Generic;

public class Element
{
	protected string imageName;
	protected string imageSustitucionName;
	
	protected float posInitialX;
	protected float posInitialY;
	/// <summary>
	/// Depth is an integer; DraggableScript negates it to get a sprite sorting order.
	/// </summary>
	protected int posInitialZ;


	private float posFinalX;
	private float posFinalY;
	private int posFinalZ;
	
	private string labelAlign = string.Empty;
	private string labelPosition = string.Empty;
	private Dictionary<object, object> dictLabel = new Dictionary<object, object>();
	private Dictionary<object, object> dictSound = new Dictionary<object, object>();
	private Dictionary<object, object> autoSound = new Dictionary<object, object>();
	private Dictionary<object, object> successSound = new Dictionary<object, object>();

	public string ImageName{
		get{ return this.imageName; }
		set{ this.imageName = value; }
	}
	
	public string ImageSustitucionName{
		get{ return this.imageSustitucionName; }
		set{ this.imageSustitucionName = value; }
	}
	
	public float PosInitialX{
		get{ return this.posInitialX; }
		set{ this.posInitialX = value; }
	}
	
	public float PosInitialY{
		get{ return this.posInitialY; }
		set{ this.posInitialY = value; }
	}
	
	public int PosInitialZ{
		get{ return this.posInitialZ; }
		set{ this.posInitialZ = value; }
	}
	
	public float PosFinalX{
		get{ return this.posFinalX; }
		set{ this.posFinalX = value; }
	}
	
	public float PosFinalY{
		get{ return this.posFinalY; }
		set{ this.posFinalY = value; }
	}
	
	public int PosFinalZ{
		get{ return this.posFinalZ; }
		set{ this.posFinalZ = value; }
	}
	
	public Dictionary<object, object> Label{
		get{ return this.dictLabel; }
		set{ this.dictLabel = value; }
	}

	public string getLabelForLanguage(string language){
		if(this.dictLabel.ContainsKey(language.ToUpper()))
			return (string)this.dictLabel[language.ToUpper()];
		return string.Empty;
	}
	
	public string LabelAlign{
		get{ return this.labelAlign; }
		set{ this.labelAlign = value; }
	}
	
	public string LabelPosition{
		get{ return this.labelPosition; }
		set{ this.labelPosition = value; }
	}
	
	public Dictionary<object, object> DictSound{
		get{ return this.dictSound; }
		set{ this.dictSound = value; }
	}

	public Dictionary<object, object> SuccessSound{
		get{ return this.successSound; }
		set{ this.successSound = value; }
	}

	public Dictionary<object, object> AutoSound{
		get{ return this.autoSound; }
		set{ this.autoSound = value; }
	}
	
	public string getSoundForLanguage(string language){
		if(this.dictSound.ContainsKey(language.ToUpper()))
			return (string)this.dictSound[language.ToUpper()];
		return string.Empty;
	}

	/// <summary>
	/// Works on any of the sound tables, e.g. SuccessSound or AutoSound, using the active user's
	/// language from GameState.
	/// </summary>
	public string getSoundForAudioType(Dictionary<object, object> dict){
		if(dict.ContainsKey(GameState.Instance.ActiveUserLanguaje.ToUpper())){
			return (string)dict[GameState.Instance.ActiveUserLanguaje.ToUpper()];
		}
		return string.Empty;
	}

	public string getAutoSoundForLanguage(string language){
		if(this.autoSound.ContainsKey(language.ToUpper()))
			return (string)this.autoSound[language.ToUpper()];
		return string.Empty;
	}
}
