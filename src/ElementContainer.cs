/*
 * Container element data: an id, a result, an order and its own substitution image name, which
 * defaults to empty and hides the base field.
 */
using UnityEngine;

public class ElementContainer : Element {
	private string id;
	private int result;
	private int order;
	private string imageSustitucionName = string.Empty;
	
	public string Id{
		get{ return this.id; }
		set{ this.id = value; }
	}
	
	public string ImageSustitucionName{
		get{ return this.imageSustitucionName; }
		set{ this.imageSustitucionName = value; }
	}
	
	public int Result{
		get{ return this.result; }
		set{ this.result = value; }
	}
	
	public int Order{
		get{ return this.order; }
		set{ this.order = value; }
	}
}
