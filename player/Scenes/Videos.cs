/*
 * Builds the Videos and VideoCuentos scenes, which share a single Build. Build creates the scene
 * controller and hands it an inactive video card from Item and an inactive player from Player. It
 * then adds the delete control, the info box, the language selector, the mascot and a separate
 * modal, most of them hidden at first. Each button sends its click method to the object that owns
 * the handler: the scene controller, the card, the player, the language switch or the modal.
 */
using UnityEngine;

namespace Player {

	/// <summary>Videos and VideoCuentos: one scene, the controller takes the story mode from the scene name.</summary>
	static class VideosScenes {

		[Scenes]
		static void Register() {
			Engine.RegisterScene("Videos", Build);
			Engine.RegisterScene("VideoCuentos", Build);
		}

		static void Build() {
			Kit.Common();
			VideosSceneController scene = Kit.Add<VideosSceneController>("VideosSceneController");
			GameObject go = scene.gameObject;
			Transform t = scene.transform;
			// The card is returned inactive and kept as videoItemToInstantiate, the object the
			// controller instantiates for each video.
			scene.videoItemToInstantiate = Item(t);
			scene.videoPlayer = Player().gameObject;
			scene.btnAtrasController = Kit.Back("Menu");
			// The delete control is a sprite at (400, -330) that sends clickBorrar to the scene
			// controller.
			scene.sprBorrar = Kit.Sprite("btnBorrar", t, "borrar", 400f, -330f);
			Kit.Button(scene.sprBorrar.gameObject, go, "clickBorrar");
			// Both labels sit under the delete sprite. Cancelar starts hidden, so only the Borrar
			// label shows at first.
			scene.lblBorrar = Kit.Text("lblBorrar", scene.sprBorrar.transform);
			scene.lblCancelar = Kit.Text("lblCancelar", scene.sprBorrar.transform);
			scene.lblCancelar.gameObject.SetActive(false);
			scene.btnInfo = Kit.Button("btnInfo", t, go, "clickInfo", 450f, 330f).gameObject;
			// The info box is a container whose full background layer sends
			// clickInfoBackgroundLayer. The container starts hidden and is reached through
			// btnInfo.
			scene.containerInfo = Kit.Obj("containerInfo", t);
			Kit.Button("infoBackgroundLayer", scene.containerInfo.transform, go, "clickInfoBackgroundLayer");
			scene.lblInfo = Kit.Text("lblInfo", scene.containerInfo.transform);
			scene.containerInfo.SetActive(false);
			scene.containerLanguageSelector = Kit.Obj("containerLanguageSelector", t, 300f, 330f);
			LanguageSwitch sw = Kit.Script<LanguageSwitch>("languageSwitch", scene.containerLanguageSelector.transform);
			// The switch's button sends clickChangeLanguage to the switch itself, not to the scene
			// controller.
			Kit.Button(sw.gameObject, sw.gameObject, "clickChangeLanguage");
			sw.lblIngles.text = "english";
			scene.containerLanguageSelector.SetActive(false);
			scene.sprMascota = Kit.Sprite("sprMascota", t, "videocontes_1a", -420f, 60f);
			scene.sprMascota.gameObject.SetActive(false);
			// Kit.Fill runs after every explicit assignment above.
			Kit.Fill(scene);
			// The modal is a separate root object. Its label is a child of the background button,
			// so hiding the background also hides the label.
			ModalController modal = Kit.Add<ModalController>("ModalController");
			modal.background = Kit.Button("background", modal.transform, modal.gameObject, "clickModal").gameObject;
			modal.lblModal = Kit.Text("lblModal", modal.background.transform);
			modal.background.SetActive(false);
		}

		/// <summary>The card: cover, title, download bar (tag DescargaVideo) with its progress, play, delete (tag BorraVideo).</summary>
		static GameObject Item(Transform parent) {
			VideoItemController item = Kit.Add<VideoItemController>("videoItem", parent);
			GameObject go = item.gameObject;
			Transform t = item.transform;
			item.sprBackground = Kit.Sprite("sprBackground", t, "");
			item.lblTitle = Kit.Text("lblTitle", t, 0f, -110f);
			item.btnPlay = Kit.Button("btnPlay", t, go, "clickPlayButton").gameObject;
			// The delete button and the download container both send clickButton to the card. Only
			// their tags, set right after each one, differ.
			item.btnBorrar = Kit.Button("btnBorrar", t, go, "clickButton").gameObject;
			item.btnBorrar.tag = Utils.kTagDeleteVideo;
			item.lblBorrar = Kit.Text("lblBorrar", item.btnBorrar.transform);
			Transform bar = Kit.Obj("topBar", t, 0f, 100f).transform;
			item.containerDescargar = Kit.Button("containerDescargar", bar, go, "clickButton").gameObject;
			item.containerDescargar.tag = Utils.kTagDownloadVideo;
			item.lblDescargar = Kit.Text("lblDescargar", item.containerDescargar.transform);
			// The progress container shares topBar with the download container and starts hidden.
			item.containerProgreso = Kit.Obj("containerProgreso", bar);
			item.lblProgreso = Kit.Text("lblProgreso", item.containerProgreso.transform);
			item.containerProgreso.SetActive(false);
			item.layerDeactivated = Kit.Obj("layerDeactivated", t);
			// The card template is inactive from the start.
			go.SetActive(false);
			return go;
		}

		/// <summary>The player: screen, title, play/pause/restart/close, spinner, and the sound's AudioSource.</summary>
		static VideoPlayer Player() {
			VideoPlayer player = Kit.Add<VideoPlayer>("VideoPlayer");
			GameObject go = player.gameObject;
			Transform t = player.transform;
			// playOnAwake is false, so the sound source does not play when it is created.
			go.AddComponent<AudioSource>().playOnAwake = false;
			player.screenVideo = Kit.Add<MeshRenderer>("screenVideo", t).gameObject;
			// Play and pause share (-100, -330), one on top of the other.
			player.btnPlay = Kit.Button("btnPlay", t, go, "clickBtnPlay", -100f, -330f).gameObject;
			player.btnPause = Kit.Button("btnPause", t, go, "clickBtnPause", -100f, -330f).gameObject;
			player.btnRestart = Kit.Button("btnRestart", t, go, "clickBtnRestart", 100f, -330f).gameObject;
			player.btnClose = Kit.Button("btnClose", t, go, "clickBtnClose", 450f, 330f).gameObject;
			Kit.Fill(player);
			// The player starts inactive, like the card.
			go.SetActive(false);
			return player;
		}
	}
}
