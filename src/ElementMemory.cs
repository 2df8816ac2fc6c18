/*
 * Component holding the container id and image name for the reverse side of a memory element.
 */
using UnityEngine;

public class ElementMemory : MonoBehaviour {

	private string containerIdReverso;
	private string imageNameReverso;

	public string ContainerIdReverso{
		get{ return this.containerIdReverso; }
		set{ this.containerIdReverso = value; }
	}
	
	public string ImageNameReverso{
		get{ return this.imageNameReverso; }
		set{ this.imageNameReverso = value; }
	}

	void Start () {
	
	}
}
