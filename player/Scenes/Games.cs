/*
 * Registers the three game scenes. Each has the shared camera and fade, a back button to
 * "CardsMenu", an instructions box, a success splash and an empty progress bar. Colores wires four
 * colour buttons and five indicators to its page controller; Situacion places six draggable
 * animals over ten containers; Sombras keeps a hidden draggable and a hidden container as
 * templates. Each builder sets fields by hand and calls Kit.Fill last, so only the fields still
 * unset get generated children.
 */
using UnityEngine;

namespace Player {

	/// <summary>Colores, Situacion and Sombras: the colour and drag games of the games menu.</summary>
	static class GamesScenes {

		/// <summary>The success splash: hidden until shown; releasing its image goes back to the games menu.</summary>
		static ExitoScript Exito() {
			// The Exito root stays active; only exitoPrefab is hidden at the end, so reactivating
			// that child brings back the image and the label.
			ExitoScript exito = Kit.Add<ExitoScript>("Exito", null, 512f, 384f);
			exito.exitoPrefab = Kit.Obj("exitoPrefab", exito.transform);
			exito.imageExito = Kit.Sprite("imageExito", exito.exitoPrefab.transform, "exito").gameObject;
			Kit.Button(exito.imageExito, exito.gameObject, "onRelease");
			exito.lblExito = Kit.Text("lblExito", exito.exitoPrefab.transform, 0f, -150f);
			// Fill must create audioSourceExito here, because the next line sets its clip.
			Kit.Fill(exito);
			exito.audioSourceExito.clip = Kit.Clip("exito", 2f);
			exito.exitoPrefab.SetActive(false);
			return exito;
		}

		/// <summary>An animal the pointer drags: its item sends OnDown/OnRelease to the Draggable.</summary>
		static Draggable Draggable(string name, Transform parent, string id) {
			// Kit.Sprite gives the object its BoxCollider. The item sends down and release
			// messages to that same object, where the Draggable component sits.
			GameObject go = Kit.Sprite(name, parent, id).gameObject;
			tk2dUIItem item = go.AddComponent<tk2dUIItem>();
			item.sendMessageTarget = go;
			item.SendMessageOnDownMethodName = "OnDown";
			item.SendMessageOnReleaseMethodName = "OnRelease";
			go.AddComponent<tk2dUIDragItem>();
			Draggable d = go.AddComponent<Draggable>();
			d.id = id;
			return d;
		}

		static Container Container(string name, Transform parent, string id, float x, float y) {
			Container c = Kit.Sprite(name, parent, id, x, y).gameObject.AddComponent<Container>();
			c.id = id;
			return c;
		}

		static tk2dSlicedSprite ProgressBar(Transform parent) {
			tk2dSlicedSprite bar = Kit.Add<tk2dSlicedSprite>("sprProgressBar", parent, 400f, 740f);
			// Starts with zero width and a height of 20.
			bar.dimensions = new Vector2(0f, 20f);
			return bar;
		}

