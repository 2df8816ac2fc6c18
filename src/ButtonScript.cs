/*
 * A page button driven by an ElementButton. showButton places the sprite from the element's
 * coordinates. onRelease, ignored while the game is paused or over, plays the button's sound and
 * then dispatches on the card type to the SelectPaint, Arrastre, Seleccion or Libre handler, each
 * casting viewerController to the matching viewer. effectScale gives a short scale pulse guarded
 * by blocked, and the playSound helpers load per-language audio from the card folder or from
 * Resources.
 */
using System;
using UnityEngine;
using System.Collections;

public class ButtonScript : ElementScript
{

    /// <summary>
    /// These two are compared with eButton.Action, the next two with eButton.ActionValue.
    /// </summary>
    private const string kActionBackward = "Backward"; // Button Back
    private const string kActionForward = "Forward"; // Button Next

    private const string kActionValueDraggable = "arrastrable";
    private const string kActionValuePage = "pagina";  // Button to navigate pages

    /// <summary>
    /// Resources path of the shared click sound.
    /// </summary>
    private const string audioClipClick = "audios/Click2";

    public ViewerController viewerController;
    public AudioSource audioSourceButton;

    private ElementButton eButton;

    /// <summary>
    /// True while effectScale's pulse runs; unBlockAfterDelay clears it after 0.1 s, and setBlocked
    /// lets other code set it.
    /// </summary>
    private bool blocked;

    // Como el audio es comun para todos los botones, creo un unico campo
    private AudioSource audioSourceClick;

    public ElementButton Button
    {
        get
        {
            return eButton;
        }
        set
        {
            eButton = value;
        }
    }

    public void showButton()
    {
        tk2dSprite sprite = Prefab.GetComponent<tk2dSprite>();

        // Depth comes from sorting order, not z: a PosInitialZ of 3 gives order -3, so a larger
        // PosInitialZ gives a lower order.
        sprite.SortingOrder = eButton.PosInitialZ * -1;
        sprite.scale = new Vector2(1f, 1f);
        Prefab.transform.localPosition = new Vector3(eButton.PosInitialX, eButton.PosInitialY, 0);

    }

    public void showLabel()
    {
        showLabel(eButton);
    }

    public void onRelease()
    {
        if (GameState.Instance.getGamePaused() ||
            GameState.Instance.getGameOver())
        {
            // No pulsamos si gameOver esta activado no se puede pulsar
            return;
        }

        // A sound for the active language in DictSound is loaded and played through the viewer;
        // otherwise a clip already on audioSourceButton is played.
        if (eButton.DictSound.ContainsKey(GameState.Instance.ActiveUserLanguaje))
        {
            StartCoroutine(MainController.GetComponent<ViewerController>().loadSoundType(eButton, eButton.DictSound));
        }
        else if (audioSourceButton.clip != null)
        {
            audioSourceButton.Play();
        }

        // Refreshed from MainController on every release; the handlers below rely on it being set
        // here.
        viewerController = MainController.GetComponent<ViewerController>();

        // Dispatch on the card type string; a type not listed only plays the sound. Each handler
        // casts, so a viewer of another class throws InvalidCastException.
        if (viewerController.Card.Type.Equals("SelectPaint"))
        {
            onReleaseSelectPaint();
        }
        else if (viewerController.Card.Type.Equals("Arrastre"))
        {
            onReleaseArrastre();
        }
        else if (viewerController.Card.Type.Equals("Seleccion")) 
        {
            onReleaseSeleccionObjetivos();
        }
        else if (viewerController.Card.Type.Equals("Libre")) 
        {
            onReleaseLibre();
        }
    }

    private void onReleaseLibre() 
    {
        loadSoundAndPlay();
    }

    public void onReleaseSeleccionObjetivos() 
    {
        
        SeleccionObjetivosScript controller = (SeleccionObjetivosScript)viewerController;

        // Only Forward has an effect: it sets a flag on the selection viewer.
        if (eButton.Action.Equals(kActionForward))
        {
            controller.buttonNextPageTapped = true;
        }

    }

    public void onReleaseArrastre()
    {

        SeleccionArrastreScript script = (SeleccionArrastreScript)viewerController;

        // Both Action and ActionValue must match; Forward or Backward with another value does
        // nothing.
        if (eButton.Action.Equals(kActionBackward) && eButton.ActionValue.Equals(kActionValueDraggable))
        {
            script.previousDraggable();
        }

        if (eButton.Action.Equals(kActionForward) && eButton.ActionValue.Equals(kActionValueDraggable))
        {
            script.nextDraggable();
        }

    }

    public void onReleaseSelectPaint()
    {

        PintarSeleccionScript script = (PintarSeleccionScript)viewerController;

        // Si existe un botón seleccionado anteriormente hay que desseleccionarlo
        hideSubstitutionImage(script.selectedButton);

        // Ponemos el seleccionado el boton que estamos pulsando
        script.selectedButton = this.gameObject;

        script.ColorSelected = eButton.Color;

        // An empty substitution name keeps the normal image.
        if (eButton.ImageSustitucionName.Length > 0)
        {
            showSubstitutionImage();
        }
    }

