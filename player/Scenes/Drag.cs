/*
 * Registers the counting tile prefab and two viewer scenes. "Arrastre" builds a
 * SeleccionArrastreScript viewer and adds a PuzzleScript to the same object with the same shared
 * fields. "Contar" adds ten number tiles, each pointing back at the ContarScript controller.
 */
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;

namespace Player {

	/// <summary>The drag activities: "Arrastre" (Arrastre and Puzzle cards) and "Contar" (Count cards), and the number the count tiles drag.</summary>
	static class DragScenes {

		[Scenes]
		static void Register() {
			Engine.RegisterPrefab("Prefabs/Viewer/PrefabNumeroArrastreContar", () => {
				GameObject go = new GameObject("PrefabNumeroArrastreContar");
				// Collection entries 0 to 18 are each named "numero" plus the entry's position in
				// ids. Entry 12 gives "numero0" and entry 0 gives "numero9"; an entry not in ids,
				// such as 1, gives "numero-1".
				int[] ids = { 12, 2, 18, 9, 14, 3, 16, 11, 10, 0 };
				tk2dSpriteCollectionData numbers = tk2dSpriteCollectionData.Make("Numeros", Enumerable.Range(0, 19)
					.Select(id => new KeyValuePair<string, Vector2>("numero" + System.Array.IndexOf(ids, id), new Vector2(60f, 80f))));
				numbers.transform.SetParent(go.transform, false);
				go.AddComponent<tk2dSprite>().Collection = numbers;
				go.AddComponent<MeshRenderer>();
				go.AddComponent<PrefabNumeroArrastreContarScript>();
				return go;
			});

			// The controller carries both viewers, set up alike; the one for the card's type stays.
			Engine.RegisterScene("Arrastre", () => {
				SeleccionArrastreScript viewer = ViewerScenes.Viewer<SeleccionArrastreScript>("SeleccionArrastreController");
				viewer.sprBackground = ViewerScenes.Background(viewer.transform).GetComponent<tk2dSprite>();
				PuzzleScript puzzle = viewer.gameObject.AddComponent<PuzzleScript>();
				// Copies every public instance field of GeneralControllerScript, inherited ones
				// included, from viewer to puzzle, so both refer to the same objects.
				foreach (FieldInfo f in typeof(GeneralControllerScript).GetFields(BindingFlags.Public | BindingFlags.Instance)) f.SetValue(puzzle, f.GetValue(viewer));
			});

			Engine.RegisterScene("Contar", () => {
				ContarScript viewer = ViewerScenes.Viewer<ContarScript>("ContarController");
				viewer.sprBackground = ViewerScenes.Background(viewer.transform).GetComponent<tk2dSprite>();
				ViewerScenes.Parts(viewer);
				viewer.audioSourceDown.clip = Kit.Clip("down", 0.3f);
				Transform tiles = Kit.Obj("numeros", viewer.transform, 80f, 60f).transform;
				for (int i = 0; i <= 9; i++) {
					// Tiles are placed 96 apart, so numero9 sits at x 864 inside "numeros".
					ArrastreContarNumeroScript tile = Kit.Add<ArrastreContarNumeroScript>("numero" + i, tiles, 96f * i);
					tile.numero = i;
					tile.contarController = viewer;
					tile.gameObject.AddComponent<BoxCollider>().size = new Vector3(80f, 80f, 0f);
					tile.gameObject.AddComponent<tk2dUIItem>();
					Kit.Fill(tile);
				}
			});
		}
	}
}
