/*
 * Runs a drag-and-drop placement game in which each draggable animal gets one objective, and the
 * player completes the objectives one at a time. An objective names a target container, a
 * localized description, a narration clip and a final pose. Start builds the candidate objectives,
 * picks one per draggable, lays the draggables out in a random row and moves to the first
 * objective. Each release reported by the static Draggable event is tested against the current
 * objective's container bounds. A hit leads to success (snap, lock, progress, next objective) and
 * anything else to fail (error sound, return to the start slot). The info box switches between the
 * general instructions and the current objective's text and audio.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SituacionSceneController : SceneController
{

	/// <summary>
	/// Full width of the progress bar; each completed objective adds this width divided by the
	/// objective count.
	/// </summary>
	private const float kMaxWidthProgressBar = 211f;

	public tk2dTextMesh lblTitle;

	public tk2dSlicedSprite sprBackground;

	public tk2dSlicedSprite sprTopBar;

    public AudioClip clipSuccess;

    public AudioClip clipError;

    public AudioSource audioSourceFX;

    public AudioSource audioSourceNarration;

    public InfoBoxScript infoBoxController;

    public ExitoScript exitoController;

    public tk2dSlicedSprite sprProgressBar;

    public ButtonAtras btnAtrasController;

    /// <summary>
    /// Assigned in the inspector; setObjectives shuffles this list in place, and the objective
    /// order follows the shuffled order.
    /// </summary>
    public List<Draggable> listDraggables = new List<Draggable>();

    /// <summary>
    /// Searched by id in getContainerForCurrentObjective to find the target of the current
    /// objective.
    /// </summary>
    public List<Container> listContainer = new List<Container>();

    /// <summary>
    /// Starts at -1 so the first nextObjective call moves it to 0; it indexes listObjectives.
    /// </summary>
    private int currentObjectiveIndex = -1;

    /// <summary>
    /// One objective per draggable, in shuffled draggable order, filled by setObjectives.
    /// </summary>
    private List<Objective> listObjectives = new List<Objective>();

    private Objective currentObjective;

    private Container currentContainerForObjective;

    /// <summary>
    /// Every candidate pairing, with several per draggable id; setObjectives picks from it.
    /// </summary>
    private List<Objective> listAllPosibleObjectives = new List<Objective>();

    /// <summary>
    /// Set on the first info box hide at objective 0, so the first objective's narration is started
    /// only once.
    /// </summary>
    private bool infoAlreadyShowed;

    private string infoboxGeneralDescription = string.Empty;

    private AudioClip infoboxGeneralAudio;

    private AudioClip infoBoxCurrentObjectiveAudio;

    private void Start()
    {
        // Runs the SceneController Start before the scene-specific setup.
        base.Start();

        // English uses the explicit-language lookup; any other language uses the default lookup
        // for the key.
        if (GameState.Instance.ActiveUserLanguaje.Equals("EN"))
        {
            lblTitle.text = LocalizedMessages.getLocalizedMessageForKeyAndLanguage("kMenuJuegosSituacion", "EN").ToLower();
        }
        else
        {
            lblTitle.text = LocalizedMessages.getLocalizedMessageForKey("kMenuJuegosSituacion").ToLower();
        }

        // Order matters: candidates must exist before they are assigned, and nextObjective reads
        // listObjectives, moving the index from -1 to 0.
        createObjectives();
		setObjectives();
        setDraggables();
       	nextObjective();

        infoboxGeneralDescription = LocalizedMessages.getLocalizedMessageForKeyAndLanguage("kSituacionDescription", GameState.Instance.ActiveUserLanguaje);
        infoBoxController.setDescription(infoboxGeneralDescription);
        // With language EN this builds Interactius_globals_75_EN, loaded from the Situacion folder
        // under Resources.
        string genericPath = "Interactius_globals_" + 75 + "_" + GameState.Instance.ActiveUserLanguaje;
        infoboxGeneralAudio = Resources.Load<AudioClip>(Path.Combine("Situacion", genericPath));
        infoBoxController.audioInstruccionesFicha.clip = infoboxGeneralAudio;
        // Opens with the general instructions; onInfoboxHide later swaps in the first objective.
        showInfo(true);
    }

    private void Update()
    {

    }

    private void OnEnable()
    {
        // Both events are static, so subscribing here and removing the handlers in OnDisable keeps
        // a disabled controller from reacting.
        Draggable.onDraggableRelease += onDraggableRelease;
        InfoBoxScript.onInfoBoxHide += onInfoboxHide;
    }

    private void OnDisable()
    {
        Draggable.onDraggableRelease -= onDraggableRelease;
        InfoBoxScript.onInfoBoxHide -= onInfoboxHide;
    }


	private void createObjectives() {		
		
		// Each entry gives the draggable id, container id, description key and narration name. Its
		// final position supplies the world target in x and y, and its z becomes the sprite
		// sorting order.
		listAllPosibleObjectives.Add(new Objective ("perro_A", "arbol_C", "kSituacion105","Interactiu_3_105", new Vector3(157, 331, 4)));
		listAllPosibleObjectives.Add (new Objective ("gato_A", "arbol_C", "kSituacion106","Interactiu_3_106", new Vector3 (109, 297.5f, 6)));
		listAllPosibleObjectives.Add (new Objective ("pajaro_A", "arbol_rama_C", "kSituacion107","Interactiu_3_107", new Vector3 (151, 538, 6)));
		listAllPosibleObjectives.Add (new Objective ("mariposa_A", "flores_C", "kSituacion108","Interactiu_3_108", new Vector3 (924, 266.5f, 6)));
		listAllPosibleObjectives.Add (new Objective ("mariquita_A", "banco_debajo_C", "kSituacion109", "Interactiu_3_109", new Vector3 (269.5f, 317, 4)));
		listAllPosibleObjectives.Add (new Objective ("hormiga_A", "banco_encima_C", "kSituacion110","Interactiu_3_110", new Vector3 (271, 356.5f, 6)));
		listAllPosibleObjectives.Add (new Objective ("perro_A", "banco_encima_C", "kSituacion111","Interactiu_3_111", new Vector3 (274, 350.5f, 6)));
		listAllPosibleObjectives.Add (new Objective ("gato_A", "tobogan_debajo_C", "kSituacion112","Interactiu_3_112", new Vector3 (492, 351.5f, 4)));
		listAllPosibleObjectives.Add (new Objective ("pajaro_A", "moto_C", "kSituacion113","Interactiu_3_113", new Vector3 (884, 454, 6)));
		listAllPosibleObjectives.Add (new Objective ("mariposa_A", "arbol_rama_C", "kSituacion114", "Interactiu_3_114", new Vector3 (160, 518, 6)));
		listAllPosibleObjectives.Add (new Objective ("hormiga_A", "arbol_C", "kSituacion116","Interactiu_3_116", new Vector3 (112, 288, 6)));
		listAllPosibleObjectives.Add (new Objective ("perro_A", "banco_C", "kSituacion117","Interactiu_3_117", new Vector3 (267, 297, 7)));
		listAllPosibleObjectives.Add (new Objective ("gato_A", "banco_C", "kSituacion118","Interactiu_3_118", new Vector3 (209, 344, 4)));
		listAllPosibleObjectives.Add (new Objective ("pajaro_A", "flores_C", "kSituacion119","Interactiu_3_119", new Vector3 (932, 290, 6)));
		listAllPosibleObjectives.Add (new Objective ("mariposa_A", "columpio_C", "kSituacion120","Interactiu_3_120", new Vector3 (666, 392, 6)));
		listAllPosibleObjectives.Add (new Objective ("mariquita_A", "tobogan_encima_C", "kSituacion121", "Interactiu_3_121", new Vector3 (487, 492.6f, 4)));
		listAllPosibleObjectives.Add (new Objective ("hormiga_A", "banco_debajo_C", "kSituacion122","Interactiu_3_122", new Vector3 (271.5f, 300, 4)));
	}

	private void setObjectives() {
		List<string> listIdContainersUsed = new List<string>();
		Draggable currentDraggable = null;
		Objective currenObjetive = null;

		//randomize lista de draggables!!
		for (int i = 0; i < listDraggables.Count; i++) {
			currentDraggable = listDraggables [i];
			var temp = UnityEngine.Random.Range (i, listDraggables.Count);
			listDraggables [i] = listDraggables [temp];
			listDraggables [temp] = currentDraggable;
		}

		//randomize lista de objetivos!!
		for (int i = 0; i < listAllPosibleObjectives.Count; i++) {
			currenObjetive = listAllPosibleObjectives [i];
			var temp = UnityEngine.Random.Range (i, listAllPosibleObjectives.Count);
			listAllPosibleObjectives [i] = listAllPosibleObjectives [temp];
			listAllPosibleObjectives [temp] = currenObjetive;
		}

		bool newObjectiveAdded = false;
		Objective auxObjective = null;
		// For each draggable, takes the first shuffled objective for its id whose container is not
		// yet used, so containers repeat only when no free one matches.
		foreach (Draggable item in listDraggables) {
			newObjectiveAdded = false;
			foreach (Objective objectiveItem in listAllPosibleObjectives) {
				if (objectiveItem.idDraggable.Equals (item.id)) {
					auxObjective = objectiveItem;
					if (listIdContainersUsed.IndexOf (objectiveItem.idContainer) == -1) {
						listObjectives.Add (objectiveItem);
						listIdContainersUsed.Add (objectiveItem.idContainer);
						newObjectiveAdded = true;
						break;
					} 
				}
			}

			// If every match had a used container, falls back to auxObjective, the last matching
			// objective seen so far, so a container may repeat.
			if (!newObjectiveAdded) {
				Debug.Log ("*****No he encontrado container para este objetivo!!!");
				listObjectives.Add (auxObjective);
			}
		}

		// Six objectives are expected; any other count only logs.
		if (listObjectives.Count != 6) {
			Debug.Log ("****ATENCION!!! No tenemos bastantes objetivos!!!");
		}
	}

    private void setDraggables()
    {
		// Row layout: x starts at -40 and steps by 140, so six draggables sit at -40, 100, 240,
		// 380, 520 and 660, all at y -320.
		float initialPosX = -40;
        float positionY = -320;
        float deltaX = 140;
        int randomIndex = 0;

        List<Draggable> auxListDraggables = new List<Draggable>(listDraggables);

		for (int i = 0; i < listDraggables.Count; i++) {
			// Picks a random remaining draggable for each slot, so the row order does not reveal
			// the objective order.
			randomIndex = UnityEngine.Random.Range (0, auxListDraggables.Count);		
			auxListDraggables[randomIndex].transform.localPosition = new Vector3 (initialPosX, positionY, 6);
            // Records this slot so fail can send the draggable back with MoveToInitialPosition.
            auxListDraggables[randomIndex].setCurrentPositionAsInitialPosition();
            auxListDraggables.RemoveAt(randomIndex);
            initialPosX += deltaX;
		}

        auxListDraggables.Clear();
    }

    private void checkDraggableOnCurrentObjective(Draggable draggable)
    {
		// Hit test against an axis-aligned box centered on the container's world position, edges
		// included. For example, a container at (2, 1) sized (1, 0.5) accepts x from 1.5 to 2.5
		// and y from 0.75 to 1.25.
		Vector3 containerPos = currentContainerForObjective.transform.position;
		Vector3 containerSpriteSize = currentContainerForObjective.getContainerSpriteSize();

		float minContainerX = containerPos.x - (containerSpriteSize.x * 0.5f);
		float maxContainerX = containerPos.x + (containerSpriteSize.x * 0.5f);
        float maxContainerY = containerPos.y + (containerSpriteSize.y * 0.5f);
        float minContainerY = containerPos.y - (containerSpriteSize.y * 0.5f);


		bool dropSuccess = false;

		if (draggable.transform.position.x <= maxContainerX) {
			if (draggable.transform.position.x >= minContainerX) {
				if (draggable.transform.position.y <= maxContainerY) {
					if (draggable.transform.position.y >= minContainerY) {
						// Only the current objective's draggable counts; the right place with the
						// wrong draggable, or any miss, goes to fail.
						if (draggable.id.Equals (currentObjective.idDraggable)) {
							success (draggable);
                            dropSuccess = true;
						} 
					}
				}
			}
		}
        
        if(!dropSuccess)
            fail(draggable);
    }

    private void success(Draggable draggable)
    {
        // Cuts any running narration so the success sound plays alone.
        audioSourceNarration.Stop();
        playClipSuccess();

        // Snaps to the objective's pose; the z of finalPositionForDraggable is used as the sorting
        // order, not as depth.
        draggable.transform.position = new Vector2(currentObjective.finalPositionForDraggable.x, currentObjective.finalPositionForDraggable.y);
        draggable.gameObject.GetComponent<tk2dSprite>().SortingOrder = (int)currentObjective.finalPositionForDraggable.z;
        // Disabling the drag item and collider locks the placed draggable so it cannot be picked
        // up again.
        draggable.GetComponent<tk2dUIDragItem>().enabled = false;
        draggable.GetComponent<BoxCollider>().enabled = false;
        // Runs before nextObjective so the width counts the objective just completed.
        updateProgressBar();

        if (isGameOver())
        {
            gameOver();
        }
        else
        {
            nextObjective();
        }
    }

    private void fail(Draggable draggable)
    {
        playClipError();
        draggable.MoveToInitialPosition();
    }

    private bool isGameOver()
    {
        // True when the objective just completed is the last one, for example index 5 with six
        // objectives.
        if (currentObjectiveIndex >= (listObjectives.Count - 1))
            return true;
        
        return false;
    }

    private void gameOver()
    {
        // Shows the success screen after a one-second delay.
        Invoke("showExito", 1);
    }

    private void nextObjective()
    {
        currentObjectiveIndex++;
		// The index must stay within listObjectives; success checks isGameOver before calling
		// this.
		currentObjective = listObjectives [currentObjectiveIndex];
		currentContainerForObjective = getContainerForCurrentObjective ();

		// The first objective's narration waits for the info box to close (onInfoboxHide); later
		// ones play after one second.
		if (currentObjectiveIndex > 0) {			
			Invoke ("playCurrentObjectiveNarration", 1);
		}

		updateDescriptionForCurrentObjective ();
		updateNarrationForCurrentObjective ();
    }

	private Container getContainerForCurrentObjective() {
		foreach (Container item in listContainer) {
			if (item.id.Equals (currentObjective.idContainer)) {
				return item;
			}
		}


        // Returns null when no container has the objective's container id.
        Debug.Log ("No he encontrado el container para el objetivo actual!!!");
		return null;
	}

    private void playClipSuccess()
    {
        audioSourceFX.Stop();
        audioSourceFX.clip = clipSuccess;
        audioSourceFX.Play();
    }

    private void playClipError()
    {
        audioSourceFX.Stop();
        audioSourceFX.clip = clipError;
        audioSourceFX.Play();
    }

	private void playCurrentObjectiveNarration() {
        //proceder a reproducir clip de narracion del objetivo actual!!
        audioSourceNarration.Stop();
        // Loads the objective's localized narration by path from Resources on each call.
        audioSourceNarration.clip = (AudioClip)Resources.Load(currentObjective.getLocalizedAudioClipPathForNarration());
        audioSourceNarration.Play();
	}

	private void updateDescriptionForCurrentObjective() {
		infoBoxController.setDescription (currentObjective.getLocalizedDescription());
	}

	private void updateNarrationForCurrentObjective() {
		// Caches the current objective's clip so showInfo(false) can restore it.
		infoBoxCurrentObjectiveAudio = Resources.Load<AudioClip> (currentObjective.getLocalizedAudioClipPathForNarration());
		infoBoxController.audioInstruccionesFicha.clip = infoBoxCurrentObjectiveAudio;
	}

	/// <summary>
	/// true shows the general instructions and false the current objective; narration is stopped
	/// before the info box coroutine starts.
	/// </summary>
	public void showInfo(bool withGeneralInfo) {
		if (withGeneralInfo) {
			infoBoxController.setDescription (infoboxGeneralDescription);
			infoBoxController.audioInstruccionesFicha.clip = infoboxGeneralAudio;
		}
		else {
			infoBoxController.setDescription (currentObjective.getLocalizedDescription());
			infoBoxController.audioInstruccionesFicha.clip = infoBoxCurrentObjectiveAudio;
		}

		audioSourceNarration.Stop ();
		StartCoroutine (infoBoxController.show ());
	}

    private void showExito()
    {
        StartCoroutine(exitoController.showExito());
    }

    private void updateProgressBar() {
		// With six objectives each step is 211/6 ≈ 35.17, so after the third success (index 2) the
		// width is about 105.5.
		float increment = kMaxWidthProgressBar / listObjectives.Count;
		float newWidth = (currentObjectiveIndex +1)*increment;
		sprProgressBar.dimensions = new Vector3(newWidth, sprProgressBar.dimensions.y);
	}

	/// <summary>
	/// Replays the current objective's info, stopping any narration still playing.
	/// </summary>
	private void clickBtnNarration(tk2dUIItem item) {
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		if (audioSourceNarration.isPlaying) {
			audioSourceNarration.Stop();
		}

		showInfo (false);
	}

	private void clickBtnInfo(tk2dUIItem item) {
		item.GetComponent<ButtonUIScript>().effectScale(item.gameObject, true);
		audioSourceNarration.Stop();
		showInfo (true);
	}

    private void onDraggableRelease(Draggable draggable)
    {
        checkDraggableOnCurrentObjective(draggable);
    }

    private void onInfoboxHide()
    {
        // Only the first hide while on the first objective swaps the box from general to objective
        // content. The clip changes now; the description and narration follow after one second.
        if (currentObjectiveIndex == 0 && !infoAlreadyShowed) //la primera vez leemos una narracion basica generica... a partir de la 2a carga la narracion del objectivo...
        {
            infoAlreadyShowed = true;
            Invoke("playCurrentObjectiveNarration", 1);
			Invoke ("updateDescriptionForCurrentObjective", 1);
			updateNarrationForCurrentObjective ();
        }
    }
}
