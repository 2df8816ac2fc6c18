/*
 * Builds the list of page items for the colour exercise and passes it to the page controller. On
 * start it sets the title from localized text, then picks kNumPages distinct entries at random
 * from the solution list for the player's age; age 1 has its own list, and every other age uses
 * the second list. Each chosen index, counted from 1, forms the resource names of the uncoloured
 * sprite, the coloured sprite and the narration clip under Colores/<age>/. Once every item is
 * built, the callback calls initWithPageItems.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System;
using System.IO;

public class ColoresSceneController : SceneController 
{
	private const string kPreffixForSpriteNoColorFileName = "colores_sprite_no_color_";
	private const string kPreffixForSpriteWithColorFileName = "colores_sprite_with_color_";
	private const string kPreffixForAudioFileName = "colores_audio_";

	/// <summary>
	/// Number of page items drawn at random; each one needs its own distinct entry in the solution
	/// list.
	/// </summary>
	public int kNumPages = 5;
	public tk2dTextMesh lblTitle = null;
	public tk2dSlicedSprite sprBackground = null;
	public tk2dSlicedSprite sprTopBar = null;
	public ColoresPageController coloresPageController = null;
	public ButtonAtras btnAtrasController = null;

	private List<string> listColorSolutionsForAge1 = new List<string> { "green", "red", "red", "blue", "yellow", "blue", "green" };
	private List<string> listColorSolutionsForAge2 = new List<string> { "yellow", "blue", "red", "green",
																		"yellow", "blue", "red", "green",
																		"yellow", "blue", "red", "green",
																		"yellow", "blue", "red", "green",
																		"yellow", "blue", "red", "green",
																		"yellow", "blue", "red", "green" };

	private List<string> listKeysForInfoForAge2 = new List<string> { "kColoresInfoItem1", "kColoresInfoItem2", "kColoresInfoItem3", 
																	 "kColoresInfoItem4", "kColoresInfoItem5", "kColoresInfoItem6", 
																	 "kColoresInfoItem7", "kColoresInfoItem8", "kColoresInfoItem9", 
																	 "kColoresInfoItem10", "kColoresInfoItem11", "kColoresInfoItem12", 
																	 "kColoresInfoItem13", "kColoresInfoItem14", "kColoresInfoItem15", 
																	 "kColoresInfoItem16", "kColoresInfoItem17", "kColoresInfoItem18", 
																	 "kColoresInfoItem19", "kColoresInfoItem20", "kColoresInfoItem21", 
																	 "kColoresInfoItem22", "kColoresInfoItem23", "kColoresInfoItem24" };
	
	private List<ColoresPageItemInfo> listPageItems = new List<ColoresPageItemInfo>();

	void Start()
	{
		base.Start();

		// For "EN" the title is looked up explicitly in English; otherwise the key's default
		// lookup is used. In both cases the title is lowercased.
		if(GameState.Instance.ActiveUserLanguaje.Equals("EN"))
		{
			lblTitle.text = LocalizedMessages.getLocalizedMessageForKeyAndLanguage("kMenuJuegosColores", "EN").ToLower();
		}
		else
		{
			lblTitle.text = LocalizedMessages.getLocalizedMessageForKey("kMenuJuegosColores").ToLower();
		}

		StartCoroutine(createPageItemsInfo((bool finished) =>
		{
			if(finished)
			{
				Debug.Log("Hemos terminado de crear la info de cada pagina");
				coloresPageController.initWithPageItems(listPageItems);
			}
		}));
	}

	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Yields one frame per page item, so building the items is spread over several frames before
	/// the callback reports completion.
	/// </summary>
	private IEnumerator createPageItemsInfo(Action<bool> finished)
    {
		string strCurrentAge = GameState.Instance.ActiveUserAge.ToString();
		// Works on a copy, so drawing items never changes the stored solution list.
		List<string> listAllPosibleSolutionsForAge = new List<string>(GameState.Instance.ActiveUserAge == 1 ? listColorSolutionsForAge1 : listColorSolutionsForAge2);
		
		string currentSpriteNoColorFileName = string.Empty;
		string currentSpriteWithColorFileName = string.Empty;
		string currentAudioFileName = string.Empty;
		string currentColorSolution = string.Empty;
		string currentKeyForInfo = string.Empty;
		int randomIndexToSelect = 0;
		List<int> listIndexesAlreadyUsed = new List<int>();
		string pathToResourcesFolder = Path.Combine("Colores", strCurrentAge);

		Debug.Log("Path: " + pathToResourcesFolder);

		int counterSOS = 0;
		int counter = 0;

		while(counter < kNumPages)
		{
			counterSOS = 0;

			yield return null;

			randomIndexToSelect = UnityEngine.Random.Range(0, listAllPosibleSolutionsForAge.Count);

			// Draws again until it gets an index that has not been used yet, with at most 100000
			// retries. If that limit is reached, the repeated index is kept.
			while(listIndexesAlreadyUsed.IndexOf(randomIndexToSelect) != -1 && counterSOS < 100000)
			{
				counterSOS++;
				randomIndexToSelect = UnityEngine.Random.Range(0, listAllPosibleSolutionsForAge.Count);

				if(counterSOS >= 100000)
				{
					Debug.Log("No he sido capaz de encontrar un indice nuevo...");
				}
			}

			listIndexesAlreadyUsed.Add(randomIndexToSelect);

			// Datos
			currentColorSolution = listAllPosibleSolutionsForAge[randomIndexToSelect];
			currentKeyForInfo = listKeysForInfoForAge2[randomIndexToSelect];
			// For example, age 2 with index 4 gives colores_sprite_no_color_2_5, and the audio
			// colores_audio_2_5_EN when the language is "EN".
			currentSpriteNoColorFileName = kPreffixForSpriteNoColorFileName + strCurrentAge + "_" + (randomIndexToSelect + 1);
			currentSpriteWithColorFileName = kPreffixForSpriteWithColorFileName + strCurrentAge + "_" + (randomIndexToSelect + 1);
			currentAudioFileName = kPreffixForAudioFileName + strCurrentAge + "_" + (randomIndexToSelect + 1) + "_" + GameState.Instance.ActiveUserLanguaje;

			// Fill the info for this item
			ColoresPageItemInfo pageItem = new ColoresPageItemInfo();
			pageItem.colorName = currentColorSolution;
			pageItem.spriteWithNoColor = Resources.Load<Sprite>(Path.Combine(pathToResourcesFolder, currentSpriteNoColorFileName));
			pageItem.spriteColored = Resources.Load<Sprite>(Path.Combine(pathToResourcesFolder, currentSpriteWithColorFileName));
			pageItem.audioClipForPageItem = Resources.Load<AudioClip>(Path.Combine(pathToResourcesFolder, currentAudioFileName));
			pageItem.keyForInfo = currentKeyForInfo;
			
			listPageItems.Add(pageItem);

			counter++;
		}

		finished(true);
	}

	private void clickInfo(tk2dUIItem item)
    {
		// The scene-level info button always shows the general card info, not the current item's.
		coloresPageController.showInfo(true);
	}

	private void clickAtras(tk2dUIItem item)
	{
	}
}
