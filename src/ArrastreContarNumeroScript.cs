/*
 * A number tile in a counting exercise that lets the player drag out a copy of its number.
 * Pressing dims its background, plays the down sound through contarController and spawns a moving
 * copy at the tile's position. While that copy exists, Update makes it follow the first touch or
 * the mouse. Releasing restores the background and hands the copy to
 * contarController.releaseNumber as a coroutine.
 */
using UnityEngine;

public class ArrastreContarNumeroScript : MonoBehaviour
{

    /// <summary>
    /// The value given to each spawned copy.
    /// </summary>
    public int numero;
    public tk2dTiledSprite fondo;
    public bool isSelected;
    public ContarScript contarController;
    public AudioSource audioSource;

    /// <summary>
    /// The copy spawned on press; Update does nothing while it is null, that is, before the first
    /// press.
    /// </summary>
    private GameObject numeroMovil;

    void Start()
    {
        isSelected = false;

        // Handlers are attached in Start, so the object needs a tk2dUIItem.
        GetComponent<tk2dUIItem>().OnDown += onDown;
        GetComponent<tk2dUIItem>().OnRelease += release;
    }

    void onDown()
    {
        fondo.color = new Vector4(fondo.color.r, fondo.color.g, fondo.color.b, 0.5f);
        contarController.playAudioDown();

        numeroMovil = Instantiate(Resources.Load("Prefabs/Viewer/PrefabNumeroArrastreContar", typeof(GameObject))) as GameObject;
        PrefabNumeroArrastreContarScript script = numeroMovil.GetComponent<PrefabNumeroArrastreContarScript>();
        script.showWithNumberAndPosition(numero, transform.position);
    }

    void release()
    {
        fondo.color = new Vector4(fondo.color.r, fondo.color.g, fondo.color.b, 1f);
        StartCoroutine(contarController.releaseNumber(numeroMovil));
    }

    void Update()
    {
        if (numeroMovil == null)
        {
            return;
        }

        if (Input.touchCount > 0)
        {
            // Only the first touch is followed, its screen point converted to world space.
            HandleTouch(Input.touches[0].fingerId, Camera.main.ScreenToWorldPoint(new Vector3(Input.touches[0].position.x, Input.touches[0].position.y, 0)), Input.touches[0].phase);
        }

        if (Input.touchCount == 0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The mouse id 10 is ignored by HandleTouch.
                HandleTouch(10, Camera.main.ScreenToWorldPoint(Input.mousePosition), TouchPhase.Began);
            }
            if (Input.GetMouseButton(0))
            {
                HandleTouch(10, Camera.main.ScreenToWorldPoint(Input.mousePosition), TouchPhase.Moved);
            }
            if (Input.GetMouseButtonUp(0))
            {
                HandleTouch(10, Camera.main.ScreenToWorldPoint(Input.mousePosition), TouchPhase.Ended);
            }
        }
    }

    private void HandleTouch(int touchFingerId, Vector3 touchPosition, TouchPhase touchPhase)
    {
        // Only Began and Moved move the copy, always at z -4; Ended leaves it where it is.
        if (touchPhase == TouchPhase.Began || touchPhase == TouchPhase.Moved)
        {
            numeroMovil.transform.position = new Vector3(touchPosition.x, touchPosition.y, -4.0f);
        }
    }

}
