using UnityEngine;

public class PositionScript : MonoBehaviour
{
	private Card card;
	private GameObject prefab;
	private GameObject mainController;
	private ElementPosition ePosition;
	private bool enabled = true;

	void Start ()
	{
	}
	
	// Esta función esta siendo llamada desde el MainController según el tipo de archivo.
	public void showPosition ()
	{
		var spriteData = prefab.GetComponent<tk2dSprite>();
		// PosInitialZ is negated to give the sorting order, so a larger z draws further back. For
		// example, z = 2 gives order -2.
		spriteData.SortingOrder = (ePosition.PosInitialZ * -1);
		spriteData.scale = new Vector2(1f, 1f);


		
		// Only x and y come from the element; z is always 0, whatever PosInitialZ holds.
		prefab.transform.localPosition = new Vector3(ePosition.PosInitialX, ePosition.PosInitialY, 0); // z = 0, porque se debe dibujar justo detras del personaje
	}

	public GameObject Prefab {
		get { return this.prefab; }
		set { prefab = value; }
	}

	public ElementPosition Position {
		get { return this.ePosition; }
		set { ePosition = value; }
	}


	public GameObject MainController {
		get { return this.mainController; }
		set { mainController = value; }
	}

	public bool Enabled {
		get { return this.enabled; }
		set { enabled = value; }
	}

	public Card Card {
		get { return this.card; }
		set { card = value; }
	}

	void Update()
	{
	}
}
