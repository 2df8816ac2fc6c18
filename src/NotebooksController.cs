/*
 * Builds Notebook and Card objects from plist files kept under the notebooks path that
 * UtilitiesViewers.getPathToCuadernos returns. There are two ways to read them. readNotebooks and
 * notebooksInWorkbooks list folders with System.IO and parse each plist from disk.
 * readNotebooksForAndroid and notebooksInWorkbooksAndroid build fixed folder names from counters
 * and fetch each plist through UnityEngine.WWW, spinning until the request is done. A notebook
 * read fills the static notebookList, which getNotebookByID searches, and sets each Notebook's
 * FolderLocation, which the card readers then walk to find the card folders. Many card settings
 * missing from a plist get fixed defaults, most of them false and a few true.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using SQLite4Unity3d;


public class NotebooksController
{
    #region Properties
	
	/// <summary>
	/// Number of notebook folders the WWW-based reader tries, counting from C00001. With 1, only
	/// C00001 is loaded.
	/// </summary>
	private const int kNumCuadernos = 1;
	/// <summary>
	/// Number of card plists the WWW-based card reader tries per notebook. Numbering starts at 2,
	/// so with 5 it tries F02 through F06.
	/// </summary>
	private const int kNumFichasPorCuaderno = 5;
	
	/// <summary>
	/// Holds the result of the latest notebook read and is what getNotebookByID searches. It is
	/// null until one of the notebook readers has run.
	/// </summary>
	public static List<Notebook> notebookList;
	
    #endregion//Properties
	
	
	
	
    #region OwnFunctions
    /// <summary>
    /// Every member shown is static, so an instance carries no state and the constructor has
    /// nothing to set up.
    /// </summary>
    public NotebooksController ()
	{


    }
	public static List<Card> listCardsForCurrentWorkbook = new List<Card>();
	
	
	
	/// <summary>
	/// Cargar cuadernos.
	/// </summary>
	/// <returns>The notebooks.</returns>
	public static List<Notebook> readNotebooks(){
		
		// A new list is made on each call, so getNotebookByID only ever sees notebooks from the
		// most recent read. Lists returned by earlier calls keep their old contents.
		notebookList = new List<Notebook>();
		
		string rutaCuadernos = UtilitiesViewers.getPathToCuadernos();
		Debug.Log("Ruta Local: " + rutaCuadernos);


		// The folder order comes straight from GetDirectories with no sort, unlike the card reader
		// below, which sorts by name.
		DirectoryInfo dirCuadernos = new DirectoryInfo(rutaCuadernos);
		
		//Get the carpetas that start with 'C'
		DirectoryInfo[] dirInfos = dirCuadernos.GetDirectories("C*");
		// Each plist inside a C folder becomes its own Notebook. A folder with two plists yields
		// two notebooks with the same NotebookID, and a folder with none yields nothing.
		foreach(DirectoryInfo dirCarpetaC in dirInfos){
			
			string carpetaCName= dirCarpetaC.Name;
			Debug.Log("Carpeta: " + carpetaCName);

			// The path is joined with a forward slash rather than Path.Combine. FolderLocation
			// keeps this form and the card reader appends to it in the same way.
			string carpetaCAddress = rutaCuadernos + "/" + carpetaCName;
			
			DirectoryInfo dirList = new DirectoryInfo(carpetaCAddress);
			
			//Get the files that are .plist
			FileInfo[] fileInfoList = dirList.GetFiles("*.plist");
			foreach(FileInfo fileCPlist in fileInfoList){
				Notebook tmpObjNotebook = new Notebook();
				tmpObjNotebook.NotebookID = carpetaCName;
				tmpObjNotebook.FolderLocation = carpetaCAddress;
				
				string PlistAddress = carpetaCAddress + "/" + fileCPlist.Name;
				PList root = new PList(PlistAddress);
				// Here the presence of Miniatura is tested by comparing the indexer's result with
				// null, whereas the other keys are tested with ContainsKey.
				if(root["Miniatura"] != null){
					string imageLocation = (string)root["Miniatura"];
					tmpObjNotebook.ImageLocation = imageLocation;
				}

				if(root.ContainsKey("Titulo")){
					// Titulo must be a dictionary in the plist. The explicit cast throws
					// InvalidCastException if it holds any other type.
					Dictionary<object, object> titulo = (Dictionary<object, object>)root["Titulo"];
					tmpObjNotebook.Title = titulo;
				}

				if(root.ContainsKey("thumbnailBGFilename")){
					string thumbnailBG = (string)root["thumbnailBGFilename"];
					tmpObjNotebook.ImageBackgroundLocation = thumbnailBG;
				}
				notebookList.Add(tmpObjNotebook);
			}
		}

		// The list returned is the same instance now stored in notebookList, so changes made by
		// the caller are visible to getNotebookByID.
		return notebookList;

	}
		
	/// <summary>
	/// Reads notebooks by asking for known file paths through WWW instead of listing directories.
	/// Folder names must therefore follow the C0000n pattern and be reachable from the counter.
	/// </summary>
	private static List<Notebook> readNotebooksForAndroid(){
		
		notebookList = new List<Notebook>();
		
		string rutaCuadernos = UtilitiesViewers.getPathToCuadernos();

		string tmp_rutaCarpetaC = string.Empty;
		string tmp_plistPath = string.Empty;
        string tmp_strNum = string.Empty;

		//Load the Notebooks included in the carpeta Cuadernos of our Local Directory
		for (int i = 1; i <= kNumCuadernos; i++)
		{
			// For i = 1 this gives the folder and ID "C00001".
			tmp_strNum = "C0000"+i.ToString();
			if(i > 9){
				tmp_strNum = "C000"+i+1.ToString();
			}
			
            string tmp_carpetaCxxx = tmp_strNum;

            // Path.Combine inserts the platform separator, unlike the forward slashes used by the
            // directory-listing reader.
            tmp_rutaCarpetaC = Path.Combine(rutaCuadernos, tmp_carpetaCxxx);

            Notebook objNotebook = new Notebook();
			objNotebook.NotebookID = tmp_strNum;
            objNotebook.FolderLocation = tmp_rutaCarpetaC;

            // The plist is named after its own folder, e.g. C00001/C00001.plist.
            tmp_plistPath = Path.Combine(tmp_rutaCarpetaC, tmp_carpetaCxxx + ".plist");

            //Load the plist file
            WWW fileInfo = new WWW(tmp_plistPath);

            //required to wait until isDone becomes true
            while (!fileInfo.isDone)
            {
            }
            // An unreadable notebook is logged and skipped.
            if (fileInfo.error != null)
            {
                Debug.Log("*** ATENCION. ESTO ES UN ERROR. Error leyendo el cuaderno para Android: " + fileInfo.error);
                // The request is disposed before continue so it is released even when the notebook
                // is skipped.
                fileInfo.Dispose();
                continue;
            }

            PList root = new PList();
            root.LoadFromString(fileInfo.text);
            fileInfo.Dispose();

			if(root["Miniatura"] != null){
				string imageLocation = (string)root["Miniatura"];
				objNotebook.ImageLocation = imageLocation;
			}
			
			if(root.ContainsKey("Titulo")){
				Dictionary<object, object> titulo = (Dictionary<object, object>)root["Titulo"];
				objNotebook.Title = titulo;
			}

			if(root.ContainsKey("thumbnailBGFilename")){
				string thumbnailBG = (string)root["thumbnailBGFilename"];
				objNotebook.ImageBackgroundLocation = thumbnailBG;
			}

			// A notebook is added only when its plist loaded without error, so the list can be
			// shorter than kNumCuadernos.
			notebookList.Add(objNotebook);
		}
		
		return notebookList;
	}
	
	
	/// <summary>
	/// This reads one card per "C*" subfolder of the notebook folder. Only the plist named after
	/// its own folder is read, e.g. folder C00001F02 gives C00001F02.plist. Card order follows the
	/// folder name (F02, F03, ...).
	/// </summary>
	public static List<Card> notebooksInWorkbooks(Notebook workbook){
		List<Card> cards = new List<Card>();
		// FolderLocation is the notebook folder set by a notebook read, so the notebook must come
		// from one of those readers.
		string rutaCarpetaC = workbook.FolderLocation;
		
		DirectoryInfo dirCarpetaC = new DirectoryInfo(rutaCarpetaC);
		
		//Get the folders that start with C
		DirectoryInfo[] dirInfosC = dirCarpetaC.GetDirectories("C*");
		// The ordinal compare orders names by character code whatever the current culture. This
		// gives numeric order only because the numbers are zero-padded: "C00001F09" sorts before
		// "C00001F10", while an unpadded "F9" would sort after "F10".
		System.Array.Sort(dirInfosC, (a, b) => string.CompareOrdinal(a.Name, b.Name));
		foreach(DirectoryInfo dirCarpetaCArray in dirInfosC){
			
			string carpetaCName = dirCarpetaCArray.Name;
			
			string FolderAddress = rutaCarpetaC + "/" + carpetaCName;
			
			DirectoryInfo dirList = new DirectoryInfo(FolderAddress);
			
			//Get the files that are .plist
			FileInfo[] fileInfoList = dirList.GetFiles(carpetaCName + ".plist");
			foreach(FileInfo fileCPlist in fileInfoList){
				string PlistAddress = FolderAddress + "/" + fileCPlist.Name;
				PList root = new PList(PlistAddress);

				// The header fields (thumbnail, background, type, pages, texts, narration, sound)
				// come from this nested Cabecera entry. Every later setting is read from the top
				// level of root.
				PList prefs = (PList)root["Cabecera"];
				
				Card card = new Card();
				card.FolderName = carpetaCName;
				card.FolderLocation = FolderAddress;
				if(prefs.ContainsKey("Miniatura")){
					string ImagenMiniatura = (string)prefs["Miniatura"];
					// An empty Miniatura string leaves ImageLocation and Image unchanged.
					if(ImagenMiniatura.Length > 0){
						card.ImageLocation = ImagenMiniatura;
						card.Image = ImagenMiniatura;
					}
				}
				
				if(prefs.ContainsKey("Fondo")){
					string imagenFondo = (string)prefs["Fondo"];
					
					if(imagenFondo.Length > 0){
						string imageFondo = "file://" + FolderAddress + "/" + imagenFondo;
						card.ImageBackgroundLocation = imageFondo;
						card.ImageBackGround = imagenFondo;
					}
				}

				if(prefs.ContainsKey("Tipo")){
					string tipo = (string)prefs["Tipo"];
					// Type later decides at the Seleccion/Arrastre branch which settings are read.
					// A card of any other type gets none of those branch settings.
					card.Type = tipo;
				}
				if(prefs.ContainsKey("NumPages")){
					string numPages = (string)prefs["NumPages"];
					// NumPages is stored as a string in the plist. int.Parse throws
					// FormatException if the text is not a whole number.
					card.NumPages = int.Parse(numPages);
				}
				if(prefs.ContainsKey("Titulo")){
					Dictionary<object, object> titulo = (Dictionary<object, object>)prefs["Titulo"];
					card.Title = titulo;
				}
				if(prefs.ContainsKey("Enunciado")){
					Dictionary<object, object> enunciado = (Dictionary<object, object>)prefs["Enunciado"];
					card.Description = enunciado;
				}
				if(prefs.ContainsKey("narration")){
					Dictionary<object, object> narration = (Dictionary<object, object>)prefs["narration"];
					card.Narration = narration;
				}
				if(prefs.ContainsKey("backgroundSound")){
					string backgroundSound = (string)prefs["backgroundSound"];
					if(backgroundSound.Length > 0){
						card.BackgroundSound = backgroundSound;
					}
				}
				
				//LABEL
				if(root.ContainsKey("Etiquetas")){
					Dictionary<object, object> prefLabeles = (Dictionary<object, object>)root["Etiquetas"];
					
					
					// Unlike the other keys, the four label keys are read without ContainsKey, so
					// an Etiquetas entry has to hold all of them.
					card.LabelAlign = (string)prefLabeles["labelAlignGeneral"];
					card.LabelFontName = (string)prefLabeles["labelFontNameGeneral"];
					string labelFontSize = (string)prefLabeles["labelFontSizeGeneral"];
					// An empty font size string leaves LabelFontSize unchanged rather than failing
					// in int.Parse.
					if(labelFontSize.Length > 0){
						card.LabelFontSize = int.Parse(labelFontSize);
					}
					card.LabelPosition = (string)prefLabeles["labelPositionGeneral"];
				}
				
				if(root.ContainsKey("hasOrderSolution")){
					// The value must be a plist boolean. Unboxing a stored string such as "true"
					// to bool throws InvalidCastException.
					card.HasOrder = (bool)root["hasOrderSolution"];
				}
				
				if(root.ContainsKey("solutionBySound")){
					card.SolutionBySound = (bool)root["solutionBySound"];
				}
				if(root.ContainsKey("crossword")){
					card.IsCrosswords = (bool)root["crossword"];
				}
				if(root.ContainsKey("cellSize")){
					// Going through ToString lets cellSize be stored either as a number or as a
					// string. For example, an integer 40 becomes "40" and then 40 again.
					card.CellSize = int.Parse(root["cellSize"].ToString());
				}
				
				///////OBJECTIVES
				if(root.ContainsKey("areImages")){
                    // Picture cards: a Translation card shows its touchables as images.
                    card.SonImagenes = (bool)root["areImages"];
				} else {
                    // Setting false explicitly means a card read without areImages never keeps an
                    // earlier value.
                    card.SonImagenes = false;
				}
			
				if(root.ContainsKey("paddingX")){
					card.PaddingX = int.Parse(root["paddingX"].ToString());
				}

				if(root.ContainsKey("paddingY")){
					card.PaddingY = int.Parse(root["paddingY"].ToString());
				}
				
				if(root.ContainsKey("rowSize")){
					card.RowSize = int.Parse(root["rowSize"].ToString());
				}
				//////////////////
				
				
				
				if(card.Type.Equals("Seleccion")){
					//////TOUCHABLES - ALPULSAR SOBRE OBJETIVO
					
					if(root.ContainsKey("alPulsarSobreObjetivoGoNext")){
                        // In the Seleccion branch every setting is assigned either way, so each
                        // card ends up with a defined value. Missing alPulsarSobreObjetivoGoNext
                        // defaults to true.
                        card.AlPulsarSobreObjetivoGoNext = (bool)root["alPulsarSobreObjetivoGoNext"];
					} else {
                        card.AlPulsarSobreObjetivoGoNext = true;
					}

					////////////////////
					//TOUCHABLES - ALLOBJETIVOS
					if(root.ContainsKey("allObjetivosVisibles")){
                        card.AllObjetivosVisibles = (bool)root["allObjetivosVisibles"];
					} else {
                        card.AllObjetivosVisibles = false;
					}

					/////////////////
					//TOUCHABLES - MARK ALL SOLUTIONS
					if(root.ContainsKey("markAllSolutions")){
                        card.MarkAllObjectives = (bool)root["markAllSolutions"];
					} else {
                        card.MarkAllObjectives = false;
					}

					/////////////////
					//TOUCHABLES - TOUCHABLES RANDOM
					if(root.ContainsKey("touchablesRandom")){
                        card.TouchablesRandom = (bool)root["touchablesRandom"];
					} else {
                        card.TouchablesRandom = false;
					}

					/////////////////
					//TOUCHABLES - "KEEP CHECK"
					if(root.ContainsKey("keepCheck")){
                        card.KeepCheck = (bool)root["keepCheck"];
					} else {
                        card.KeepCheck = false;
					}
					
					/////////////////
					//TOUCHABLES - "TEXT PLACEHOLDER"
					if(root.ContainsKey("txtPlaceholder")){
						// txtPlaceholder must be stored as a string, with a dot for decimals
						// whatever the device's locale.
						card.CreatePlaceholderDraggableElements = float.Parse((string)root["txtPlaceholder"], System.Globalization.CultureInfo.InvariantCulture);
					} else {
						card.CreatePlaceholderDraggableElements = 0f;
					}
					
					
					//TOUCHABLES - "DISAPPEARDRAGGABLEELEMENT"
					if(root.ContainsKey("disapearDraggableElement")){
						card.DisapearDraggableElement = (bool)root["disapearDraggableElement"];
					} else {
						card.DisapearDraggableElement = false;
					}
					
					
					if(root.ContainsKey("touchablesRandom")){
						card.TouchablesRandom = (bool)root["touchablesRandom"];
					} else {
						card.TouchablesRandom = false;
					}
					
					/////////////////
					//DRAGGABLES CONSUMIBLES - "draggablesConsumibles"
					if(root.ContainsKey("draggablesConsumibles")){
						card.DraggablesConsumibles = (bool)root["draggablesConsumibles"];
					} else {
						// Draggables are consumable by default when the key is missing.
						card.DraggablesConsumibles = true;
					}

					//DRAGGABLES CAROUSEL - "draggablesCarousel"
					//Si existe la clave realizamos la asignación. Si no existe dejamos por defecto el valor false.
					if(root.ContainsKey("draggablesCarousel")){
						card.DraggablesCarousel = (bool)root["draggablesCarousel"];
					} else {
						card.DraggablesCarousel = false;
					}
					
					//ERROR ENABLED - DRAGGABLES
					if(root.ContainsKey("errorEnabled")){ 
						card.ErrorEnabled = (bool)root["errorEnabled"];
					} else {
						card.ErrorEnabled = false;
					}
					
					
					//LABEL HIDE? - DRAGGABLES 
					if(root.ContainsKey("hideLabel")){ 
						card.HideLabel = (bool)root["hideLabel"];
					} else {
						// Labels are hidden by default when hideLabel is absent.
						card.HideLabel = true;
					}
					
					
					
					//RETURN DRAGGABLE. Default true
					if(root.ContainsKey("returnDraggable")){
						card.ReturnDraggable = (bool)root["returnDraggable"];
					} else {
						// A draggable goes back by default when returnDraggable is missing.
						card.ReturnDraggable = true;
					}

					if (root.ContainsKey("draggableRandom")){
						card.DraggableRandom = (bool)root["draggableRandom"];
					} else {
						card.DraggableRandom = false;
					}

					if(root.ContainsKey("seleccionObjetivos")){
						card.IsSeleccionObjetivos = (bool)root["seleccionObjetivos"];
					} else {
						card.IsSeleccionObjetivos = false;
					}

                    if (root.ContainsKey("fichaLibre"))
                    {
                        // fichaLibre is read into isFree and defaults to false.
                        card.isFree = (bool)root["fichaLibre"];
                    }
                    else
                    {
                        card.isFree = false;
                    }

				} else if(card.Type.Equals("Arrastre")) {
					//TOUCHABLES - "TEXT PLACEHOLDER"
					if(root.ContainsKey("txtPlaceholder")){
						// Arrastre cards read only the placeholder, drag, container, error, label,
						// return, random and free settings. Touchable options such as keepCheck,
						// allObjetivosVisibles and draggablesCarousel keep whatever value Card
						// already holds.
						card.CreatePlaceholderDraggableElements = float.Parse((string)root["txtPlaceholder"], System.Globalization.CultureInfo.InvariantCulture);
					} else {
						card.CreatePlaceholderDraggableElements = 0f;
					}

					//TOUCHABLES - "DISAPPEARDRAGGABLEELEMENT"
					if(root.ContainsKey("disapearDraggableElement")){
						card.DisapearDraggableElement = (bool)root["disapearDraggableElement"];
					} else {
						card.DisapearDraggableElement = false;
					}

					//DRAGGABLES CONSUMIBLES - "draggablesConsumibles"
					if(root.ContainsKey("draggablesConsumibles")){
						card.DraggablesConsumibles = (bool)root["draggablesConsumibles"];
					} else {
						card.DraggablesConsumibles = true;
					}
					
					//ERROR ENABLED - CONTAINERS
					if(root.ContainsKey("errorEnabled")){
						card.ErrorEnabled = (bool)root["errorEnabled"];
					} else {
						card.ErrorEnabled = false;
					}
					
					
					///////// Contenedores consumibles
					if(root.ContainsKey("containersConsumibles")){
						// containersConsumibles is read only for Arrastre cards in this reader,
						// with false as the default.
						card.ContainerConsumibles = (bool)root["containersConsumibles"];
					} else {
						card.ContainerConsumibles = false;
					}
					
					//Label HIDE? - CONTAINERS 
					if(root.ContainsKey("hideLabel")){ 
						card.HideLabel = (bool)root["hideLabel"];
					} else {
						card.HideLabel = true;
					}
					
					
					//RETURN DRAGGABLE. Default true
					if(root.ContainsKey("returnDraggable")){
						card.ReturnDraggable = (bool)root["returnDraggable"];
					} else {
						card.ReturnDraggable = true;
					}
					
					if(root.ContainsKey("draggableRandom")){
						card.DraggableRandom = (bool)root["draggableRandom"];
					} else {
						card.DraggableRandom = false;
					}

                    if (root.ContainsKey("fichaLibre"))
                    {
                        card.isFree = (bool)root["fichaLibre"];
                    }
                    else
                    {
                        card.isFree = false;
                    }
				} 
				
				// One card is added for each sorted C folder that holds a plist named after
				// itself.
				cards.Add(card);
			}
			
		}
		
		return cards;
	}
	
	
	/// <summary>
	/// Card folder names are built from the notebook ID and a counter instead of being listed.
	/// Every card within range whose plist exists is loaded, whatever its order on disk.
	/// </summary>
	public static List<Card> notebooksInWorkbooksAndroid(Notebook workbook){
		List<Card> cards = new List<Card>();
		string rutaCarpetaC = workbook.FolderLocation;
		
		string tmp_ficha; 
		
		//Toma todas las fichas del cuaderno y las carga
		for (int i = 1; i <= kNumFichasPorCuaderno; i++){
			// The counter starts one above i, so i = 1 to 5 gives card numbers 2 to 6.
			int tmp_numFichas = i+1;
			// ToString("00") pads to two digits. With NotebookID "C00001" and number 2 this gives
			// "C00001F02".
			tmp_ficha = workbook.NotebookID + "F"+ tmp_numFichas.ToString("00");
			// The path for that example is FolderLocation/C00001F02/C00001F02.plist.
			string PlistPath = rutaCarpetaC + "/" + tmp_ficha + "/" + tmp_ficha + ".plist";
			
			//Load the plist file
			UnityEngine.WWW fileInfo = new UnityEngine.WWW(PlistPath);
			
			//required to wait until isDone becomes true
			while (!fileInfo.isDone)
				{
				}
			// A notebook with fewer cards has no plist for the last numbers: those are skipped.
			if (fileInfo.error != null)
			{
				fileInfo.Dispose();
				continue;
			}
			
			// The card is created only after its plist has loaded, so missing numbers leave no
			// empty cards in the list.
			Card card = new Card();
			card.FolderName = tmp_ficha;
			card.FolderLocation = rutaCarpetaC + "/" + tmp_ficha;
			
			PList root = new PList();
			// This reader parses with PListFromString, while the notebook reader uses
			// LoadFromString.
			root.PListFromString(fileInfo.text);
			fileInfo.Dispose();
			
			PList prefs = (PList)root["Cabecera"];
			
			if(prefs.ContainsKey("Miniatura")){
				string ImagenMiniatura = (string)prefs["Miniatura"];
				if(ImagenMiniatura.Length > 0){
					card.ImageLocation = ImagenMiniatura;
					card.Image = ImagenMiniatura;
				}
			}
			
			
			if(prefs.ContainsKey("Fondo")){
				string imagenFondo = (string)prefs["Fondo"];
				
				
				if(imagenFondo.Length > 0){
					string imageFondo = card.FolderLocation + "/" + imagenFondo;
					card.ImageBackgroundLocation = imageFondo;
					card.ImageBackGround = imagenFondo;
				}
			}
			
			if(prefs.ContainsKey("Tipo")){
				string tipo = (string)prefs["Tipo"];
				card.Type = tipo;
			}
			if(prefs.ContainsKey("NumPages")){
				string numPages = (string)prefs["NumPages"];
				card.NumPages = int.Parse(numPages);
			}
			if(prefs.ContainsKey("Titulo")){
				Dictionary<object, object> titulo = (Dictionary<object, object>)prefs["Titulo"];
				card.Title = titulo;
			}
			if(prefs.ContainsKey("Enunciado")){
				Dictionary<object, object> enunciado = (Dictionary<object, object>)prefs["Enunciado"];
				card.Description = enunciado;
			}
			if(prefs.ContainsKey("narration")){
				Dictionary<object, object> narration = (Dictionary<object, object>)prefs["narration"];
				card.Narration = narration;
			}
			
			if(prefs.ContainsKey("backgroundSound")){
				string backgroundSound = (string)prefs["backgroundSound"];
				if(backgroundSound.Length > 0){
					card.BackgroundSound = backgroundSound;
				}
			}
			
			//LABEL
			if(root.ContainsKey("Etiquetas")){
				Dictionary<object, object> prefLabeles = (Dictionary<object, object>)root["Etiquetas"];
				
				
				card.LabelAlign = (string)prefLabeles["labelAlignGeneral"];
				card.LabelFontName = (string)prefLabeles["labelFontNameGeneral"];
				string labelFontSize = (string)prefLabeles["labelFontSizeGeneral"];
				if(labelFontSize.Length > 0){
					card.LabelFontSize = int.Parse(labelFontSize);
				}
				card.LabelPosition = (string)prefLabeles["labelPositionGeneral"];
			}
			
			
			if(root.ContainsKey("hasOrderSolution")){
				card.HasOrder = (bool)root["hasOrderSolution"];
			}
			
			if(root.ContainsKey("solutionBySound")){
				card.SolutionBySound = (bool)root["solutionBySound"];
			}
			if(root.ContainsKey("crossword")){
				card.IsCrosswords = (bool)root["crossword"];
			}
			if(root.ContainsKey("cellSize")){
				card.CellSize = int.Parse(root["cellSize"].ToString());
			}
			
			///////OBJECTIVES
			if(root.ContainsKey("areImages")){
				card.SonImagenes = (bool)root["areImages"];
			} else {
				card.SonImagenes = false;
			}
			
			if(root.ContainsKey("paddingX")){
				card.PaddingX = int.Parse(root["paddingX"].ToString());
			}
			
			if(root.ContainsKey("paddingY")){
				card.PaddingY = int.Parse(root["paddingY"].ToString());
			}
			
			if(root.ContainsKey("rowSize")){
				card.RowSize = int.Parse(root["rowSize"].ToString());
			}
			//////////////////
			
			
			// ****TOUCHABLES****** 
			
			//////TOUCHABLES - ALPULSAR SOBRE OBJETIVO
			
			if(root.ContainsKey("alPulsarSobreObjetivoGoNext")){
				// Unlike the directory-listing reader there is no branch on Type. Every card gets
				// the union of the Seleccion and Arrastre settings with the same defaults,
				// whatever its Tipo.
				card.AlPulsarSobreObjetivoGoNext = (bool)root["alPulsarSobreObjetivoGoNext"];
			} else {
				card.AlPulsarSobreObjetivoGoNext = true;
			}
			
			////////////////////
			//TOUCHABLES - ALLOBJETIVOS
			if(root.ContainsKey("allObjetivosVisibles")){
				card.AllObjetivosVisibles = (bool)root["allObjetivosVisibles"];
			} else {
				card.AllObjetivosVisibles = false;
			}
			
			/////////////////
			//TOUCHABLES - MARK ALL SOLUTIONS
			if(root.ContainsKey("markAllSolutions")){
				card.MarkAllObjectives = (bool)root["markAllSolutions"];
			} else {
				card.MarkAllObjectives = false;
			}
			
			/////////////////
			//TOUCHABLES - TOUCHABLES RANDOM
			if(root.ContainsKey("touchablesRandom")){
				card.TouchablesRandom = (bool)root["touchablesRandom"];
			} else {
				card.TouchablesRandom = false;
			}
			/////////////////
			//TOUCHABLES - "KEEP CHECK"
			if(root.ContainsKey("keepCheck")){
				card.KeepCheck = (bool)root["keepCheck"];
			} else {
				card.KeepCheck = false;
			}
			
			/////////////////
			//TOUCHABLES - "TEXT PLACEHOLDER"
			
			if(root.ContainsKey("txtPlaceholder")){
				
				card.CreatePlaceholderDraggableElements = float.Parse((string)root["txtPlaceholder"], System.Globalization.CultureInfo.InvariantCulture);
			} else {
				card.CreatePlaceholderDraggableElements = 0f;
			}
			
			
			//TOUCHABLES - "DISAPPEARDRAGGABLEELEMENT"
			if(root.ContainsKey("disapearDraggableElement")){
				card.DisapearDraggableElement = (bool)root["disapearDraggableElement"];
			} else {
				card.DisapearDraggableElement = false;
			}
			
			//TOUCHABLES - "TOUCHABLES RANDOM"
			if(root.ContainsKey("touchablesRandom")){
				card.TouchablesRandom = (bool)root["touchablesRandom"];
			} else {
				card.TouchablesRandom = false;
			}
			
			/////////////////
			//DRAGGABLES CONSUMIBLES - "draggablesConsumibles"
			if(root.ContainsKey("draggablesConsumibles")){
				card.DraggablesConsumibles = (bool)root["draggablesConsumibles"];
			} else {
				card.DraggablesConsumibles = true;
			}
			
			/////////////////
			//DRAGGABLES CAROUSEL - "draggablesCarousel"
			//Si existe la clave realizamos la asignación. Si no existe dejamos por defecto el valor false.
			if(root.ContainsKey("draggablesCarousel")){
				card.DraggablesCarousel = (bool)root["draggablesCarousel"];
			} else {
				card.DraggablesCarousel = false;
			}
			
			//ERROR ENABLED - DRAGGABLES
			if(root.ContainsKey("errorEnabled")){
				card.ErrorEnabled = (bool)root["errorEnabled"];
			} else {
				card.ErrorEnabled = false;
			}
			
			
			//LABEL HIDE? - DRAGGABLES				
			if(root.ContainsKey("hideLabel")){
				card.HideLabel = (bool)root["hideLabel"];
			} else {
				card.HideLabel = true;
			}
			
			//RETURN DRAGGABLE. Default true
			if(root.ContainsKey("returnDraggable")){
				card.ReturnDraggable = (bool)root["returnDraggable"];
			} else {
				card.ReturnDraggable = true;
			}
			
			if (root.ContainsKey("markAllSolutions")){
				card.MarkAllObjectives = (bool)root["markAllSolutions"];
			} else {
				card.MarkAllObjectives = false;
			}
			if (root.ContainsKey("draggableRandom")){
				card.DraggableRandom = (bool)root["draggableRandom"];
			} else {
				card.DraggableRandom = false;
			}
			
			if(root.ContainsKey("seleccionObjetivos")){
				card.IsSeleccionObjetivos = (bool)root["seleccionObjetivos"];
			} else {
				card.IsSeleccionObjetivos = false;
			}
			
			
			//FICHA LIBRE
            if (root.ContainsKey("fichaLibre"))
			{
				card.isFree = (bool)root["fichaLibre"];
			}
			else
			{
				card.isFree = false;
			}

			if(root.ContainsKey("touchablesRandom")){
				card.TouchablesRandom = (bool)root["touchablesRandom"];
			} else {
				card.TouchablesRandom = false;
			}

			///// CONTENEDORES CONSUMIBLES
			if(root.ContainsKey("containersConsumibles")){
				// Set for every card here, while the directory-listing reader sets it only for
				// Arrastre cards.
				card.ContainerConsumibles = (bool)root["containersConsumibles"];
			} else {
				card.ContainerConsumibles = false;
			}
		  
		 cards.Add(card);}
		// Cards come out in counter order, F02 up to F06, skipping any number whose plist failed
		// to load.
		return cards;
	}

		/// <summary>
		/// Linear search over the list from the latest notebook read. The first notebook whose ID
		/// matches is returned, so with duplicate IDs the earlier one wins. If no read has
		/// happened, notebookList is null and the foreach throws NullReferenceException.
		/// </summary>
		public static Notebook getNotebookByID(string id){
		foreach(Notebook nb in notebookList){
			if(nb.NotebookID.Equals(id)){
				return nb;
			}
		}

		Debug.Log("No se ha encontrado el notebook " + id);

		// When nothing matches, null is returned after the log line, so callers must check for
		// null.
		return null;
	}

    #endregion//OwnFunctions

}
