/*
 * Builds the worksheet activity scenes and the element prefabs they load, registering both with
 * the engine when Register runs. Viewer<T> creates the parts every activity shares, and each scene
 * lambda adds its own background, counter, sounds or keyboard. Element and Cell build prefab
 * objects for Prefabs to register by path. Parts uses reflection to fill the AudioSource and
 * tk2dTextMesh fields that are still empty. Prefabs is called at the start of Register, before any
 * scene is registered.
 */
using System.Reflection;
using UnityEngine;

namespace Player {

	/// <summary>The worksheet activities (ViewerController and its subclasses) and the element prefabs they load.</summary>
	static class ViewerScenes {

		/// <summary>Each unset AudioSource or text field of the script gets a child named after it.</summary>
		internal static void Parts(Component script) {
			// Only public instance fields are scanned. Because Object is UnityEngine.Object here,
			// a destroyed object counts as unset just like null, while a live value is left alone.
			foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if ((f.FieldType == typeof(AudioSource) || f.FieldType == typeof(tk2dTextMesh)) && !(f.GetValue(script) is Object o && o))
					f.SetValue(script, Kit.Obj(f.Name, script.transform).AddComponent(f.FieldType));
		}

		/// <summary>A prefab element: sprite (or sliced sprite), renderer, collider, its script, and a UI item sending the methods to the script.</summary>
		static GameObject Element<T>(string name, string click, string release = "", bool sliced = false) where T : MonoBehaviour {
			GameObject go = new GameObject(name);
			// The tk2dSlicedSprite is added only when sliced is true; this file uses it for
			// TouchableTextPrefab.
			if (sliced) go.AddComponent<tk2dSlicedSprite>(); else go.AddComponent<tk2dSprite>();
			go.AddComponent<MeshRenderer>();
			go.AddComponent<BoxCollider>();
			// Parts runs on the new T, so T's own audio and text fields get children.
			Parts(go.AddComponent<T>());
			// A null click adds no tk2dUIItem at all, while an empty string still adds one whose
			// click method name is empty.
			if (click != null) {
				tk2dUIItem item = go.AddComponent<tk2dUIItem>();
				// Messages go to this same object, so T's onDown, click and release methods
				// receive them.
				item.sendMessageTarget = go;
				item.SendMessageOnDownMethodName = "onDown";
				item.SendMessageOnClickMethodName = click;
				item.SendMessageOnReleaseMethodName = release;
			}
			return go;
		}

		internal static GameObject Cell<T>(string name) where T : MonoBehaviour {
			GameObject go = new GameObject(name);
			go.AddComponent<BoxCollider>();
			T cell = go.AddComponent<T>();
			Kit.Add<tk2dSprite>("sprBackgroundUnSelected", go.transform);
			Kit.Add<tk2dSprite>("sprBackgroundSelected", go.transform);
			// Parts does not touch the two sprites. The loop below looks them up by child name and
			// stores them in T's public fields of the same names. If T lacks either field,
			// GetField returns null and SetValue throws.
			Parts(cell);
			foreach (string field in new[] { "sprBackgroundUnSelected", "sprBackgroundSelected" })
				typeof(T).GetField(field).SetValue(cell, go.transform.Find(field).GetComponent<tk2dSprite>());
			return go;
		}