		[Scenes]
		static void Register() {
			Engine.RegisterScene("Colores", () => {
				Kit.Common();
				ColoresSceneController scene = Kit.Add<ColoresSceneController>("ColoresSceneController");
				ColoresPageController page = Kit.Add<ColoresPageController>("ColoresPageController", scene.transform);
				page.renderer = Kit.Add<SpriteRenderer>("picture", page.transform, 512f, 420f);
				page.renderer.gameObject.AddComponent<BoxCollider>().size = new Vector3(400f, 400f, 0f);
				page.renderer.gameObject.AddComponent<ColoresSpriteController>();
				page.clipError = Kit.Clip("error", 0.5f);
				page.clipSuccess = Kit.Clip("success", 0.5f);
				// A null target makes the InfoBox object itself the receiver of "click".
				page.infoBoxController = Kit.InfoBox(null, "click");
				page.exitoController = Exito();
				page.sprProgressBar = ProgressBar(page.transform);
				// tags and sprites are parallel arrays: button i gets tags[i] as its tag and
				// sprites[i] as its image, at x = 212 + 200i. Green to blue sit at x 212, 412, 612
				// and 812.
				string[] tags = { "green", "red", "yellow", "blue" }, sprites = { "verde", "rojo", "amarillo", "azul" };
				tk2dSprite[] buttons = new tk2dSprite[4];
				for (int i = 0; i < 4; i++) {
					buttons[i] = Kit.Sprite("btn_" + tags[i], page.transform, sprites[i], 212f + 200f * i, 100f);
					buttons[i].tag = tags[i];
					Kit.Button(buttons[i].gameObject, page.gameObject, "clickColor");
				}
				page.sprGreen = buttons[0]; page.sprRed = buttons[1]; page.sprYellow = buttons[2]; page.sprBlue = buttons[3];
				// Indicators 1 to 5 land at x 462 through 662.
				for (int i = 1; i <= 5; i++) page.listIndicators.Add(Kit.Sprite("indicator" + i, page.transform, "bolo_blanco", 412f + 50f * i, 700f));
				Kit.Button("btnNarration", page.transform, page.gameObject, "clickNarration", 850f, 420f);
				Kit.Button("btnInfo", scene.transform, scene.gameObject, "clickInfo", 960f, 720f);
				// Fill(page) runs here and Fill(scene) runs later, each after its object's fields
				// are set by hand, so neither replaces them.
				Kit.Fill(page);
				scene.coloresPageController = page;
				scene.btnAtrasController = Kit.Back("CardsMenu");
				Kit.Fill(scene);
			});

			Engine.RegisterScene("Situacion", () => {
				Kit.Common();
				SituacionSceneController scene = Kit.Add<SituacionSceneController>("SituacionSceneController");
				Transform animals = Kit.Obj("draggables", scene.transform, 200f, 384f).transform;
				// All six animals start at the same local spot in "draggables", whose origin is
				// (200, 384).
				foreach (string id in new[] { "perro_A", "gato_A", "pajaro_A", "mariposa_A", "mariquita_A", "hormiga_A" })
					scene.listDraggables.Add(Draggable(id, animals, id));
				Transform places = Kit.Obj("containers", scene.transform).transform;
				// Each container's name, id and sprite are the same string.
				scene.listContainer.Add(Container("arbol_C", places, "arbol_C", 130f, 310f));
				scene.listContainer.Add(Container("arbol_rama_C", places, "arbol_rama_C", 155f, 530f));
				scene.listContainer.Add(Container("flores_C", places, "flores_C", 930f, 280f));
				scene.listContainer.Add(Container("banco_debajo_C", places, "banco_debajo_C", 270f, 300f));
				scene.listContainer.Add(Container("banco_encima_C", places, "banco_encima_C", 272f, 355f));
				scene.listContainer.Add(Container("banco_C", places, "banco_C", 240f, 320f));
				scene.listContainer.Add(Container("tobogan_debajo_C", places, "tobogan_debajo_C", 492f, 350f));
				scene.listContainer.Add(Container("tobogan_encima_C", places, "tobogan_encima_C", 487f, 492f));
				scene.listContainer.Add(Container("moto_C", places, "moto_C", 884f, 454f));
				scene.listContainer.Add(Container("columpio_C", places, "columpio_C", 666f, 392f));
				scene.clipError = Kit.Clip("error", 0.5f);
				scene.clipSuccess = Kit.Clip("success", 0.5f);
				scene.infoBoxController = Kit.InfoBox(null, "click");
				scene.exitoController = Exito();
				scene.sprProgressBar = ProgressBar(scene.transform);
				Kit.Button("btnNarration", scene.transform, scene.gameObject, "clickBtnNarration", 960f, 620f);
				Kit.Button("btnInfo", scene.transform, scene.gameObject, "clickBtnInfo", 960f, 720f);
				scene.btnAtrasController = Kit.Back("CardsMenu");
				Kit.Fill(scene);
			});

			Engine.RegisterScene("Sombras", () => {
				Kit.Common();
				SombrasSceneController scene = Kit.Add<SombrasSceneController>("SombrasSceneController");
				scene.containerDraggables = Kit.Obj("containerDraggables", scene.transform, 512f, 200f);
				scene.containerContainers = Kit.Obj("containerContainers", scene.transform, 512f, 500f);
				// Both templates are built with an empty id and sprite name and then hidden, so
				// Host.Object, which matches only active objects, cannot reach them.
				scene.draggableToInstantiate = Draggable("draggable", scene.transform, "").gameObject;
				scene.draggableToInstantiate.SetActive(false);
				scene.containerToInstantiate = Container("container", scene.transform, "", 0f, 0f).gameObject;
				scene.containerToInstantiate.SetActive(false);
				scene.clipError = Kit.Clip("error", 0.5f);
				scene.clipSuccess = Kit.Clip("success", 0.5f);
				scene.infoBoxController = Kit.InfoBox(null, "click");
				scene.exitoController = Exito();
				scene.sprProgressBar = ProgressBar(scene.transform);
				Kit.Button("btnInfo", scene.transform, scene.gameObject, "clickBtnInfo", 960f, 720f);
				scene.btnAtrasController = Kit.Back("CardsMenu");
				Kit.Fill(scene);
			});
		}
	}
}