    private void showSubstitutionImage()
    {
        gameObject.GetComponent<tk2dSprite>().SetSprite(UtilitiesViewers.stringWithoutExtension(eButton.ImageSustitucionName));
    }

    private void hideSubstitutionImage(GameObject gameObject)
    {
        Debug.Log("hideSubstitutionImage -> " + eButton.ImageSustitucionName);

        // A null or destroyed previous button is skipped by Unity's object truth test; otherwise
        // its image returns to its own eButton.ImageName.
        if (gameObject)
        {
            gameObject.GetComponent<tk2dSprite>().SetSprite(UtilitiesViewers.stringWithoutExtension(gameObject.GetComponent<ButtonScript>().eButton.ImageName));
        }
    }

    public void effectScale(GameObject item, bool withSound)
    {

        // A pulse already running makes new calls return until unBlockAfterDelay clears blocked.
        if (blocked)
        {
            return;
        }

        blocked = true;

        if (withSound)
        {
            playSoundClick();
        }

        float xEndScale = 1.1f;
        float yEndScale = 1.1f;

        float expandTime = 0.05f;
        float returnTime = 0.05f;

        blocked = true;

        // Two tweens: up to 1.1 over 0.05 s, then back to 1 over 0.05 s after a 0.05 s delay, so
        // the pulse ends after 0.1 s, when blocked is cleared.
        iTween.ScaleTo(item, iTween.Hash("x", xEndScale, "y", yEndScale, "z", 1f, "easetype", iTween.EaseType.easeInSine, "time", expandTime));
        iTween.ScaleTo(item, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easetype", iTween.EaseType.easeInSine, "time", expandTime, "delay", returnTime));

        StartCoroutine(unBlockAfterDelay(returnTime + expandTime));

    }

    public void playSoundClick()
    {
        // The AudioSource is added once on first use and reused; the click clip is loaded from
        // Resources on every call.
        if (audioSourceClick == null)
        {
            // Preparamos el AudioSource para reproducir
            audioSourceClick = this.gameObject.AddComponent<AudioSource>();
        }
        audioSourceClick.clip = (AudioClip)Resources.Load(audioClipClick);

        audioSourceClick.Play();
    }

    public void playSound(string soundName)
    {
        // The source is shared with the click sound, so the clip is set on every call.
        if (audioSourceClick == null)
        {
            // Preparamos el AudioSource para reproducir
            audioSourceClick = this.gameObject.AddComponent<AudioSource>();
        }
        audioSourceClick.clip = (AudioClip)Resources.Load(soundName);

        audioSourceClick.Play();
    }

    public void setBlocked(bool value)
    {
        blocked = value;
    }

    public bool getBlocked()
    {
        return blocked;
    }

    IEnumerator unBlockAfterDelay(float delay)
    {
        yield return new WaitForSeconds(delay);

        blocked = false;
    }

    /// <summary>
    /// Reproduce el sonido existente en el eButton en el idioma correspondiente
    /// </summary>
    public void playSound()
    {

        Debug.Log("playSound...");

        // Does nothing when the active language has no sound or a sound is already playing.
        if (eButton.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje).Length == 0)
        {
            return;
        }

        if (audioSourceButton.isPlaying)
        {
            return;
        }

        // The clip is loaded from file only while audioSourceButton has none; later calls replay
        // the loaded clip.
        if (!audioSourceButton.clip)
        {
            StartCoroutine(loadSoundAndPlay());
        }
        else
        {
            audioSourceButton.Play();
        }

    }

    /// <summary>
    /// Reproduce el sonido existente en el eButton en el idioma correspondiente
    /// </summary>
    public void playAutomaticSound()
    {

        Debug.Log("playAutomaticSound...");

        // Same guards as playSound, checked against the automatic sound.
        if (eButton.getAutoSoundForLanguage(GameState.Instance.ActiveUserLanguaje).Length == 0)
        {
            return;
        }

        if (audioSourceButton.isPlaying)
        {
            return;
        }

        // audioSourceButton keeps the touch sound, so the automatic one is loaded by the viewer.
        StartCoroutine(MainController.GetComponent<ViewerController>().loadSoundType(eButton, eButton.AutoSound));

    }

    /// <summary>
    /// Cargamos el audio del botón en el idioma correspondiente y lo reproducimos
    /// </summary>
    public IEnumerator loadSoundAndPlay()
    {
        Debug.Log("loadSoundAndPlay...");

        if (audioSourceButton.clip)
        {
            yield return null;
        }

        // An empty name for the active language means nothing is loaded or played.
        string strAudio = eButton.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje);

        if (strAudio.Length > 0)
        {
            // Reads the file from the card's folder through a file URL and polls isDone once per
            // frame before taking the clip.
            WWW www = new WWW("file://" + this.Card.FolderLocation + "/" + strAudio);

            while (!www.isDone)
            {
                yield return null;
            }

            // GetAudioClip(false) gives a non-3D clip; the request is disposed before the clip
            // plays.
            audioSourceButton.clip = www.GetAudioClip(false);
            www.Dispose();
            audioSourceButton.Play();
        }
    }

}
