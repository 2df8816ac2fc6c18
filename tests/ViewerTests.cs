/*
 * Drives each worksheet viewer through taps on its TouchableScript objects and checks the outcome.
 * The checks read the current page's Fails and SuccessCounter, sprite names, positions and
 * colours. Open feeds CardsMenu a notebook folder as streaming assets, taps a card and hands back
 * the viewer component once the scene has loaded. Most tests then close the info box before
 * playing, and a finished card ends on the success splash, whose image tap leads back to
 * CardsMenu. A card varied for one test comes from Edited, so no extra notebook folder is needed.
 */
using System;
using System.IO;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Tests {

	/// <summary>The worksheet activities, each opened from CardsMenu by tapping its card.</summary>
	public class ViewerTests {

		/// <summary>A notebook under tests/Notebooks whose card C00001F02 is of that type; null is the shipped one, a full path itself.</summary>
		internal static string Notebook(string name) {
			if (name == null || Path.IsPathRooted(name)) return name;
			// Walks up from the test binary's directory one parent at a time, so the tests folder
			// is found however deep the build output sits; reaching the root without a match
			// throws.
			for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent) {
				string path = Path.Combine(dir.FullName, "tests", "Notebooks", name);
				if (Directory.Exists(path)) return path;
			}
			throw new DirectoryNotFoundException(name);
		}

		/// <summary>A copy of a test notebook whose card plist has one text replaced.</summary>
		static string Edited(string notebook, string from, string to) {
			string source = Notebook(notebook);
			string copy = Path.Combine(Path.GetTempPath(), "notebook-" + Guid.NewGuid().ToString("N"));
			foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories)) {
				string target = Path.Combine(copy, Path.GetRelativePath(source, file));
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target);
			}
			// Takes the first C00001F02.plist found. Replace changes every occurrence of the text,
			// and a text absent from the plist leaves the copy unchanged without any error.
			string plist = Directory.GetFiles(copy, "C00001F02.plist", SearchOption.AllDirectories)[0];
			File.WriteAllText(plist, File.ReadAllText(plist).Replace(from, to));
			return copy;
		}

		internal static T Open<T>(string notebook, int card = 1) where T : ViewerController {
			App.StartAt("CardsMenu", 2, streamingAssets: Notebook(notebook));
			App.Tap("cardItem(Clone)#" + card);
			App.Wait(3f);
			return UnityEngine.Object.FindObjectOfType<T>();
		}

		internal static void CloseInfoBox(float wait) {
			App.Tap("Box");
			App.Wait(wait);
		}

		static TouchableScript[] Touchables() { return UnityEngine.Object.FindObjectsOfType<TouchableScript>(); }

		/// <summary>
		/// Touchables are matched by image file name, so Touchable("sol") finds the one whose
		/// ImageName is sol.png; First throws when none matches.
		/// </summary>
		static GameObject Touchable(string image) { return Touchables().First(t => t.Touchable.ImageName == image + ".png").gameObject; }

		static string Face(GameObject go) { return go.GetComponent<tk2dSprite>().CurrentSpriteName; }

		static void Tap(GameObject go) { Host.Tap(go); }

		internal static void AssertSplashThenCardsMenu() {
			Assert.True(App.Find("ExitoSplashPrefab(Clone)"));
			App.Tap("imageExito");
			App.Wait(2f);
			Assert.Equal("CardsMenu", App.Scene);
		}

		[Fact]
		public void SeleccionTapsTheObjectiveOnEachPageThenSplash() {
			SeleccionObjetivosScript viewer = Open<SeleccionObjetivosScript>("Seleccion");
			Assert.Equal("SeleccionObjetivos", App.Scene);
			Assert.Equal("BUSCA EL SOL", App.Text("InfoBox/Box/txtTitle"));
			Assert.Equal("Toca lo que se pide.", App.Text("InfoBox/Box/txtDescription"));
			Assert.Equal("narracion", App.Find("InfoBox/audioInstruccionesFicha").GetComponent<AudioSource>().clip.name);
			Assert.False(GameObject.Find("ObjectivePrefab(Clone)"));
			CloseInfoBox(1f);
			GameObject objective = App.Find("ObjectivePrefab(Clone)");
			Assert.Equal("sol", Face(objective));
			Assert.Equal("sol", objective.GetComponent<ObjectiveScript>().txtLabel.text);
			AudioSource narration = objective.GetComponent<ObjectiveScript>().audioSourceNarration;
			Assert.True(narration.isPlaying);
			Assert.Equal("sol", narration.clip.name);

			// A wrong target shakes, which shows as an iTween component on it, plays the fail
			// sound and adds one fail.
			Tap(Touchable("luna"));
			Assert.NotNull(Touchable("luna").GetComponent<iTween>());
			Assert.True(viewer.audioSourceFail.isPlaying);
			Assert.Equal(1, viewer.getCurrentPage().Fails);

			GameObject sol = Touchable("sol");
			Tap(sol);
			Assert.True(App.Find("CheckPrefab(Clone)"));
			Assert.Equal(1, viewer.getCurrentPage().SuccessCounter);
			// A right tap disables the target's collider at once, so the same target cannot be
			// counted twice.
			Assert.False(sol.GetComponent<BoxCollider>().enabled);
			App.Wait(2.5f);
			Assert.Equal(0, App.Count("CheckPrefab(Clone)"));
			Assert.Equal(2, viewer.getCurrentPage().NumPage);
			Assert.False(sol.activeInHierarchy);
			// After one of two pages the bar is at half width: 105.5 here, against 211 when full
			// in the next-button test.
			Assert.Equal(105.5f, viewer.sprProgressBar.dimensions.x, 1);
			Assert.Equal(1f, App.Find("pagesIndicator/indicator2").GetComponent<tk2dSprite>().color.a);
			Assert.Equal("estrella", Face(App.Find("ObjectivePrefab(Clone)")));

			Tap(Touchable("estrella"));
			App.Wait(2f);
			Assert.Equal(3, App.Find("ExitoSplashPrefab(Clone)").GetComponent<ExitoScript>().starts);
			AssertSplashThenCardsMenu();
		}

		[Fact]
		public void SeleccionPageWithTwoObjectivesAfterASingleOneAsksBoth() {
			string luna = "<dict><key>imageName</key><string>luna.png</string><key>initialX</key><integer>900</integer><key>initialY</key><integer>650</integer><key>initialZ</key><integer>1</integer><key>touchableIds</key><array><string>luna</string></array></dict>";
			// The edit appends a luna entry after estrella's on the last page, so that page asks
			// for two objectives; which one shows first is read from the objective sprite instead
			// of being assumed.
			SeleccionObjetivosScript viewer = Open<SeleccionObjetivosScript>(Edited("Seleccion", "<string>estrella</string></dict></dict></array>", "<string>estrella</string></dict></dict>" + luna + "</array>"));
			CloseInfoBox(1f);
			Tap(Touchable("sol"));
			App.Wait(4f);
			Assert.Equal(2, viewer.getCurrentPage().NumPage);
			Tap(Touchable(Face(App.Find("ObjectivePrefab(Clone)"))));
			App.Wait(2f);
			Assert.False(GameObject.Find("ExitoSplashPrefab(Clone)"));
			Tap(Touchable(Face(App.Find("ObjectivePrefab(Clone)"))));
			Assert.Equal(2, viewer.getCurrentPage().SuccessCounter);
			App.Wait(2f);
			AssertSplashThenCardsMenu();
		}

		[Fact]
		public void SeleccionNextButtonOnTheLastPageWaitsWithTheBarFull() {
			// The edit adds a Forward button to the page tagged 2, so finishing that last page
			// fills the bar but waits for the button instead of showing the splash.
			SeleccionObjetivosScript viewer = Open<SeleccionObjetivosScript>(Edited("Seleccion", "<string>2</string><key>ContainerElements</key>",
				"<string>2</string><key>ButtonElements</key><array><dict><key>imageName</key><string>sol.png</string><key>actionsButton</key><array><string>Forward</string></array></dict></array><key>ContainerElements</key>"));
			CloseInfoBox(1f);
			Tap(Touchable("sol"));
			App.Wait(2.5f);
			Tap(Touchable("estrella"));
			App.Wait(2f);
			Assert.Equal(211f, viewer.sprProgressBar.dimensions.x, 1);
			Assert.Equal(0, App.Count("ExitoSplashPrefab(Clone)"));
			App.Tap("ButtonPrefab(Clone)");
			App.Wait(2f);
			AssertSplashThenCardsMenu();
		}

		[Fact]
		public void SeleccionBackButtonLeavesForCardsMenu() {
			Open<SeleccionObjetivosScript>("Seleccion");
			CloseInfoBox(1f);
			App.Tap("btnAtras");
			App.Wait(2f);
			Assert.Equal("CardsMenu", App.Scene);
		}

		[Fact]
		public void TranslationMovesTheWordsInOrderIntoTheAnswerRow() {
			SeleccionOrdenadoScript viewer = Open<SeleccionOrdenadoScript>("Translation");
			Assert.Equal("SeleccionOrdenadoTexto", App.Scene);
			CloseInfoBox(1f);
			// Words are found by their label text, since the translation touchables show text
			// instead of images.
			GameObject Word(string text) => Touchables().First(t => t.txtLabel.text == text).gameObject;

			Tap(Word("gato"));
			Assert.NotNull(Word("gato").GetComponent<iTween>());
			Assert.Equal(1, viewer.getCurrentPage().Fails);
			// The first wrong word added a fail, but this second wrong tap in a row leaves the
			// count at 1 while still playing the fail sound.
			Tap(Word("perro"));
			Assert.True(viewer.audioSourceFail.isPlaying);
			Assert.Equal(1, viewer.getCurrentPage().Fails);

			float x = 0f;
			// Each correct word, taken in order, moves into the answer row at y = 500 to the right
			// of the one before and loses its collider; the unused perro stays in its row at y =
			// 250.
			foreach (string text in new[] { "el", "gato", "come" }) {
				Tap(Word(text));
				App.Wait(1f);
				Vector3 at = Word(text).transform.position;
				Assert.Equal(500f, at.y, 1);
				Assert.True(at.x > x);
				x = at.x;
				Assert.False(Word(text).GetComponent<BoxCollider>().enabled);
			}
			Assert.Equal(250f, Word("perro").transform.position.y, 1);
			App.Wait(2f);
			AssertSplashThenCardsMenu();
		}

		[Fact]
		public void TranslationWrapsEachRowBelowTheLast() {
			// Replacing the 800 in the plist with 150 makes the words wrap into four rows at
			// distinct heights.
			Open<SeleccionOrdenadoScript>(Edited("Translation", "<integer>800</integer>", "<integer>150</integer>"));
			Assert.Equal(4, Touchables().Select(t => t.transform.position.y).Distinct().Count());
		}

		[Fact]
		public void TranslationWithPicturesKeepsThemWhereTheCardPutsThem() {
			// Inserting areImages true before rowSize turns the words into pictures, and these all
			// keep one x position instead of wrapping into rows.
			Open<SeleccionOrdenadoScript>(Edited("Translation", "<key>rowSize</key>", "<key>areImages</key><true/><key>rowSize</key>"));
			Assert.True(GameState.Instance.CurrenCard.SonImagenes);
			Assert.All(Touchables(), t => Assert.Equal(Touchables()[0].transform.position.x, t.transform.position.x, 1));
		}

		[Fact]
		public void MemoryPreviewsThenKeepsPairsAndTurnsMismatchesBack() {
			MemoryScript viewer = Open<MemoryScript>("Memory");
			Assert.Equal("Memory", App.Scene);
			GameObject[] cards = Touchables().Select(t => t.gameObject).ToArray();
			Assert.Equal(6, cards.Length);
			Assert.All(cards, c => Assert.Equal("reverso", Face(c)));
			// Closing the info box starts a preview in which every card shows its face; about 3 s
			// later all turn back to the reverso sprite.
			CloseInfoBox(1.8f);
			Assert.All(cards, c => Assert.NotEqual("reverso", Face(c)));
			App.Wait(3f);
			Assert.All(cards, c => Assert.Equal("reverso", Face(c)));

			// Grouping by image name yields the three pairs. Tapping the first card of two
			// different pairs is a mismatch, which turns both back within 1.5 s and counts one
			// fail.
			var pairs = cards.GroupBy(c => c.GetComponent<TouchableScript>().Touchable.ImageName).Select(g => g.ToArray()).ToArray();
			Tap(pairs[0][0]);
			Tap(pairs[1][0]);
			Assert.NotEqual("reverso", Face(pairs[1][0]));
			App.Wait(1.5f);
			Assert.Equal("reverso", Face(pairs[0][0]));
			Assert.Equal("reverso", Face(pairs[1][0]));
			Assert.Equal(1, viewer.getCurrentPage().Fails);

			foreach (GameObject[] pair in pairs) {
				Tap(pair[0]);
				Tap(pair[1]);
				App.Wait(1f);
				Assert.All(pair, c => Assert.NotEqual("reverso", Face(c)));
				Assert.All(pair, c => Assert.False(c.GetComponent<BoxCollider>().enabled));
			}
			Assert.Equal(3, viewer.getCurrentPage().SuccessCounter);
			Assert.True(viewer.counterPrefab.GetComponent<CounterScript>().getCounter() >= 15f);
			App.Wait(2f);
			AssertSplashThenCardsMenu();
		}

		static string Letters() {
			// Reads the revealed letters left to right by ordering the cells on x; unrevealed
			// cells give empty text, so a fresh word reads as an empty string.
			return string.Concat(UnityEngine.Object.FindObjectsOfType<CeldaScript>().OrderBy(c => c.transform.position.x).Select(c => c.transform.Find("txtLetter").GetComponent<tk2dTextMesh>().text));
		}

		static bool Shown(string part) { return App.Find(part).transform.localScale.x > 0f; }

		[Fact]
		public void AhorcadoRevealsRightLettersAndHangsWrongOnes() {
			// A null notebook opens the shipped one, whose second card is the hangman, here with
			// sol as its word.
			Open<AhorcadoScript>(null, 2);
			Assert.Equal("Ahorcado", App.Scene);
			UnityEngine.Object.Destroy(App.Find("ahorcado8")); // parts 1 to kMaxFails only, as the script documents
			CloseInfoBox(2f);
			Assert.Equal("sol", Face(App.Find("ObjectivePrefab(Clone)")));
			Assert.Equal(3, App.Count("CeldaAhorcadoPrefab(Clone)"));
			Assert.Equal("", Letters());

			App.Tap("key_O");
			Assert.Equal("O", Letters());
			Assert.False(App.Find("key_O").GetComponent<tk2dUIItem>().enabled);
			App.Tap("key_X");
			Assert.True(Shown("ahorcado1"));
			Assert.False(Shown("ahorcado2"));
			App.Tap("key_S");
			App.Tap("key_L");
			Assert.Equal("SOL", Letters());
			App.Wait(2f);
			Assert.Equal(3, App.Find("ExitoSplashPrefab(Clone)").GetComponent<ExitoScript>().starts);
			AssertSplashThenCardsMenu();
		}

		[Fact]
		public void AhorcadoOpenedAgainPlaysItsOtherWord() {
			Open<AhorcadoScript>(null, 2);
			CloseInfoBox(2f);
			string first = Face(App.Find("ObjectivePrefab(Clone)"));
			App.Tap("btnAtras");
			App.Wait(2f);
			App.Tap("cardItem(Clone)#2");
			App.Wait(3f);
			CloseInfoBox(2f);
			Assert.NotEqual(first, Face(App.Find("ObjectivePrefab(Clone)")));
		}

		[Fact]
		public void AhorcadoDealsTheLastWordsOfThePageToo() {
			Open<AhorcadoScript>("Ahorcado");
			var words = new System.Collections.Generic.HashSet<string>();
			// Plays the card up to five times, solving each word by tapping its distinct letters,
			// and stops once estrella has come up; the word is read both before and after solving.
			for (int i = 0; i < 5 && !words.Contains("estrella"); i++) {
				CloseInfoBox(2f);
				words.Add(Face(App.Find("ObjectivePrefab(Clone)")));
				foreach (char key in Face(App.Find("ObjectivePrefab(Clone)")).ToUpper().Distinct()) App.Tap("key_" + key);
				App.Wait(2f);
				words.Add(Face(App.Find("ObjectivePrefab(Clone)")));
				App.Tap("btnAtras");
				App.Wait(2f);
				App.Tap("cardItem(Clone)#1");
				App.Wait(3f);
			}
			Assert.Contains("estrella", words);
		}

		[Fact]
		public void AhorcadoEndsAfterSevenMisses() {
			Open<AhorcadoScript>(null, 2);
			CloseInfoBox(2f);
			// Seven wrong letters show parts 1 to 7 while part 8 stays hidden, and the card ends
			// with zero stars.
			foreach (char key in "ABCDEFG") App.Tap("key_" + key);
			Assert.True(Shown("ahorcado7"));
			Assert.False(Shown("ahorcado8"));
			App.Wait(2f);
			Assert.Equal(0, App.Find("ExitoSplashPrefab(Clone)").GetComponent<ExitoScript>().starts);
		}

		[Fact]
		public void SelectPaintPaintsTheRightZonesWithTheChosenColour() {
			PintarSeleccionScript viewer = Open<PintarSeleccionScript>("SelectPaint");
			Assert.Equal("PintarSeleccion", App.Scene);
			CloseInfoBox(2f);
			Assert.Equal("dibujo", Face(App.Find("ObjectivePrefab(Clone)")));

			// With no colour chosen, tapping a zone counts as a fail and leaves the zone white.
			Tap(Touchable("zona1"));
			Assert.Equal(1, viewer.getCurrentPage().Fails);
			Assert.Equal(Color.white, Touchable("zona1").GetComponent<tk2dSprite>().color);

			// The colour is picked by tapping the ButtonScript whose image is rojo.png; zona3 is a
			// wrong zone for red, so tapping it counts a second fail.
			Tap(UnityEngine.Object.FindObjectsOfType<ButtonScript>().First(b => b.Button != null && b.Button.ImageName == "rojo.png").gameObject);
			Assert.Equal(Color.red, viewer.ColorSelected);
			Tap(Touchable("zona3"));
			Assert.Equal(2, viewer.getCurrentPage().Fails);
			Assert.Equal(Color.white, Touchable("zona3").GetComponent<tk2dSprite>().color);

			// Tapping zona1 twice after picking red paints it red but counts only one success for
			// the zone.
			Tap(Touchable("zona1"));
			Tap(Touchable("zona1"));
			Assert.Equal(Color.red, Touchable("zona1").GetComponent<tk2dSprite>().color);
			Assert.Equal(1, viewer.getCurrentPage().SuccessCounter);
			Tap(Touchable("zona2"));
			Assert.Equal(2, viewer.getCurrentPage().SuccessCounter);
			App.Wait(2f);
			AssertSplashThenCardsMenu();
		}
	}
}
