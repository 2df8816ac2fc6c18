/*
 * Drives one objective element. It holds an ElementObjective, places and animates its prefab from
 * the objective's coordinates, and can shrink it to the top of the screen as a clue. Narration is
 * loaded once from streaming assets into audioSourceNarration, and later calls replay the cached
 * clip. A click plays a short press animation, stops the narration and raises the static
 * onClickObjective event. Objective must be assigned before any show or sound method runs, since
 * each one reads it.
 */
using UnityEngine;
using System.Collections;

public class ObjectiveScript : ElementScript {

	public delegate void delegateClickObjective();
	/// <summary>
	/// Static, so subscribers hear clicks from every ObjectiveScript instance; click raises it only
	/// when a handler is attached.
	/// </summary>
	public static event delegateClickObjective onClickObjective;

	#region Vars
	
	public AudioSource audioSourceNarration;

	private ElementObjective eObjective;
	
	/// <summary>
	/// found and showing gate hideClue: an objective that is found or already hidden is left as it
	/// is.
	/// </summary>
	private bool found;
	
	/// <summary>
	/// Enabled reads and writes this private flag, not the component's own enabled state.
	/// </summary>
	private bool enabled = true;
	private bool showing = true;
	#endregion
	// Use this for initialization
	void Start () 
	{
	}
	
	/// <summary>
	/// Sorting order is the negated initial Z, so an objective at Z 3 draws at -3.
	/// </summary>
	public void showObjective()
	{
		Prefab.SetActive(true);
		
		tk2dSprite sprObjective = Prefab.GetComponent<tk2dSprite>();
		sprObjective.SortingOrder = eObjective.PosInitialZ * -1;
		sprObjective.scale = new Vector2(1,1);
		
		Prefab.transform.localPosition = new Vector3(eObjective.PosInitialX, eObjective.PosInitialY, 0);
		
		showLabel();		
		
	}

