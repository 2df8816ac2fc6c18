/*
 * Builds the age-dependent main menu. The constructor prepares six entries, each with a
 * localization key, an icon chosen by user age and a target scene. Start sets the level label, the
 * age badge and the top-bar color, and drops the first entry for one-year-olds. A coroutine then
 * spawns one MenuItemController per entry, 0.1 seconds apart, in a two-row layout.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MenuSceneController : SceneController {

	private const string KSpriteNameInteractivos1 = "interactius_1a";
	private const string kSpriteNameMimos1 = "moixaines_1a";
	private const string kSpriteNameVideoCuentos1 = "videocontes_1a";
	private const string kSpriteNameCanciones1 = "cancons_1a";
	private const string kSpriteNameHabitos1 = "habits_1a";
	private const string kSpriteNameBits1 = "bits_1a";

	private const string KSpriteNameInteractivos2 = "interactius_2a";
	private const string kSpriteNameMimos2 = "moixaines_2a";
	private const string kSpriteNameVideoCuentos2 = "videocontes_2a";
	private const string kSpriteNameCanciones2 = "cancons_2a";
	private const string kSpriteNameHabitos2 = "habits_2a";
	private const string kSpriteNameBits2 = "bits_2a";

	private const string kSpriteNameEdadCat1 = "1ano_cat";
	private const string kSpriteNameEdadCat2 = "2anos_cat";

	private const string kSpriteNameEdadEs1 = "1ano_es";
	private const string kSpriteNameEdadEs2 = "2anos_esp";

	public tk2dSlicedSprite sprTopBar;
	public tk2dSprite sprEdad;
	public tk2dTextMesh lblLevel;
	public Transform containerMenuItems;
	public GameObject menuItemToInstantiate;
	public ButtonAtras btnAtrasController;

	private List<MenuItem> listMenuItems;

	/// <summary>
	/// Age is read here when the component is constructed: exactly 1 picks the "_1a" icons, any
	/// other value the "_2a" ones.
	/// </summary>
	public MenuSceneController(){
		List<MenuItem> list = new List<MenuItem>();
		list.Add (MenuItem.initMenuItem ("kInteractivos",
		                                 GameState.Instance.ActiveUserAge == 1 ? KSpriteNameInteractivos1 : KSpriteNameInteractivos2,
		                                 "CardsMenu"));
		list.Add (MenuItem.initMenuItem ("kMimos", 
		                                 GameState.Instance.ActiveUserAge == 1 ? kSpriteNameMimos1 : kSpriteNameMimos2,
		                                 "Videos"));
		list.Add (MenuItem.initMenuItem ("kVideoCuentos",
		                                 GameState.Instance.ActiveUserAge == 1 ? kSpriteNameVideoCuentos1 : kSpriteNameVideoCuentos2,
		                                 "VideoCuentos"));
		list.Add (MenuItem.initMenuItem ("kCanciones",
		                                 GameState.Instance.ActiveUserAge == 1 ? kSpriteNameCanciones1 : kSpriteNameCanciones2,
		                                 "Oraciones"));
		list.Add (MenuItem.initMenuItem ("kHabitos",
		                                 GameState.Instance.ActiveUserAge == 1 ? kSpriteNameHabitos1 : kSpriteNameHabitos2,
		                                 "Habitos"));
		list.Add (MenuItem.initMenuItem ("kBits",
		                                 GameState.Instance.ActiveUserAge == 1 ? kSpriteNameBits1 : kSpriteNameBits2,
		                                 "Bits"));
		this.listMenuItems = list;
	}

	void Start () {
		base.Start ();

		this.setLocalizedTexts ();
		this.applyColorScheme ();

		if (GameState.Instance.ActiveUserAge == 1) {
			// Removing index 0 drops the "kInteractivos" entry, leaving five items for age 1 and
			// six otherwise.
			listMenuItems.RemoveAt(0);
		}

		StartCoroutine (setMenuItems ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void setLocalizedTexts(){
		// Gives the localized "kLevel" text, a space and the level number, all upper-cased.
		this.lblLevel.text = (LocalizedMessages.getLocalizedMessageForKey ("kLevel") + " " + GameState.Instance.CurrentLevelSelected.ToString()).ToUpper();
		// Only "VAL" selects the "_cat" badges; any other language uses the Spanish ones, and any
		// age other than 1 shows the two-year badge.
		if (GameState.Instance.Language.Equals ("VAL")) {

			if(GameState.Instance.ActiveUserAge == 1){
				sprEdad.SetSprite(kSpriteNameEdadCat1);
			}
			else{
				sprEdad.SetSprite(kSpriteNameEdadCat2);
			}

		} else {

			if(GameState.Instance.ActiveUserAge == 1){
				sprEdad.SetSprite(kSpriteNameEdadEs1);
			}
			else{
				sprEdad.SetSprite(kSpriteNameEdadEs2);
			}

		}
	}

	private void applyColorScheme(){
		// colorScheme is inherited from SceneController, which base.Start runs before this.
		this.sprTopBar.color = this.colorScheme.colorTopBar;
	}

	IEnumerator setMenuItems(){

		// The start values are overwritten for item 0, so only offsetX and offsetY drive the later
		// steps.
		float posX = -309f;
		float posY = 110f;

		float offsetX = 309f;
		float offsetY = 300f;

		Transform parent = this.containerMenuItems;

		for (int i = 0; i <= listMenuItems.Count - 1; i++) {
			
			GameObject menuItem = Instantiate(menuItemToInstantiate);
			// The item is parented before initWithItem, so it sits under the container when its
			// label and sprite are set.
			menuItem.transform.parent = parent;
			menuItem.GetComponent<MenuItemController>().initWithItem(listMenuItems[i]);
			// Each item starts at zero scale and bounces to full size over 0.2 seconds.
			menuItem.transform.localScale = Vector3.zero;
			menuItem.SetActive(true);
			iTween.ScaleTo(menuItem, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easetype", iTween.EaseType.easeOutBounce, "time", 0.2f));
			
			menuItem.SetActive(true);

			// The position moves right before the wrap and first-item checks below, which may
			// override it.
			posX = posX + offsetX;

			// Age 2 traced: item 0 is forced to (-309,110), then items at 0 and 309. At i=3 x
			// would be 618, so it wraps to (-309,-190) and the row continues to 309. This gives a
			// three-by-two grid.
			if(i == 2 && GameState.Instance.ActiveUserAge == 1){
				posX = -offsetX;
				posY = posY - offsetY;
			}

			if(i == 3 && GameState.Instance.ActiveUserAge == 2){
				posX = -offsetX;
				posY = posY - offsetY;
			}

			// Age 1 traced: item 0 is forced to (-155,110) and item 1 lands at (154,110). At i=2
			// the wrap puts it at (-309,-190), then (0,-190) and (309,-190). This gives two items
			// on top and three below.
			if (i == 0 && GameState.Instance.ActiveUserAge == 1) {
				posY = 110f;
				posX = -155f;
			}

			if (i == 0 && GameState.Instance.ActiveUserAge == 2) {
				posY = 110f;
				posX = -309f;
			}
			
			menuItem.transform.localPosition = new Vector3(posX, posY, 0f);
			
			yield return new WaitForSeconds(0.1f);
			
		}
	}
}
