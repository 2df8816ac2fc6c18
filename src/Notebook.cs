/*
 * Holds the data for one notebook: its ID, folder, image paths, per-language titles, two versions
 * and a prefab. Apart from getTitleForLanguage, every member is a plain get/set with no checks.
 * getTitleForLanguage upper-cases the requested language and returns the matching title, or an
 * empty string when there is none.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Notebook  {

	private string notebookID;

	private string folderLocation;

	private string imageLocation;

	private string imageBackgroundLocation;

	/// <summary>
	/// Keys are looked up as upper-cased strings, so a title stored under a lower-case key is never
	/// found.
	/// </summary>
	private Dictionary<object, object> title;

	private System.Version versionCards;

	private System.Version versionNumber;

	public GameObject notebookPrefab;
	
	//Getters and Setters...
	public string NotebookID{
		get{return this.notebookID;}
		set{this.notebookID = value;}
	}

	public GameObject NotebookPrefab{
		get{return this.notebookPrefab;}
		set{this.notebookPrefab = value;}
	}

	public string FolderLocation {
		get {
			return this.folderLocation;
		}
		set {
			folderLocation = value;
		}
	}

	public string ImageLocation {
		get {
			return this.imageLocation;
		}
		set {
			imageLocation = value;
		}
	}

	public string ImageBackgroundLocation {
		get {
			return this.imageBackgroundLocation;
		}
		set {
			imageBackgroundLocation = value;
		}
	}

	public Dictionary<object, object> Title {
		get {
			return this.title;
		}
		set {
			title = value;
		}
	}

	public System.Version VersionCards{
		get{return this.versionCards;}
		set{this.versionCards = value;}
	}

	public System.Version VersionNumber{
		get{return this.versionNumber;}
		set{this.versionNumber = value;}
	}

	//Methods
	public string getTitleForLanguage(string language){
		// For example, "val" is looked up as "VAL"; the stored value is cast to string on return.
		if (this.title.ContainsKey (language.ToUpper ())) {
		
			return (string)this.title[language.ToUpper()];
		}

		return string.Empty;
	}
}