	/// <summary>
	/// Centres the objective horizontally, sets y to the design height minus 65% of the sprite's
	/// height, and springs its scale to 1 over one second.
	/// </summary>
	public void showObjectiveWithFirstTimeScaleEffect()
	{
		tk2dSprite sprObjective = Prefab.GetComponent<tk2dSprite>();
		sprObjective.SortingOrder = eObjective.PosFinalZ * -1;
		
		Prefab.transform.localPosition = new Vector3(UtilitiesViewers.getDesignResolutionWidth() *0.5f,
		                                          UtilitiesViewers.getDesignResolutionHeight() - (gameObject.GetComponent<tk2dSprite>().GetBounds().size.y * 0.65f) ,0);
		
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1f,"time", 1f,"easeType",iTween.EaseType.easeOutElastic));
		showLabel();		
	}
	
	
	/// <summary>
	/// Starts one sprite height above the design height and tweens down to the objective's initial
	/// position over 0.5 s.
	/// </summary>
	public void showObjectiveFromTop()
	{
		Prefab.SetActive(true);
		
		tk2dSprite sprObjective = Prefab.GetComponent<tk2dSprite>();
		sprObjective.SortingOrder = 2;
		
		
		Prefab.transform.localPosition = new Vector3(eObjective.PosInitialX, UtilitiesViewers.getDesignResolutionHeight() + sprObjective.GetUntrimmedBounds().size.y, eObjective.PosInitialZ);
		
		iTween.MoveTo(gameObject, iTween.Hash("x", eObjective.PosInitialX,
											  "y", eObjective.PosInitialY,
		                                      "z", eObjective.PosInitialZ,
		                                      "time", 0.5f, 
		                                      "easeType",iTween.EaseType.easeInSine));
		
	}
	
	public void showLabel()
	{
		showLabel(eObjective);
	}
	
	/// <summary>
	/// Shrinks the objective to 40% and moves it to the top centre over 0.3 s, then clears showing
	/// so that later calls return at once.
	/// </summary>
	public void hideClue()
	{
		if(!showing || found)
			return;
		
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0.4f, "y", 0.4f,
											   "time", 0.3f));
		
		iTween.MoveTo(gameObject, iTween.Hash("x", UtilitiesViewers.getDesignResolutionWidth() *0.5f,
											  "y", UtilitiesViewers.getDesignResolutionHeight() - (gameObject.GetComponent<tk2dSprite>().GetBounds().size.y *0.3f),
											  "time", 0.3f));
		
		showing = false;
	}	
	
	
	/// <summary>
	/// Returns when the active language has neither a recorded nor an automatic sound, or when
	/// narration is already playing. The first call loads the clip, and later calls replay the
	/// cached one.
	/// </summary>
	public void playSound()
	{

		if(eObjective.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje).Length == 0 && eObjective.getAutoSoundForLanguage(GameState.Instance.ActiveUserLanguaje).Length == 0)
		{	
			Debug.Log("no tiene audio");
			return;
		}
		
		if(audioSourceNarration.isPlaying)
		{
			Debug.Log("ya esta sonando");
			return;
		}
		
		if(!audioSourceNarration.clip)
		{	
			Debug.Log ("cargamos");
			StartCoroutine(loadSoundAndPlay());
			
		}
		else
		{	
			audioSourceNarration.Play();
		}
		
	}

	public void stopNarrationSound()
	{
		audioSourceNarration.Stop();
	}
	
	public IEnumerator loadSoundAndPlay()
	{		
		if(audioSourceNarration.clip)		
			yield return null;
		
		// Falls back to the automatic sound when no recorded one exists for the language.
		string strAudio = eObjective.getSoundForLanguage(GameState.Instance.ActiveUserLanguaje);
		if(strAudio.Length <= 0)
		{
			strAudio = eObjective.getAutoSoundForLanguage(GameState.Instance.ActiveUserLanguaje);	
		}
		
		if(strAudio.Length > 0)
		{			
			// Builds a file URL under the streaming assets Resources folder, then the notebook and
			// card folders, with spaces escaped as %20.
			string audioPath =  ("file://" + Application.streamingAssetsPath + "/Resources/" + GameState.Instance.CurrentNotebookCode + "/" + GameState.Instance.CurrenCard.FolderName + "/" + strAudio).Replace(" ", "%20");
			
			// The requested file always ends in .ogg: intro.mp3 becomes intro.ogg, intro.ogg is
			// kept, and intro gets .ogg appended.
			string ext = audioPath.Substring(audioPath.Length-4, 4);
			if(ext.Equals(".mp3"))
				audioPath = audioPath.Replace(".mp3", ".ogg");			
			else if(!ext.Equals(".ogg"))
				audioPath += ".ogg";
				
			audioPath = audioPath.Replace(" ", "%20");
			
			WWW www =  new WWW(audioPath);			
			Debug.Log("auidioPath   -------->  " + audioPath);
			yield return www;
			
			audioSourceNarration.clip = www.audioClip;			
			// A failed download leaves no clip and ends the coroutine without playing.
			if(audioSourceNarration.clip == null)
				yield break;
				
			// Polls once per frame until the clip has left the unloaded state, then plays it.
			while(audioSourceNarration.clip.loadState == AudioDataLoadState.Unloaded)
			{
				Debug.Log ("cargando audio: " + audioSourceNarration.clip.loadState);
				yield return null;
			}
			
			audioSourceNarration.Play();
			
			yield return 0;		
		}
		
	}
	
	
	/// <summary>
	/// Press feedback: scales to 95% in 0.05 s, then back to full size after a 0.05 s delay.
	/// </summary>
	private void click(tk2dUIItem item)
	{
		iTween.ScaleTo(item.gameObject, iTween.Hash("x", 0.95,
													"y", 0.95,
													"z", 1f, 
													"easetype",iTween.EaseType.easeInSine,
													"time",0.05f));
		
		iTween.ScaleTo(item.gameObject, iTween.Hash("x", 1f,
													"y", 1f,
													"z", 1f, 
													"easetype",iTween.EaseType.easeInSine,
													"time",0.05f,
													"delay",0.05f));

		audioSourceNarration.Stop();

		if(onClickObjective != null)
			onClickObjective();
	}
	
	public ElementObjective Objective
	{
		get{
			return eObjective;
		}
		set{
			eObjective = value;
		}
		
	}
	
	public bool Enabled
	{
		get{
			return enabled;
		}
		set{
			enabled = value;
		}
	}
	
	public bool Found
	{
		get{
			return found;
		}
		set{
			found = value;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
