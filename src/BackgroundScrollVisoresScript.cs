/*
 * Measures a horizontal drag from the first touch, or from the mouse when there are no touches, as
 * an x distance in screen pixels that is positive when the pointer moves left. Input counts only
 * while the object has an enabled BoxCollider. At the end of a gesture the total is compared with
 * kMinDesp and cleared either way.
 */
using UnityEngine;

public class BackgroundScrollVisoresScript : MonoBehaviour
{

    /// <summary>
    /// Minimum drag in pixels; a shorter gesture is discarded at Ended.
    /// </summary>
    private const float kMinDesp = 15f;

    public GameObject mainController;

    /// <summary>
    /// Running distance, start x minus current x: moving from x 300 to 250 gives 50.
    /// </summary>
    private float desp;
    Vector2 fingerStartPos = Vector2.zero;
    Vector2 previousPos = Vector2.zero;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            HandleTouch(Input.touches[0].fingerId, Input.touches[0].position, Input.touches[0].phase);
        }

        if (Input.touchCount == 0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                HandleTouch(10, (Vector2)Input.mousePosition, TouchPhase.Began);
            }
            if (Input.GetMouseButton(0))
            {
                HandleTouch(10, (Vector2)Input.mousePosition, TouchPhase.Moved);
            }
            if (Input.GetMouseButtonUp(0))
            {
                HandleTouch(10, (Vector2)Input.mousePosition, TouchPhase.Ended);
            }
        }

    }

    private void HandleTouch(int touchFingerId, Vector2 touch, TouchPhase touchPhase)
    {

        // A missing or disabled collider turns input off and leaves the stored state unchanged.
        if (gameObject.GetComponent<BoxCollider>() == null)
        {
            return;
        }

        if (!gameObject.GetComponent<BoxCollider>().enabled)
        {
            return;
        }

        switch (touchPhase)
        {
                
            case TouchPhase.Began:
                fingerStartPos = touch;
                break;

            case TouchPhase.Canceled:
                previousPos = Vector2.zero;
                desp = 0;
                break;

            case TouchPhase.Ended:

                // Cleared so the next drag's first Move measures from its own start point.
                previousPos = Vector2.zero;

                if (Mathf.Abs(desp) < kMinDesp)
                {
                    desp = 0;
                    return;
                }
                else
                {
                    desp = 0;
                }
                break;

            case TouchPhase.Moved:

                // previousPos equal to zero means the first Move after Began, so the distance is
                // measured from the start point. After that, the per-frame deltas are added up. A
                // real pointer at exactly (0,0) would reset the total.
                if (previousPos == Vector2.zero)
                {
                    desp = fingerStartPos.x - touch.x;
                }
                else
                {
                    // For example, a previous x of 280 and a current x of 270 add 10.
                    desp = desp + (previousPos.x - touch.x);
                }
                
                previousPos = touch;

                break;
        }
    }

   

}