		static void Prefabs() {
			Engine.RegisterPrefab("Prefabs/Viewer/TouchablePrefab", () => {
				// Touchable, static and button elements send only onDown and onRelease, since
				// their click name is empty.
				GameObject go = Element<TouchableScript>("TouchablePrefab", "", "onRelease");
				go.AddComponent<MouseOver>();
				// The description text gets a MeshRenderer that starts disabled.
				Kit.Text("txtDescription", go.transform).gameObject.AddComponent<MeshRenderer>().enabled = false;
				return go;
			});
			Engine.RegisterPrefab("Prefabs/Viewer/TouchableTextPrefab", () => Element<TouchableScript>("TouchableTextPrefab", "", "onRelease", true));
			Engine.RegisterPrefab("Prefabs/Viewer/StaticPrefab", () => Element<StaticScript>("StaticPrefab", "", "onRelease"));
			Engine.RegisterPrefab("Prefabs/Viewer/ButtonPrefab", () => Element<ButtonScript>("ButtonPrefab", "", "onRelease"));
			Engine.RegisterPrefab("Prefabs/Viewer/ObjectivePrefab", () => Element<ObjectiveScript>("ObjectivePrefab", "click"));
			// Positions, containers and checks get no UI item.
			Engine.RegisterPrefab("Prefabs/Viewer/PositionPrefab", () => Element<PositionScript>("PositionPrefab", null));
			Engine.RegisterPrefab("Prefabs/Viewer/DraggablePrefab", () => {
				GameObject go = Element<DraggableScript>("DraggablePrefab", "", "onRelease");
				go.AddComponent<tk2dUIDragItem>();
				return go;
			});
			Engine.RegisterPrefab("Prefabs/Viewer/ContainerPrefab", () => {
				GameObject go = Element<ContainerScript>("ContainerPrefab", null);
				Kit.Add<tk2dSprite>("sprImageSustitucion", go.transform).gameObject.AddComponent<MeshRenderer>().enabled = false;
				return go;
			});
			Engine.RegisterPrefab("Prefabs/Viewer/CheckPrefab", () => {
				GameObject go = Element<CheckScript>("CheckPrefab", null);
				go.GetComponent<tk2dSprite>().SetSprite("check");
				return go;
			});
			Engine.RegisterPrefab("Prefabs/Viewer/CeldaMemoryPrefab", () => Cell<CeldaMemoryScript>("CeldaMemoryPrefab"));
			Engine.RegisterPrefab("Prefabs/Viewer/CeldaAhorcadoPrefab", () => Cell<CeldaScript>("CeldaAhorcadoPrefab"));
			Engine.RegisterPrefab("Prefabs/Viewer/ExitoSplashPrefab", () => {
				// The splash sits at (512, 384) with a 1024 by 768 collider behind the image.
				// exitoPrefab refers to the splash's own object.
				ExitoScript exito = Kit.Add<ExitoScript>("ExitoSplashPrefab", null, 512f, 384f);
				exito.exitoPrefab = exito.gameObject;
				GameObject layer = Kit.Obj("backgroundLayer", exito.transform, 0f, 0f, 1f);
				layer.AddComponent<BoxCollider>().size = new Vector3(1024f, 768f, 0f);
				// The background layer sends clickExitoSplash on click and onRelease on release.
				// The image sends onRelease on click.
				Kit.Button(layer, exito.gameObject, "clickExitoSplash").SendMessageOnReleaseMethodName = "onRelease";
				exito.imageExito = Kit.Sprite("imageExito", exito.transform, "exito").gameObject;
				Kit.Button(exito.imageExito, exito.gameObject, "onRelease");
				Kit.Fill(exito);
				// The clip is set after Kit.Fill, so audioSourceExito must be non-null by then.
				exito.audioSourceExito.clip = Kit.Clip("exito", 2f);
				return exito.gameObject;
			});
		}

		/// <summary>The objects every activity uses: camera and fade, pages container, title, progress bar, pages indicator, counter, info box, sounds, info and back buttons.</summary>
		internal static T Viewer<T>(string name) where T : ViewerController {
			FadeScript fade = Kit.Common();
			// ContainerPages is created before the viewer, as a separate root object.
			Kit.Obj("ContainerPages");
			T viewer = Kit.Add<T>(name);
			// The viewer acts as its own controller, so elements get this object as the target for
			// their messages.
			viewer.controller = viewer.gameObject;
			viewer.fadeController = fade;
			viewer.lblTitle = Kit.Text("lblTitle", viewer.transform, 512f, 740f);
			viewer.sprProgressBar = Kit.Add<tk2dSlicedSprite>("sprProgressBar", Kit.Obj("progressBar", viewer.transform, 400f, 710f).transform);
			// The progress bar starts at zero width and 20 units high.
			viewer.sprProgressBar.dimensions = new Vector2(0f, 20f);
			viewer.pagesIndicator = Kit.Add<PagesIndicatorScript>("pagesIndicator", viewer.transform, 512f, 20f).gameObject;
			viewer.counterPrefab = Kit.Add<CounterScript>("counter", viewer.transform, 900f, 740f).gameObject;
			viewer.counterPrefab.AddComponent<tk2dTextMesh>();
			viewer.infoBoxPrefab = Kit.InfoBox(viewer.gameObject, "clickInfoBox").gameObject;
			// The four sources are set through ViewerController's public fields. Parts, called
			// later by some scenes, keeps them because they are already set. audioSourceMulti gets
			// no clip here.
			foreach (string source in new[] { "audioSourceSuccess", "audioSourceFail", "audioSourceBounce", "audioSourceMulti" })
				typeof(ViewerController).GetField(source).SetValue(viewer, Kit.Add<AudioSource>(source, viewer.transform));
			viewer.audioSourceSuccess.clip = Kit.Clip("success", 0.5f);
			viewer.audioSourceFail.clip = Kit.Clip("fail", 0.5f);
			viewer.audioSourceBounce.clip = Kit.Clip("bounce", 0.5f);
			Kit.Button("btnInfo", viewer.transform, viewer.gameObject, "clickPauseButton", 960f, 720f);
			// Back is built with a null click, so it gets no UI item from Element; Kit.Button then
			// wires clickBackButton to the viewer.
			GameObject back = Element<ButtonScript>("btnAtras", null);
			back.transform.SetParent(viewer.transform, false);
			back.transform.localPosition = new Vector3(60f, 720f, 0f);
			Kit.Button(back, viewer.gameObject, "clickBackButton");
			return viewer;
		}

