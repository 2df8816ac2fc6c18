/*
 * Registers three cell prefabs and four viewer scenes. Cell takes a viewer cell from ViewerScenes,
 * gives both background children a renderer, turns the selected one off, and adds a tk2dUIItem
 * that sends the chosen methods to the cell itself. The crossword scene adds a 27-key on-screen
 * keyboard wired to its viewer.
 */
using UnityEngine;

namespace Player {

	/// <summary>The tap and grid worksheet activities: differences, crossword, word search and the free card, and the cell prefabs they load.</summary>
	static class GridScenes {

		/// <summary>A viewer cell whose selected background starts hidden, sending its down/click/release methods to itself.</summary>
		static GameObject Cell<T>(string name, string down, string click, string release) where T : MonoBehaviour {
			GameObject go = ViewerScenes.Cell<T>(name);
			// Find returns null if ViewerScenes.Cell made no child with that name, and the call on
			// that null would throw.
			go.transform.Find("sprBackgroundUnSelected").gameObject.AddComponent<MeshRenderer>();
			go.transform.Find("sprBackgroundSelected").gameObject.AddComponent<MeshRenderer>().enabled = false;
			tk2dUIItem item = go.AddComponent<tk2dUIItem>();
			item.sendMessageTarget = go;
			item.SendMessageOnDownMethodName = down;
			item.SendMessageOnClickMethodName = click;
			item.SendMessageOnReleaseMethodName = release;
			return go;
		}

		[Scenes]
		static void Register() {
			Engine.RegisterPrefab("Prefabs/Viewer/CeldaSopaPrefab", () => Cell<CeldaScript>("CeldaSopaPrefab", "onDown", "", "onRelease"));
			Engine.RegisterPrefab("Prefabs/Viewer/CeldaCrucigramaPrefab", () => {
				GameObject go = Cell<CeldaCrucigrama>("CeldaCrucigramaPrefab", "", "onClick", "");
				CeldaCrucigrama cell = go.GetComponent<CeldaCrucigrama>();
				cell.sprMarcador = Kit.Add<tk2dSlicedSprite>("sprMarcador", go.transform);
				cell.sprMarcador.gameObject.AddComponent<MeshRenderer>().enabled = false;
				return go;
			});
			Engine.RegisterPrefab("Prefabs/Viewer/AnimAciertoDiferenciasPrefab", () => Kit.Sprite("AnimAciertoDiferenciasPrefab", null, "acierto").gameObject);

			// Differences and Libre build the same DifferencesScript viewer under different object
			// names.
			Engine.RegisterScene("Differences", () => ViewerScenes.Viewer<DifferencesScript>("DifferencesController"));
			Engine.RegisterScene("Libre", () => ViewerScenes.Viewer<DifferencesScript>("LibreController"));
			Engine.RegisterScene("SopaLetrasScene", () => ViewerScenes.Viewer<SopaScript>("SopaController"));
			Engine.RegisterScene("Crucigrama", () => {
				CrucigramaScript viewer = ViewerScenes.Viewer<CrucigramaScript>("CrucigramaController");
				Transform keyboard = Kit.Obj("keyboard", viewer.transform, 112f, 120f).transform;
				// The 27 letters, Ñ included, are laid out 14 to a row, 60 apart, with rows 70
				// apart going down. Ñ, at index 14, starts the second row at (0, -70).
				string letters = "ABCDEFGHIJKLMNÑOPQRSTUVWXYZ";
				for (int i = 0; i < letters.Length; i++) {
					tk2dSprite key = Kit.Sprite("key_" + letters[i], keyboard, "tecla", 60f * (i % 14), -70f * (i / 14));
					// Each key shows its letter in a child named "TextMesh" and sends
					// letterPressed to the viewer.
					Kit.Text("TextMesh", key.transform).text = letters[i].ToString();
					Kit.Button(key.gameObject, viewer.gameObject, "letterPressed");
				}
			});
		}
	}
}
