using UnityEngine;
using System.IO;

/// <summary>
/// Pairs a draggable id with the container id it must be dropped into, plus localized text and
/// narration.
/// </summary>
public class Objective : MonoBehaviour {

	// Vars for viewing and debugging in Inspector
	public string idDraggable;
	public string idContainer;
	public string keyForLocalizedDescription; // Llave de la descripcción de la lección traducida
	public string audioFilePreffix; // Prefijo de los archivos de audio con la narracion de la lección
	
	public Vector3 finalPositionForDraggable; // Posicion para efectuar el objetivo correctamente

	// Constructor
	public Objective(string _idDraggable, string _idContainer, string _keyForLocalizedDescription, string _audiofilePreffix, Vector3 _finalPositionForDraggable)
	{
		this.idDraggable = _idDraggable;
		this.idContainer = _idContainer;
		this.keyForLocalizedDescription = _keyForLocalizedDescription;
		this.audioFilePreffix = _audiofilePreffix;

		this.finalPositionForDraggable = _finalPositionForDraggable;

	}

	public string getLocalizedDescription()
	{
		return LocalizedMessages.getLocalizedMessageForKeyAndLanguage (keyForLocalizedDescription, GameState.Instance.ActiveUserLanguaje);
	}

	/// <summary>
	/// Example: prefix "leccion1" with language "es" gives Situacion/leccion1_es, with the platform
	/// path separator and no extension.
	/// </summary>
	public string getLocalizedAudioClipPathForNarration()
	{
		string fileNameWithLanguage = audioFilePreffix + "_" + GameState.Instance.ActiveUserLanguaje;
		return Path.Combine("Situacion",fileNameWithLanguage);
	}
}