		internal static GameObject Background(Transform parent) {
			GameObject go = Kit.Add<tk2dSprite>("sprBackground", parent, 512f, 384f).gameObject;
			go.AddComponent<MeshRenderer>();
			return go;
		}

		/// <summary>
		/// The objectives counter starts hidden.
		/// </summary>
		static GameObject ObjetivosCounter(Transform parent) {
			GameObject go = Kit.Add<ObjetivosCounterScript>("objetivosCounter", parent, 100f, 650f).gameObject;
			go.AddComponent<tk2dTextMesh>();
			go.SetActive(false);
			return go;
		}

		[Scenes]
		static void Register() {
			Prefabs();

			Engine.RegisterScene("SeleccionObjetivos", () => {
				SeleccionObjetivosScript viewer = Viewer<SeleccionObjetivosScript>("SeleccionObjetivosController");
				viewer.sprBackground = Background(viewer.transform);
				viewer.objetivosCounter = ObjetivosCounter(viewer.transform);
			});

			Engine.RegisterScene("SeleccionOrdenadoTexto", () => {
				SeleccionOrdenadoScript viewer = Viewer<SeleccionOrdenadoScript>("SeleccionOrdenadoController");
				// SeleccionOrdenadoTexto and Memory keep the background's tk2dSprite, while
				// SeleccionObjetivos and PintarSeleccion keep the GameObject.
				viewer.sprBackground = Background(viewer.transform).GetComponent<tk2dSprite>();
			});

			Engine.RegisterScene("Memory", () => {
				MemoryScript viewer = Viewer<MemoryScript>("MemoryController");
				viewer.sprBackground = Background(viewer.transform).GetComponent<tk2dSprite>();
				// Parts runs after Viewer, so only fields that are still empty, such as the two
				// card sounds assigned next, get new sources.
				Parts(viewer);
				viewer.audioSourceShowCards.clip = Kit.Clip("show_cards", 1f);
				viewer.audioSourceFlipCards.clip = Kit.Clip("flip_cards", 0.5f);
			});

			Engine.RegisterScene("Ahorcado", () => {
				AhorcadoScript viewer = Viewer<AhorcadoScript>("AhorcadoController");
				Parts(viewer);
				viewer.aciertoAudio.clip = Kit.Clip("acierto", 0.5f);
				viewer.falloAudio.clip = Kit.Clip("fallo", 0.5f);
				Transform gallows = Kit.Obj("gallows", viewer.transform, 800f, 400f).transform;
				Kit.Sprite("horca", gallows, "horca");
				// The eight figure sprites start at zero scale, so they are invisible.
				for (int i = 1; i <= 8; i++) Kit.Sprite("ahorcado" + i, gallows, "ahorcado" + i).transform.localScale = Vector3.zero;
				Transform keyboard = Kit.Obj("keyboard", viewer.transform, 112f, 200f).transform;
				string letters = "ABCDEFGHIJKLMNÑOPQRSTUVWXYZ";
				// The 27 letters, Ñ included, fill rows of 14: x = 60 × (i % 14), y = -70 × (i /
				// 14). Ñ, at i = 14, lands at (0, -70), and Z, at i = 26, at (720, -70).
				for (int i = 0; i < letters.Length; i++) {
					tk2dSprite key = Kit.Sprite("key_" + letters[i], keyboard, "tecla", 60f * (i % 14), -70f * (i / 14));
					// The child is named TextMesh, the name that CrucigramaScript.letterPressed
					// looks up to read the pressed letter.
					Kit.Text("TextMesh", key.transform).text = letters[i].ToString();
					Kit.Button(key.gameObject, viewer.gameObject, "letterPressed");
					viewer.teclado.Add(key.gameObject);
				}
			});

			Engine.RegisterScene("PintarSeleccion", () => {
				PintarSeleccionScript viewer = Viewer<PintarSeleccionScript>("PintarSeleccionController");
				viewer.sprBackground = Background(viewer.transform);
				viewer.objetivosCounter = ObjetivosCounter(viewer.transform);
			});
		}
	}
}
