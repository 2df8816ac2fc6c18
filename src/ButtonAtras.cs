/*
 * Leaves the current scene: goBack runs the fade controller's goToScene coroutine for sceneName.
 * clickBtnAtras ignores presses while the ButtonUIScript on this object is blocked; otherwise it
 * scales the item, blocks further presses and waits 0.3 s before going back.
 */
using System.Collections;
using UnityEngine;

public class ButtonAtras : MonoBehaviour
{
    public string sceneName;

    private ButtonUIScript buttonController;

	private FadeScript fadeController;

    private void Start()
    {
        buttonController = GetComponent<ButtonUIScript>();
		// Needs an object named FadeScene in the scene, found once at Start.
		fadeController = GameObject.Find ("FadeScene").GetComponent<FadeScript>();
    }

    public void goBack()
    {
        StartCoroutine(fadeController.goToScene(sceneName));
    }

    private void down(tk2dUIItem item)
    {
    }

    private void up(tk2dUIItem item)
    {
    }

    private IEnumerator clickBtnAtras(tk2dUIItem item)
    {
        if (buttonController.getBlocked())
            yield break;

        buttonController.effectScale(item.gameObject, true);

        buttonController.setBlocked(true);
        yield return new WaitForSeconds(.3f);
        goBack();
    }
}
