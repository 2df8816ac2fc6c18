/*
 * Controls a painting screen. The public Click_ and select methods record the chosen tool, tip
 * size and colour here and forward each choice to currentPainter through Unity's SendMessage,
 * naming the painter's methods as strings. UpdateTile takes a tile index and a texture packed in
 * an object array, the shape SendMessage can deliver, and shows that texture on the matching
 * drawTiles sprite through a runtime tk2d sprite collection. Awake sizes spriteDataArray first,
 * then Start places each tile, gives it a collider and calls initTool to begin with the marker,
 * medium tip and black.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrazoController : MonoBehaviour {

	public GameObject currentPainter;
	
	public GameObject go_Menu;
	public GameObject go_PanelTools;
	public tk2dSprite[] drawTiles;
	public GameObject SheetController;

	/// <summary>
	/// Set to 0 by sticker, background and eraser choices, and to 1, 2 and 3 by brush, pencil and
	/// wax colour choices.
	/// </summary>
	private int lastTool;


	/// <summary>
	/// While false, a newly created tile collection gets the premultiplied-alpha material;
	/// UpdateTile clears it on the 99 reset and sets it once tile 1 has been drawn.
	/// </summary>
	private bool initialite;

	
	enum typeGrosor{
		fino, medio, goldo
	}

	enum typeTool{
		pencil, rotu, wax, stickers, backgrounds, eraser
	}
	
	
	
	private typeGrosor grosor;
	private typeTool currentTool;
	
	private Color currentColor;
	private List<GameObject> listPainters = new List<GameObject>();


	public List <string> spriteCollectionsList; // used to destroy the previous generated SpriteCollections

	private tk2dSpriteCollectionData spriteData;
	private tk2dSpriteCollectionData spriteData2;
	private tk2dSpriteCollectionData[] spriteDataArray;

	/// <summary>
	/// Length of spriteDataArray and of the tile loops; drawTiles needs at least this many entries.
	/// </summary>
	private int NUMTILES = 1;

	// The viewCamera used to paint
	private Camera viewCamera;
	
	// Use this for initialization
	void Awake() {
		spriteDataArray = new  tk2dSpriteCollectionData[NUMTILES];
	}

	void Start () {

		spriteCollectionsList = new List <string> ();

		float scaleX = 1; 
		float scaleY = 1;
		int midScreen = -512 + (Screen.width - 1024) / 2;

		float positionY = 0.2f;
		float positionX = 0.0f;
		for (int i = 0; i < NUMTILES; i++) {
		
				if(i==2 || i==3) {
						positionY = 0.0f;
				}

				if(i==1 || i==3) {
						positionX = 0.1f;
				}

						// For tile 0: x = (1 & 0) * 512 - 0 = 0 and y = (5 - 0) / 2 * 512 - 0.2 =
						// 1023.8, since the integer division gives 2. Odd indices move one tile
						// right, and indices 2 and 3 move one row down because (5 - i) / 2 becomes
						// 1.
						drawTiles [i].transform.position = new Vector3 (( (0x1 & i))  * 512 - positionX, (5-i) / 2  * 512 - positionY,drawTiles[i].transform.position.z);

						Debug.Log(Screen.height +" POSICION TILE " + i + ": " + drawTiles [i].transform.position);

						BoxCollider col = drawTiles [i].gameObject.AddComponent<BoxCollider> ();
						
						// AddComponent sizes the collider; only its depth is changed here, to a
						// half-depth of 0.2.
						Vector3 extents = col.extents;
						extents.z = 0.2f;
						col.extents = extents;
						
						drawTiles [i].scale = new Vector3 (scaleX, scaleY, 1);
							


			positionX = -0.1f;
				}
	
		viewCamera = tk2dCamera.Instance.GetComponent<Camera> ();
		if (viewCamera == null) {
			Debug.Log ("No hay camara.");
		}
		Debug.Log("**************************************** current Platform " + tk2dSystem.CurrentPlatform);
		initTool();
	}
	
	void initTool () {
		
		currentTool = typeTool.rotu;
		grosor = typeGrosor.medio;
		currentPainter.SendMessage("SelectBrush");
		
		
		currentColor = Color.black;
		
	}

	/// <summary>
	/// Static, so the fine-tip flag is shared by every TrazoController; each tip selector sets it.
	/// </summary>
	static bool puntaFina = true;
	
	public void Click_btnRotu(){
		currentPainter.SendMessage("SelectBrush");
		currentTool = typeTool.rotu;
	}

	public void Click_btnPencil(){
		currentPainter.SendMessage("SelectPencil");
		currentTool = typeTool.pencil;
	}
	
	public void Click_btnWax(){
		currentPainter.SendMessage("SelectWax");
		currentTool = typeTool.wax;
	}
	
	/// <summary>
	/// Only Click_BigEraser sends a message to the painter, so choosing the eraser always starts
	/// with the big one.
	/// </summary>
	public void Click_btnEraser(){
		currentTool = typeTool.eraser;
		Click_BigEraser();
	}
	
	public void Click_btnSticker(){
		
		currentTool = typeTool.stickers;
		lastTool = 0;
	}
	
	public void Click_btnBg(){
		currentTool = typeTool.backgrounds;
		lastTool = 0;
	}
	
	public void Click_BigEraser(){
		lastTool = 0;
		currentPainter.SendMessage("SelectBigEraser");
	}
	
	public void Click_SmallEraser(){
		lastTool = 0;
		currentPainter.SendMessage("SelectSmallEraser");
	}
	
	/// <summary>
	/// Dropping every cached collection makes the next UpdateTile build a new one for each tile
	/// instead of swapping a texture into the old material.
	/// </summary>
	public void Click_Clear()
	{
		Debug.Log("Click_Clear todo");
		for (int i = 0; i < NUMTILES; i++) {
				spriteDataArray [i] = null;
		}
		currentPainter.SendMessage("ResetBackground");
		currentPainter.SendMessage("SelectBrush");
		
	}
	
	public void UnDo()
	{
		currentPainter.SendMessage("UnDoTexture");
	}

	public void ShowDraw(){
				currentPainter.SendMessage("ShowDraw");
	}

	public void canDraw(bool canDraw){
				currentPainter.SendMessage("SetShouldDraw",canDraw);
	}
	
	
	/// <summary>
	/// Index 99 is a reset request: it forgets tile 0's collection and clears initialite without
	/// touching the sprite. Otherwise element 1 must be a Texture2D; the first texture for a tile
	/// builds a collection, and later ones only replace its material's texture.
	/// </summary>
	public void UpdateTile(object[] paramsArray) {
		int tileIndex = (int) paramsArray [0];
		if (tileIndex == 99) {
			tileIndex = 0;
			spriteDataArray [tileIndex] = null;
			initialite = false;
			return;
		}
		UnityEngine.Texture2D image = (UnityEngine.Texture2D)paramsArray [1];
		
		tk2dSpriteCollectionSize sz2 = tk2dSpriteCollectionSize.ForTk2dCamera ();

		if (spriteDataArray [tileIndex]== null) 
		{ // if it's the first Time the texture is created, SpriteCollection is created
				spriteDataArray [tileIndex] = tk2dRuntime.SpriteCollectionGenerator.CreateFromTexture (
		                                                                       image, sz2, new Rect (0, 0, image.width, image.height),
		                                                                       new Vector2 (0, 0));  
				
			
				// Each first-time creation appends one name; Count read after the Add supplies the
				// collection's own name.
				spriteCollectionsList.Add("TEXTURA" + spriteCollectionsList.Count);
				(spriteDataArray [tileIndex]).name = "TEXTURA" + spriteCollectionsList.Count;
			
			
				// Starting at 1 skips the first recorded name; for each other name found as a
				// GameObject, the material of its first sprite definition is destroyed before the
				// object itself.
				for (int i = 1; i < spriteCollectionsList.Count; i++) {

						// Looked up once: an earlier pass has already destroyed the older ones.
						GameObject oldCollection = GameObject.Find (spriteCollectionsList [i]);
			
						if (oldCollection != null) {
				
								if (oldCollection.GetComponent<tk2dSpriteCollectionData>().spriteDefinitions [0].material != null) {
										GameObject.DestroyImmediate (oldCollection.GetComponent<tk2dSpriteCollectionData>().spriteDefinitions [0].material);
					
								}
				
				
								GameObject.DestroyImmediate (oldCollection);
						}
				}			
			
			
				// Skipped once tile 1 has been drawn, so the collection then keeps the material
				// CreateFromTexture gave it.
				if(initialite==false){
						spriteDataArray [tileIndex].premultipliedAlpha = true;
						spriteDataArray [tileIndex].material = new Material(Shader.Find("tk2d/PremulVertexColor"));
												
						spriteDataArray [tileIndex].materials[0] = spriteDataArray [tileIndex].material;
				}

		} else {// if it's already created, only "refresh" the image because the SpriteCollection already exists
			// Reuses the existing material, so repeated updates create no new collection.
			spriteDataArray [tileIndex].material.mainTexture = image;
		}
		
		tk2dSprite updatedSprite = drawTiles [tileIndex];
		
		updatedSprite.SetSprite (spriteDataArray [tileIndex], 0); //updates the image for the drawableSprite component
		if (tileIndex == 1) {
						initialite = true;
				}

	}
	
	#region PAINTER_METHODS
	
	public void selectSmallTip(){
		Debug.Log("Voy a decirle al painter que cambie el tamaño a fino");
		puntaFina = true;
						grosor = typeGrosor.fino;
						currentPainter.SendMessage("SelectSmallTip");
		
	}
		
	public void selectMediumTip(){
		Debug.Log("Voy a decirle al painter que cambie el tamaño a medio");
		puntaFina = false;
						grosor = typeGrosor.medio;
						currentPainter.SendMessage("SelectMediumTip");
		
	}
	
	public void selectBigTip(){
		Debug.Log("Voy a decirle al painter que cambie el tamaño a goldo");
		puntaFina = false;
						grosor = typeGrosor.goldo;
						currentPainter.SendMessage("SelectBigTip");
		
	}
	
	/// <summary>
	/// Re-selects the brush and re-sends the remembered tip size after the colour, so a colour pick
	/// leaves the brush active at the current grosor.
	/// </summary>
	public void selectColor(Color colorSelected){
		lastTool = 1;
		currentPainter.SendMessage("SelectBrush");
		currentPainter.SendMessage("SetColor",colorSelected);
		currentColor = colorSelected;
		
		switch(grosor){
		case typeGrosor.fino: currentPainter.SendMessage("SelectSmallTip"); break;
		case typeGrosor.medio: currentPainter.SendMessage("SelectMediumTip"); break;
		case typeGrosor.goldo: currentPainter.SendMessage("SelectBigTip"); break;
		}
		
	}
	
	/// <summary>
	/// Unlike selectColor, the sized pencil message goes out before SetColor and no separate tool
	/// message is sent.
	/// </summary>
	public void selectPencilColor(Color colorSelected){
		lastTool = 2;
		
		switch(grosor){
			case typeGrosor.fino: 
					currentPainter.SendMessage("SelectSmallPencil"); 
				break;
			case typeGrosor.medio: currentPainter.SendMessage("SelectMediumPencil"); break;
			case typeGrosor.goldo: currentPainter.SendMessage("SelectBigPencil"); break;
		}
		currentPainter.SendMessage("SetColor",colorSelected);
		currentColor = colorSelected;
		
	}
	
	public void selectSmallTipPen(){
		puntaFina = true;
		grosor = typeGrosor.fino;
		currentPainter.SendMessage("SelectSmallPencil");
	}
		
	public void selectMediumTipPen(){
		Debug.Log("Voy a decirle al painter que cambie el tamaño a medio");
		puntaFina = false;
		grosor = typeGrosor.medio;
		currentPainter.SendMessage("SelectMediumPencil");
		
	}
	
	public void selectBigTipPen(){
		puntaFina = false;
		grosor = typeGrosor.goldo;
		currentPainter.SendMessage("SelectBigPencil");
		
	}
	
	public void selectWaxColor(Color colorSelected){
		
		lastTool = 3;
		switch(grosor){
			case typeGrosor.fino: 
					currentPainter.SendMessage("SelectSmallWax"); 
				break;
			case typeGrosor.medio: currentPainter.SendMessage("SelectMediumWax"); break;
			case typeGrosor.goldo: currentPainter.SendMessage("SelectBigWax"); break;
		}
		currentPainter.SendMessage("SetColor",colorSelected);
		currentColor = colorSelected;
	}
	
	public void selectSmallTipWax(){
		puntaFina = true;
		grosor = typeGrosor.fino;
		currentPainter.SendMessage("SelectSmallWax");
	}
	
	public void selectMediumTipWax(){
		Debug.Log("Voy a decirle al painter que cambie el tamaño a medio");
		puntaFina = false;
		grosor = typeGrosor.medio;
		currentPainter.SendMessage("SelectMediumWax");
		
	}
	
	public void selectBigTipWax(){
		puntaFina = false;
		grosor = typeGrosor.goldo;
		currentPainter.SendMessage("SelectBigWax");
	}
	
	public void selectPencil(){
		currentPainter.SendMessage("SelectPencil");
		Color color = new Color(0,0,0,1);
		currentPainter.SendMessage("SetColor",color);
	}
	
	/// <summary>
	/// The clone becomes the target of every later SendMessage; the previous painter object stays
	/// in the scene.
	/// </summary>
	public void addNewPainter(){
		GameObject clone = Instantiate(currentPainter);
		currentPainter=clone;
	}
	#endregion
}
