/*
 * Places and fills the text label of an element over its prefab. showLabel reads the element's
 * LabelPosition and LabelAlign, compares them case-insensitively with fixed Spanish keywords, then
 * sets the label's anchor and moves it by half the width or height of the prefab's BoxCollider.
 * Prefab must be assigned before showLabel is called, because it reads the prefab's tk2dSprite and
 * BoxCollider. Card and MainController are only stored.
 */
using UnityEngine;

public class ElementScript : MonoBehaviour {
	//Alignment

	private const string kLabelAlignCenter="CENTRO";
	private const string kLabelAlignRight="DERECHA";
	private const string kLabelAlignLeft="IZQUIERDA";

	//Position

	private const string kLabelPositionNONE="NINGUNO";
	private const string kLabelPositionCenter="CENTRO";
	private const string kLabelPositionUp="CABECERA";
	private const string kLabelPositionDown="PIE";

	private Card card;
	private GameObject prefab;//Prefab asociado a la card que representará al estatico
	private GameObject mainController;

	public tk2dTextMesh txtLabel;

	/// <summary>
	/// The keywords are matched with independent ifs, so a value that matches none of them leaves
	/// the anchor and position as they were, and only the text is set.
	/// </summary>
	public void showLabel(Element element){

		tk2dSprite tk2d_Image = prefab.GetComponent<tk2dSprite>();

		txtLabel.SortingOrder=9;

		string labelAlign = element.LabelAlign;
		string labelPosition = element.LabelPosition;

		// NINGUNO is handled the same as CENTRO. In this row x is set outright from the collider
		// width, y is set to 0 and z is kept.
		if(labelPosition.ToUpper().Equals(kLabelPositionCenter) || labelPosition.ToUpper().Equals(kLabelPositionNONE)) {
			
			if(labelAlign.ToUpper().Equals(kLabelAlignCenter)) {
				txtLabel.anchor = TextAnchor.MiddleCenter;
				txtLabel.transform.localPosition = new Vector3(0,0,txtLabel.transform.localPosition.z);
			}
			if(labelAlign.ToUpper().Equals(kLabelAlignLeft)) {
				txtLabel.anchor = TextAnchor.MiddleLeft;
				// With a collider width of 200 the label goes to x = -100. Its left edge sits
				// there, so the text runs right from the collider's left side.
				txtLabel.transform.localPosition = new Vector3(prefab.GetComponent<BoxCollider>().size.x*-0.5f,0,txtLabel.transform.localPosition.z);
			}
			if(labelAlign.ToUpper().Equals(kLabelAlignRight)) {
				txtLabel.anchor = TextAnchor.MiddleRight;
				txtLabel.transform.localPosition = new Vector3(prefab.GetComponent<BoxCollider>().size.x*0.5f,0,txtLabel.transform.localPosition.z);
			}
		}

		// In the header row y is the sprite's local y plus half the collider height. Any x offset
		// is added to the label's current x, not set from zero.
		if(labelPosition.ToUpper().Equals(kLabelPositionUp)) {

			if(labelAlign.ToUpper().Equals(kLabelAlignCenter)) {
				txtLabel.anchor = TextAnchor.MiddleCenter;
				txtLabel.transform.localPosition = new Vector3(txtLabel.transform.localPosition.x,tk2d_Image.transform.localPosition.y+prefab.GetComponent<BoxCollider>().size.y*0.5f,txtLabel.transform.localPosition.z);
			}
			if(labelAlign.ToUpper().Equals(kLabelAlignLeft)) {
				txtLabel.anchor = TextAnchor.MiddleLeft;
				// With a collider of 200x100, a label at x 10 and a sprite at y 0, the label moves
				// to (-90, 50).
				txtLabel.transform.localPosition = new Vector3(txtLabel.transform.localPosition.x+prefab.GetComponent<BoxCollider>().size.x*-0.5f,tk2d_Image.transform.localPosition.y+prefab.GetComponent<BoxCollider>().size.y*0.5f,txtLabel.transform.localPosition.z);
			}
			if(labelAlign.ToUpper().Equals(kLabelAlignRight)) {
				txtLabel.anchor = TextAnchor.MiddleRight;
				txtLabel.transform.localPosition = new Vector3(txtLabel.transform.localPosition.x+prefab.GetComponent<BoxCollider>().size.x*0.5f,tk2d_Image.transform.localPosition.y+prefab.GetComponent<BoxCollider>().size.y*0.5f,txtLabel.transform.localPosition.z);
			}
		}

		// The footer row mirrors the header row, subtracting half the collider height from the
		// sprite's y.
		if(labelPosition.ToUpper().Equals(kLabelPositionDown)) {

			if(labelAlign.ToUpper().Equals(kLabelAlignCenter)) {
				txtLabel.anchor = TextAnchor.MiddleCenter;
				txtLabel.transform.localPosition = new Vector3(txtLabel.transform.localPosition.x,tk2d_Image.transform.localPosition.y-prefab.GetComponent<BoxCollider>().size.y*0.5f,txtLabel.transform.localPosition.z);
			}
			if(labelAlign.ToUpper().Equals(kLabelAlignLeft)) {
				txtLabel.anchor = TextAnchor.MiddleLeft;
				txtLabel.transform.localPosition = new Vector3(txtLabel.transform.localPosition.x+prefab.GetComponent<BoxCollider>().size.x*-0.5f,tk2d_Image.transform.localPosition.y-prefab.GetComponent<BoxCollider>().size.y*0.5f,txtLabel.transform.localPosition.z);
			}
			if(labelAlign.ToUpper().Equals(kLabelAlignRight)) {
				txtLabel.anchor = TextAnchor.MiddleRight;
				txtLabel.transform.localPosition = new Vector3(txtLabel.transform.localPosition.x+prefab.GetComponent<BoxCollider>().size.x*0.5f,tk2d_Image.transform.localPosition.y-prefab.GetComponent<BoxCollider>().size.y*0.5f,txtLabel.transform.localPosition.z);
			}
		}
		
		// The text is taken in the active user language whichever branch, if any, ran above.
		txtLabel.text = element.getLabelForLanguage(GameState.Instance.ActiveUserLanguaje);
	}

	public Card Card
	{
		get{return card;}
		set{card=value;}
	}

	//Getters & setters

	public GameObject Prefab
	{
		get{return prefab;}
		set{prefab = value;}
	}

	public GameObject MainController
	{
		get{return mainController;}
		set{mainController = value;}
	}

}
