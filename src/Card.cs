/*
 * Holds the data for one card: language-keyed title, description and narration dictionaries, a
 * type string, layout numbers, asset names and behaviour flags. Every property reads or writes its
 * backing field directly, with no validation and no change events. A setter can therefore store
 * null or a negative count, and only the code that reads the value reacts to it.
 * CardItemController reads Title, Type, FolderName and ImageLocation to label a card and choose
 * its scene. CardsController reads Image to pick each card's sprite from the notebook atlas.
 */
using System;
using System.Collections.Generic;

public class Card
{
	/// <summary>
	/// Keys are compared with GameState.Instance.ActiveUserLanguaje in
	/// CardItemController.getCardTitle. For example, a card whose title has only an "ES" entry
	/// shows an empty title while the active language is "EN". The field stays null until Title is
	/// assigned.
	/// </summary>
	private Dictionary<object, object> title;

	private Dictionary<object, object> description;

	private float score;

	/// <summary>
	/// CardItemController.loadCard matches this with case-sensitive Equals against fixed strings
	/// such as "Arrastre" or "Memory". A value like "memory" matches nothing and loads no scene. A
	/// null value throws on the Equals call.
	/// </summary>
	private string type;

	private Dictionary<object, object> narration;

	private bool available;

	private int labelFontSize;

	private bool alPulsarSobreObjetivoGoNext;

	private bool allObjetivosVisibles;

	private float createPlaceholderDraggableElements;

	private bool disapearDraggableElement;

	private bool draggablesConsumibles;

	private bool draggablesCarousel;

	private bool containerConsumibles;

	private bool errorEnabled;

	private bool hideLabel;

	private bool returnDraggable;

	private bool seleccionObjetivos;

	/// <summary>
	/// Read by loadCard only inside a branch for type "Arrastre".
	/// </summary>
	private bool hasOrder;

	private bool draggableRandom;

	private bool free;

	private bool markAllObjectives;

	private bool touchablesRandom;

	private bool solutionBySound;

	private bool keepCheck;

	private bool crosswords;

	private bool muestraTexto;

	private int numColumnas;

	private int numFilas;

	private int numCells;

	private int numCouples;

	private int numWords;

	private int increment;

	private int cellSize;

	private bool sonImagenes;

	private int paddingX;

	private int paddingY;

	private int rowSize;

	/// <summary>
	/// Used as a path segment when the card's atlas is loaded: CurrentNotebookCode + "/" +
	/// FolderName + "/atlas". For example, "N1" and "F2" give "N1/F2/atlas".
	/// CardItemController.CardName reads and writes this same field.
	/// </summary>
	private string folderName = string.Empty;

	private string folderLocation = string.Empty;

	/// <summary>
	/// CardItemController.itemUpdate loads a sprite only when this is longer than 2 characters. The
	/// extension is stripped first, so "a.png" becomes sprite name "a". With the default empty
	/// string, the item keeps its current sprite.
	/// </summary>
	private string imageLocation = string.Empty;

	private string imageBackgroundLocation = string.Empty;

	/// <summary>
	/// CardsController strips the extension from this value and uses the result as the sprite name
	/// in the notebook atlas.
	/// </summary>
	private string image = string.Empty;

	private string imageBackground = string.Empty;

	private string backgroundSound = string.Empty;

	private string labelAlign = string.Empty;

	private string labelFontName = string.Empty;

	private string labelPosition = string.Empty;

	/// <summary>
	/// The only numeric field given a non-zero default. A new card counts as one page until
	/// NumPages is set; the other numbers start at 0.
	/// </summary>
	private int numPages = 1;

	public int PaddingX
	{
		get
		{
			return paddingX;
		}
		set
		{
			paddingX = value;
		}
	}

	public int PaddingY
	{
		get
		{
			return paddingY;
		}
		set
		{
			paddingY = value;
		}
	}

	public int RowSize
	{
		get
		{
			return rowSize;
		}
		set
		{
			rowSize = value;
		}
	}

	public string FolderName
	{
		get
		{
			return folderName;
		}
		set
		{
			folderName = value;
		}
	}

	public string FolderLocation
	{
		get
		{
			return folderLocation;
		}
		set
		{
			folderLocation = value;
		}
	}

	public string Image
	{
		get
		{
			return image;
		}
		set
		{
			image = value;
		}
	}

	public string ImageLocation
	{
		get
		{
			return imageLocation;
		}
		set
		{
			imageLocation = value;
		}
	}

	public string ImageBackgroundLocation
	{
		get
		{
			return imageBackgroundLocation;
		}
		set
		{
			imageBackgroundLocation = value;
		}
	}

	/// <summary>
	/// Exposes the imageBackground field despite the different capitalisation of the property name.
	/// </summary>
	public string ImageBackGround
	{
		get
		{
			return imageBackground;
		}
		set
		{
			imageBackground = value;
		}
	}

	public string LabelAlign
	{
		get
		{
			return labelAlign;
		}
		set
		{
			labelAlign = value;
		}
	}

	public string LabelFontName
	{
		get
		{
			return labelFontName;
		}
		set
		{
			labelFontName = value;
		}
	}

	public int LabelFontSize
	{
		get
		{
			return labelFontSize;
		}
		set
		{
			labelFontSize = value;
		}
	}

