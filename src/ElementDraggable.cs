/*
 * Data for a drag piece: the container ids it may be dropped on, fail and success image names, an
 * order and an order list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ElementDraggable : Element
{
	private int order;
	
	private List<string> listContainersIds = new List<string>();
	/// <summary>
	/// Empty means DraggableScript keeps the current sprite on a miss; the success name below works
	/// the same way on a match.
	/// </summary>
	private string failImageName = string.Empty;
	private string successImageName = string.Empty;
	
	//[SERIALIZATION]
	private List<int> listOrder = new List<int>();
	
	/// <summary>
	/// No setter: callers fill the list in place, and DraggableScript accepts a container whose id
	/// is in it.
	/// </summary>
	public List<string> ListContainersIds{
		get{ return this.listContainersIds; }
	}
	
	public string FailImageName{
		get{ return this.failImageName; }
		set{ this.failImageName = value; }
	}
	
	public string SuccessImageName{
		get{ return this.successImageName; }
		set{ this.successImageName = value; }
	}
	
	public int Order{
		get{ return this.order; }
		set{ this.order = value; }
	}
	
	public List<int> ListOrder{
		get{ return this.listOrder; }
		set{ this.listOrder = value; }
	}
}
