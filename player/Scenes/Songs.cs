/*
 * Registers the song scenes. Each gets the shared camera and fade, a hidden song item template
 * built by SongItem, and a player built by AudioPlayer. Oraciones adds a language switch, two
 * mascots and a hidden floating lyrics panel; Habitos fills its habit item; Karaoke adds three
 * lyric lines. AudioPlayer wires play, pause, stop, CD and progress-bar controls back to one
 * KaraokePlayerController.
 */
using TMPro;
using UnityEngine;

namespace Player {

	/// <summary>Oraciones (songs), Habitos (habits) and Karaoke.</summary>
	static class SongsScenes {

		[Scenes]
		static void Register() {
			Engine.RegisterScene("Oraciones", () => {
				Kit.Common();
				// The switch starts first (Unity's script execution order), so the controller reads the stored choice.
				LanguageSwitch sw = Kit.Script<LanguageSwitch>("languageSwitch");
				OracionesSceneController c = Kit.Add<OracionesSceneController>("OracionesSceneController");
				// The switch is made at the root and then moved under the controller; passing
				// false keeps its local position.
				sw.transform.SetParent(c.transform, false);
				Kit.Button(sw.gameObject, sw.gameObject, "clickChangeLanguage");
				sw.lblIngles.text = "english";
				c.languageSwitch = sw.gameObject;
				c.songItemToInstantiate = SongItem(c);
				c.btnAtrasController = Kit.Back("Menu");
				c.mascota1 = Kit.Sprite("mascota1", c.transform, "raton", -227f, 209f).gameObject;
				c.mascota2 = Kit.Sprite("mascota2", c.transform, "buho", -361f, 196f).gameObject;
				c.mascota2.SetActive(false);
				c.containerFlotante = Kit.Obj("containerFlotante", c.transform, 0f, 0f, -2f);
				Transform panel = c.containerFlotante.transform;
				c.containerTopFlotante = Kit.Obj("containerTopFlotante", panel);
				c.containerLyrics = Kit.Obj("containerLyrics", panel);
				c.containerAudioplayer = Kit.Obj("containerAudioplayer", panel);
				c.closeFlotanteObject = Kit.Button("btnCloseFlotante", c.containerTopFlotante.transform, c.gameObject, "clickCloseFlotante", 370f).gameObject;
				c.lblSongTitle = Kit.Text("lblSongTitle", c.containerTopFlotante.transform);
				c.lblSongTitlePro = Kit.Add<TextMeshPro>("lblSongTitlePro", c.containerTopFlotante.transform);
				c.lblLyrics = Kit.Text("lblLyrics", c.containerLyrics.transform);
				c.lblLyricsPro = Kit.Add<TextMeshPro>("lblLyricsPro", c.containerLyrics.transform);
				c.secondColumn = Kit.Add<TextMeshPro>("secondColumn", c.containerLyrics.transform).gameObject;
				c.sprSong = Kit.Add<SpriteRenderer>("sprSong", c.containerLyrics.transform);
				c.sprBackgroundLyrics = Kit.Add<tk2dSlicedSprite>("sprBackgroundLyrics", panel);
				c.audioPlayer = AudioPlayer(c.containerAudioplayer.transform);
				Kit.Fill(c);
				// The panel is hidden only after Fill, and Fill puts the children it creates under
				// the controller, not inside the panel.
				c.containerFlotante.SetActive(false);
			});

			Engine.RegisterScene("Habitos", () => {
				Kit.Common();
				HabitosSceneController c = Kit.Add<HabitosSceneController>("HabitosSceneController");
				c.songItemToInstantiate = SongItem(c);
				c.btnAtrasController = Kit.Back("Menu");
				c.audioPlayer = AudioPlayer(c.transform);
				Kit.Fill(c);
				// Fill(c) must have created habitoItemController before its own fields can be
				// filled.
				Kit.Fill(c.habitoItemController);
			});

			Engine.RegisterScene("Karaoke", () => {
				Kit.Common();
				KaraokeSceneController c = Kit.Add<KaraokeSceneController>("KaraokeSceneController");
				c.songItemToInstantiate = SongItem(c);
				// Karaoke keeps no reference to its back button.
				Kit.Back("Menu");
				c.audioPlayer = AudioPlayer(c.transform);
				c.lblLyricLine1 = Kit.Text("lblLyricLine1", c.transform, 0f, 200f);
				c.lblLyricLine2 = Kit.Text("lblLyricLine2", c.transform, 0f, 135f);
				c.lblLyricLine3 = Kit.Text("lblLyricLine3", c.transform, 0f, 70f);
				Kit.Fill(c);
			});
		}

		/// <summary>The inactive song item the list is instantiated from: background, title, tap sending "click".</summary>
		static GameObject SongItem(SceneController scene) {
			SongItemController item = Kit.Add<SongItemController>("songItem", scene.transform);
			// The template refers to its scene controller, and it is hidden only after Fill and
			// Button have built it.
			item.sceneController = scene;
			Kit.Fill(item);
			Kit.Button(item.gameObject, item.gameObject, "click");
			item.gameObject.SetActive(false);
			return item.gameObject;
		}

		/// <summary>The song player: its clip source, play/pause/stop/CD buttons, progress bar (down/up), loading and CD labels.</summary>
		static KaraokePlayerController AudioPlayer(Transform parent) {
			KaraokePlayerController p = Kit.Add<KaraokePlayerController>("audioPlayer", parent);
			// Turning off playOnAwake stops the source from playing by itself when the scene
			// starts.
			p.gameObject.AddComponent<AudioSource>().playOnAwake = false;
			p.btnPlay = Kit.Button("btnPlay", p.transform, p.gameObject, "clickPlay", -60f).gameObject;
			// Play and pause share x -60, and pause starts hidden, so only play shows at first.
			p.btnPause = Kit.Button("btnPause", p.transform, p.gameObject, "clickPause", -60f).gameObject;
			p.btnPause.SetActive(false);
			p.btnStop = Kit.Button("btnStop", p.transform, p.gameObject, "clickStop", 60f).gameObject;
			p.CDImage = Kit.Button("btnCD", p.transform, p.gameObject, "clickCD", 300f).gameObject;
			p.songProgressBar = Kit.Add<tk2dUIScrollbar>("songProgressBar", p.transform, -300f, -50f);
			p.songProgressBar.scrollBarLength = 600f;
			// The bar's item gets no click method, only down and up. Kit.Button also adds a
			// tk2dSprite when the bar has neither a sprite nor a text mesh.
			p.songProgressBar.barUIItem = Kit.Button(p.songProgressBar.gameObject, p.gameObject, "", "downSongProgressBar", "upSongProgressBar");
			Kit.Fill(p);
			return p;
		}
	}
}