	public string LabelPosition
	{
		get
		{
			return labelPosition;
		}
		set
		{
			labelPosition = value;
		}
	}

	/// <summary>
	/// Returns the stored dictionary itself. Adding or removing entries through this getter changes
	/// the card's titles for every holder of the card.
	/// </summary>
	public Dictionary<object, object> Title
	{
		get
		{
			return title;
		}
		set
		{
			title = value;
		}
	}

	public Dictionary<object, object> Description
	{
		get
		{
			return description;
		}
		set
		{
			description = value;
		}
	}

	public Dictionary<object, object> Narration
	{
		get
		{
			return narration;
		}
		set
		{
			narration = value;
		}
	}

	public float Score
	{
		get
		{
			return score;
		}
		set
		{
			score = value;
		}
	}

	public string Type
	{
		get
		{
			return type;
		}
		set
		{
			type = value;
		}
	}

	public string BackgroundSound
	{
		get
		{
			return backgroundSound;
		}
		set
		{
			backgroundSound = value;
		}
	}

	public bool AlPulsarSobreObjetivoGoNext
	{
		get
		{
			return alPulsarSobreObjetivoGoNext;
		}
		set
		{
			alPulsarSobreObjetivoGoNext = value;
		}
	}

	public bool SonImagenes
	{
		get
		{
			return sonImagenes;
		}
		set
		{
			sonImagenes = value;
		}
	}

	public bool AllObjetivosVisibles
	{
		get
		{
			return allObjetivosVisibles;
		}
		set
		{
			allObjetivosVisibles = value;
		}
	}

	public float CreatePlaceholderDraggableElements
	{
		get
		{
			return createPlaceholderDraggableElements;
		}
		set
		{
			createPlaceholderDraggableElements = value;
		}
	}

	public bool DisapearDraggableElement
	{
		get
		{
			return disapearDraggableElement;
		}
		set
		{
			disapearDraggableElement = value;
		}
	}

	public bool DraggablesConsumibles
	{
		get
		{
			return draggablesConsumibles;
		}
		set
		{
			draggablesConsumibles = value;
		}
	}

	public bool DraggablesCarousel
	{
		get
		{
			return draggablesCarousel;
		}
		set
		{
			draggablesCarousel = value;
		}
	}

	public bool ContainerConsumibles
	{
		get
		{
			return containerConsumibles;
		}
		set
		{
			containerConsumibles = value;
		}
	}

	public bool ErrorEnabled
	{
		get
		{
			return errorEnabled;
		}
		set
		{
			errorEnabled = value;
		}
	}

	public bool HideLabel
	{
		get
		{
			return hideLabel;
		}
		set
		{
			hideLabel = value;
		}
	}

	public bool ReturnDraggable
	{
		get
		{
			return returnDraggable;
		}
		set
		{
			returnDraggable = value;
		}
	}

	public bool IsSeleccionObjetivos
	{
		get
		{
			return seleccionObjetivos;
		}
		set
		{
			seleccionObjetivos = value;
		}
	}

	public bool IsCrosswords
	{
		get
		{
			return crosswords;
		}
		set
		{
			crosswords = value;
		}
	}

	public bool SolutionBySound
	{
		get
		{
			return solutionBySound;
		}
		set
		{
			solutionBySound = value;
		}
	}

	public bool KeepCheck
	{
		get
		{
			return keepCheck;
		}
		set
		{
			keepCheck = value;
		}
	}

	public bool MuestraTexto
	{
		get
		{
			return muestraTexto;
		}
		set
		{
			muestraTexto = value;
		}
	}

	public int NumColumnas
	{
		get
		{
			return numColumnas;
		}
		set
		{
			numColumnas = value;
		}
	}

	public int NumFilas
	{
		get
		{
			return numFilas;
		}
		set
		{
			numFilas = value;
		}
	}

	public int NumWords
	{
		get
		{
			return numWords;
		}
		set
		{
			numWords = value;
		}
	}

	public int NumCouples
	{
		get
		{
			return numCouples;
		}
		set
		{
			numCouples = value;
		}
	}

	public int NumCells
	{
		get
		{
			return numCells;
		}
		set
		{
			numCells = value;
		}
	}

	public int Increment
	{
		get
		{
			return increment;
		}
		set
		{
			increment = value;
		}
	}

	public int NumPages
	{
		get
		{
			return numPages;
		}
		set
		{
			numPages = value;
		}
	}

	public bool HasOrder
	{
		get
		{
			return hasOrder;
		}
		set
		{
			hasOrder = value;
		}
	}

	public bool DraggableRandom
	{
		get
		{
			return draggableRandom;
		}
		set
		{
			draggableRandom = value;
		}
	}

	/// <summary>
	/// Backed by the field named free.
	/// </summary>
	public bool isFree
	{
		get
		{
			return free;
		}
		set
		{
			free = value;
		}
	}

	public bool Available
	{
		get
		{
			return available;
		}
		set
		{
			available = value;
		}
	}

	public bool MarkAllObjectives
	{
		get
		{
			return markAllObjectives;
		}
		set
		{
			markAllObjectives = value;
		}
	}

	public bool TouchablesRandom
	{
		get
		{
			return touchablesRandom;
		}
		set
		{
			touchablesRandom = value;
		}
	}

	public int CellSize
	{
		get
		{
			return cellSize;
		}
		set
		{
			cellSize = value;
		}
	}
}
