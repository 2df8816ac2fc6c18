/*
 * Tests the Videos and VideoCuentos scenes, some of them against VideoServer, an HttpListener on a
 * free loopback port that GAME_SERVER names while it lives. Asked reports which paths the app
 * requested. Setting Missing turns every .ogv into a 404 while the root still answers, and a Reset
 * on Gate holds a download halfway. Enter starts the app, can plant a file so a video counts as
 * downloaded, then sets age and user language before loading the scene. WaitFor polls because the
 * server answers on real threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Tests {

	/// <summary>The video server for a test, on 127.0.0.1 (GAME_SERVER points at it): "/" answers the
	/// connectivity check, each .ogv is a blank file sent in two halves (the second once Gate is open).</summary>
	sealed class VideoServer : IDisposable {
		/// <summary>
		/// Size is the declared content length; the first half, 1000 bytes, goes out before Gate is
		/// waited on, which is what makes the card's progress read 50%.
		/// </summary>
		public const int Size = 2000;
		readonly HttpListener listener = new HttpListener();
		public readonly List<string> Paths = new List<string>();
		/// <summary>
		/// The gate starts set, so without a Reset both halves go out at once.
		/// </summary>
		public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(true);
		public bool Missing;

		public VideoServer() {
			// Binding a TcpListener to port 0 lets the operating system pick a free port; the
			// listener is stopped again so HttpListener can bind that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			listener.Prefixes.Add(url + "/");
			listener.Start();
			Environment.SetEnvironmentVariable("GAME_SERVER", url);
			// The accept loop runs until Stop makes GetContextAsync throw, and it hands each
			// request to its own task so a gated download does not hold up the root check or other
			// requests.
			Task.Run(async () => {
				while (listener.IsListening) {
					HttpListenerContext c;
					try { c = await listener.GetContextAsync(); } catch (Exception) { return; }
					_ = Task.Run(() => Answer(c));
				}
			});
		}

		void Answer(HttpListenerContext c) {
			string path = c.Request.Url.AbsolutePath;
			// Every path is recorded before answering, including the root and 404s, under a lock
			// because answers run on pool threads.
			lock (Paths) Paths.Add(path);
			try {
				if (path.EndsWith(".ogv") && !Missing) {
					c.Response.ContentLength64 = Size;
					c.Response.OutputStream.Write(new byte[Size / 2]);
					c.Response.OutputStream.Flush();
					// Waits at most 10 s for the gate; after that the second half is sent anyway.
					Gate.Wait(10000);
					c.Response.OutputStream.Write(new byte[Size / 2]);
				}
				else if (path != "/") c.Response.StatusCode = 404;
				c.Response.Close();
			}
			catch (Exception e) when (e is HttpListenerException || e is IOException || e is ObjectDisposedException) { }
		}

		public bool Asked(string path) { lock (Paths) return Paths.Contains(path); }

		/// <summary>
		/// Opening the gate first lets any held answer finish before the listener stops, and
		/// GAME_SERVER is cleared so it no longer names this server.
		/// </summary>
		public void Dispose() {
			Gate.Set();
			Environment.SetEnvironmentVariable("GAME_SERVER", null);
			listener.Stop();
		}
	}

	public class VideosTests {

		const string Video2_1 = "MimosVideo2_1_ES.ogv";

		/// <summary>Starts and goes to the scene with the age and the user's language; a video already downloaded if named.</summary>
		static void Enter(string scene, int age, string userLanguage = "ES", string downloaded = null) {
			App.Start();
			// The file is written under persistentDataPath with the name the app looks for, before
			// the scene loads, so that video's card starts out as downloaded.
			if (downloaded != null) File.WriteAllBytes(Saved(downloaded), new byte[10]);
			App.Wait(1f);
			// Age and user language are set after the startup wait, so anything Loading set is
			// replaced before the scene reads it.
			GameState.Instance.ActiveUserAge = age;
			GameState.Instance.ActiveUserLanguaje = userLanguage;
			Engine.Load(scene);
			App.Wait(1f);
		}

		static GameObject Card(int n) { return App.Find("videoItem(Clone)#" + n); }
		static GameObject In(int card, string child) { return Card(card).transform.Find(child).gameObject; }
		static bool On(int card, string child) { return In(card, child).activeSelf; }
		/// <summary>Runs frames until the condition holds (a request to the local server takes real time), at most 10 s.</summary>
		static void WaitFor(Func<bool> condition) {
			// Polls in 0.1 s steps up to 100 times and returns quietly on timeout, so the
			// assertion after it is what reports a failure.
			for (int i = 0; i < 100 && !condition(); i++) App.Wait(0.1f);
		}

		static string Saved(string file) { return Path.Combine(Application.persistentDataPath, file); }

		[Fact]
		public void VideosShowsTheCardsOfTheAgeInTheAppLanguageAndTheInfoPanel() {
			Enter("Videos", 2, "EN"); // the user's English is for the stories only
			Assert.Equal("juegos de regazo", App.Text("VideosSceneController/lblTitle"));
			Assert.Equal(6, App.Count("videoItem(Clone)"));
			Assert.Equal("Las hormiguitas", App.Text("videoItem(Clone)/lblTitle"));
			Assert.Equal("2_1_ES", App.Sprite("videoItem(Clone)/sprBackground"));
			Assert.Equal("Palmas, palmitas", In(6, "lblTitle").GetComponent<tk2dTextMesh>().text);
			Assert.Equal(new Vector3(-300f, -154f, 0f), Card(4).transform.localPosition);
			Assert.True(On(1, "topBar/containerDescargar") && On(1, "btnPlay") && !On(1, "btnBorrar"));
			Assert.False(GameObject.Find("containerLanguageSelector"));
			App.Tap("btnInfo");
			App.Wait(0.5f);
			Assert.StartsWith("Vídeos interpretados", App.Text("containerInfo/lblInfo"));
			App.Tap("infoBackgroundLayer");
			App.Wait(0.2f);
			Assert.False(GameObject.Find("containerInfo"));
		}

		[Fact]
		public void DownloadShowsProgressWritesTheFileAndTheCardTurnsDownloaded() {
			using (var server = new VideoServer()) {
				Enter("Videos", 2);
				// The gate is reset only after Enter, so the download request stalls once its
				// first half has been sent.
				server.Gate.Reset();
				App.Tap("videoItem(Clone)/topBar/containerDescargar");
				// Waits on the label text instead of a fixed time, since reaching the halfway
				// point depends on real network timing.
				WaitFor(() => In(1, "topBar/containerProgreso/lblProgreso").GetComponent<tk2dTextMesh>().text == "50%");
				Assert.True(server.Asked("/uploads/resources/s226/1160715/video.ogv"));
				Assert.Equal("50%", App.Text("videoItem(Clone)/topBar/containerProgreso/lblProgreso"));
				Assert.False(On(1, "btnPlay"));
				Assert.False(File.Exists(Saved(Video2_1)));
				server.Gate.Set();
				WaitFor(() => File.Exists(Saved(Video2_1)));
				App.Wait(0.1f);
				Assert.Equal(VideoServer.Size, new FileInfo(Saved(Video2_1)).Length);
				Assert.True(server.Asked("/s/1160715/app_windows")); // the viewing reported
				Assert.False(On(1, "topBar/containerProgreso") || On(1, "topBar/containerDescargar"));
				Assert.True(On(1, "btnPlay"));
				Assert.True(On(2, "topBar/containerDescargar"));
			}
		}

		[Fact]
		public void ADownloadedVideoPlaysWithItsSoundPausesRestartsAndClosesAndOneStillLoadingCloses() {
			Enter("Videos", 2, "ES", Video2_1);
			App.Tap("videoItem(Clone)/btnPlay");
			App.Wait(1f);
			AudioSource sound = App.Find("VideoPlayer").GetComponent<AudioSource>();
			MovieTexture movie = (MovieTexture)App.Find("VideoPlayer/screenVideo").GetComponent<Renderer>().material.mainTexture;
			Assert.Equal("Las hormiguitas", App.Text("VideoPlayer/lblVideoTitle"));
			Assert.Equal("audio_video2_1_ES", sound.clip.name);
			Assert.True(sound.isPlaying && movie.isPlaying);
			Assert.False(GameObject.Find("screenBackGround"));
			App.Tap("VideoPlayer/btnPause");
			App.Wait(0.5f);
			Assert.False(sound.isPlaying || movie.isPlaying);
			float at = sound.time;
			App.Tap("VideoPlayer/btnPlay");
			App.Wait(0.5f);
			Assert.True(movie.isPlaying && sound.time > at);
			App.Tap("VideoPlayer/btnRestart");
			App.Wait(0.2f);
			Assert.False(sound.isPlaying || movie.isPlaying);
			Assert.Equal(0f, sound.time);
			Assert.True(GameObject.Find("screenBackGround") && GameObject.Find("VideoPlayer/btnPlay"));
			App.Tap("VideoPlayer/btnClose");
			App.Wait(0.5f);
			Assert.False(GameObject.Find("VideoPlayer"));
			Assert.False(sound.isPlaying || movie.isPlaying);
			// A server starts only now, so the first video played from its ten-byte local file
			// with no server running.
			using (var server = new VideoServer()) {
				server.Gate.Reset();
				App.Tap("videoItem(Clone)/btnPlay#2"); // streamed: its film still loading
				WaitFor(() => server.Asked("/uploads/resources/s226/1160716/video.ogv"));
				Assert.False(GameObject.Find("VideoPlayer/btnPlay")); // nothing to play yet
				App.Tap("VideoPlayer/btnClose");
				App.Wait(0.5f);
				Assert.False(GameObject.Find("VideoPlayer"));
			}
		}

		[Fact]
		public void DeleteModeDeletesOnlyDownloadedVideos() {
			Enter("Videos", 2, "ES", Video2_1);
			App.Tap("VideosSceneController/btnBorrar");
			App.Wait(0.3f);
			Assert.Equal("borrar_activo", App.Sprite("VideosSceneController/btnBorrar"));
			Assert.Equal("Terminar", App.Text("btnBorrar/lblCancelar"));
			Assert.True(On(1, "btnBorrar") && !On(1, "btnPlay") && !On(1, "layerDeactivated"));
			Assert.True(!On(2, "btnBorrar") && On(2, "layerDeactivated"));
			Player.Host.Tap(In(2, "topBar/containerDescargar")); // not downloaded: off in this mode
			App.Wait(0.5f);
			Assert.False(GameObject.Find("ModalController/background")); // no download tried
			App.Tap("videoItem(Clone)/btnBorrar");
			App.Wait(0.5f);
			Assert.False(File.Exists(Saved(Video2_1)));
			Assert.True(!On(1, "btnBorrar") && On(1, "topBar/containerDescargar"));
			// Leaving delete mode brings back the first card's play button and clears the dimming
			// on both cards checked.
			App.Tap("VideosSceneController/btnBorrar");
			App.Wait(0.3f);
			Assert.Equal("Borrar vídeos", App.Text("btnBorrar/lblBorrar"));
			Assert.True(On(1, "btnPlay") && !On(1, "layerDeactivated") && !On(2, "layerDeactivated"));
		}

		[Fact]
		public void WithoutTheServerDownloadAndStreamingSayThereIsNoConnection() {
			// No VideoServer runs here, so both the download and the streamed play end in the
			// no-connection modal.
			Enter("Videos", 1);
			App.Tap("videoItem(Clone)/topBar/containerDescargar");
			App.Wait(0.5f);
			Assert.Equal("Sin conexión a Internet.", App.Text("ModalController/background/lblModal"));
			Assert.False(File.Exists(Saved("MimosVideo1_1_ES.ogv")));
			App.Tap("ModalController/background");
			App.Wait(0.3f);
			Assert.False(GameObject.Find("ModalController/background"));
			App.Tap("videoItem(Clone)/btnPlay");
			App.Wait(0.5f);
			Assert.True(GameObject.Find("ModalController/background"));
			Assert.False(GameObject.Find("VideoPlayer"));
		}

		[Fact]
		public void AFailedDownloadSaysTheConnectionWasLostAndWritesNothingAndAFailedStreamPlaysNothing() {
			// With Missing set the root check passes but the file request gets a 404, which the
			// app reports as a lost connection instead of no connection.
			using (var server = new VideoServer { Missing = true }) {
				Enter("Videos", 2);
				App.Tap("videoItem(Clone)/topBar/containerDescargar");
				WaitFor(() => GameObject.Find("ModalController/background"));
				Assert.Equal("Se ha perdido la conexión.", App.Text("ModalController/background/lblModal"));
				Assert.False(File.Exists(Saved(Video2_1)));
				// After the failure the card is back in its not-downloaded state: download
				// offered, no progress shown, and play still available for streaming.
				Assert.True(On(1, "btnPlay") && On(1, "topBar/containerDescargar") && !On(1, "topBar/containerProgreso"));
				App.Tap("ModalController/background");
				App.Wait(0.3f);
				App.Tap("videoItem(Clone)/btnPlay"); // streaming fails as well: the spinner stops, nothing plays
				WaitFor(() => GameObject.Find("VideoPlayer") && !GameObject.Find("VideoPlayer/spinner"));
				Assert.True(GameObject.Find("VideoPlayer/screenBackGround") && !GameObject.Find("VideoPlayer/btnPause"));
			}
		}

		[Fact]
		public void StoriesSwitchToEnglishAndBackAndAnEnglishCardGetsItsOwnVideo() {
			using (var server = new VideoServer()) {
				// The user language stays at Enter's default of ES, so the stories open in Spanish
				// until the switch.
				Enter("VideoCuentos", 1);
				Assert.Equal("videocuentos", App.Text("VideosSceneController/lblTitle"));
				Assert.True(GameObject.Find("sprMascota"));
				Assert.Equal(3, App.Count("videoItem(Clone)"));
				Assert.Equal("El caracol", App.Text("videoItem(Clone)/lblTitle"));
				Assert.Equal(new Vector3(-300f, 94f, 0f), Card(1).transform.localPosition);
				App.Tap("languageSwitch");
				App.Wait(1f);
				Assert.Equal("EN", PlayerPrefs.GetString("LanguageSelected"));
				Assert.Equal(3, App.Count("videoItem(Clone)"));
				Assert.Equal("The snail tale", App.Text("videoItem(Clone)/lblTitle"));
				// The English card's background sprite name carries no language suffix.
				Assert.Equal("1_1", App.Sprite("videoItem(Clone)/sprBackground"));
				App.Tap("videoItem(Clone)/topBar/containerDescargar");
				WaitFor(() => File.Exists(Saved("CuentosVideo1_1_EN.ogv")));
				App.Wait(0.1f);
				Assert.True(server.Asked("/uploads/resources/s227/1168855/video.ogv")); // the snail tale's
				Assert.True(File.Exists(Saved("CuentosVideo1_1_EN.ogv")));
				App.Tap("videoItem(Clone)/btnPlay");
				App.Wait(1f);
				Assert.Equal("CuentosVideo1_1_EN", App.Find("VideoPlayer").GetComponent<AudioSource>().clip.name); // the film's own sound
				App.Tap("VideoPlayer/btnClose");
				App.Wait(0.5f);
				App.Tap("languageSwitch");
				App.Wait(1f);
				// Switching back sets the user language to ES, and the Spanish card offers the
				// download again because only the English file was saved.
				Assert.Equal("ES", GameState.Instance.ActiveUserLanguaje);
				Assert.Equal("El caracol", App.Text("videoItem(Clone)/lblTitle"));
				Assert.True(On(1, "topBar/containerDescargar"));
			}
		}
	}
}
