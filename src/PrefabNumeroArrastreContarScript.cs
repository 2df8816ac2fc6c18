/*
 * Shows one digit: it stores the number, places the object at the given local position, sets
 * sorting order 4 and chooses that digit's sprite id from the constants. Then it tweens the scale
 * to 1 with an elastic ease over 0.3 s.
 */
using UnityEngine;

public class PrefabNumeroArrastreContarScript : MonoBehaviour
{
	const int k0SpriteId		= 12;
	const int k1SpriteId		= 2;
	const int k2SpriteId		= 18;
	const int k3SpriteId		= 9;
	const int k4SpriteId		= 14;
	const int k5SpriteId		= 3;
	const int k6SpriteId		= 16;
	const int k7SpriteId		= 11;
	const int k8SpriteId		= 10;
	const int k9SpriteId		= 0;

	public int numero;
    int kSortingOrder = 4;

    float timeToShow = 0.3f;
    
    public void showWithNumberAndPosition(int number, Vector3 position) {
		
		numero = number;
		
		transform.localPosition = position;
        
		gameObject.GetComponent<tk2dSprite>().SortingOrder = kSortingOrder;

        // The sprite ids are not in digit order, so each digit is mapped on its own line. Any
        // number outside 0–9 keeps the current sprite, but numero and the position are still set.
        switch (number) {
            case 0: gameObject.GetComponent<tk2dSprite>().SetSprite(k0SpriteId); break;
            case 1: gameObject.GetComponent<tk2dSprite>().SetSprite(k1SpriteId); break;
            case 2: gameObject.GetComponent<tk2dSprite>().SetSprite(k2SpriteId); break;
            case 3: gameObject.GetComponent<tk2dSprite>().SetSprite(k3SpriteId); break;
            case 4: gameObject.GetComponent<tk2dSprite>().SetSprite(k4SpriteId); break;
            case 5: gameObject.GetComponent<tk2dSprite>().SetSprite(k5SpriteId); break;
            case 6: gameObject.GetComponent<tk2dSprite>().SetSprite(k6SpriteId); break;
            case 7: gameObject.GetComponent<tk2dSprite>().SetSprite(k7SpriteId); break;
            case 8: gameObject.GetComponent<tk2dSprite>().SetSprite(k8SpriteId); break;
            case 9: gameObject.GetComponent<tk2dSprite>().SetSprite(k9SpriteId); break;
        }

        // ScaleTo animates from the object's current scale, so the pop only shows if the object
        // starts at a scale other than 1.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "time", timeToShow, "easeType", iTween.EaseType.easeOutElastic));

    }
}
