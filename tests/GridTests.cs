/*
 * Plays the tap and grid activities opened through ViewerTests, closing each info box first:
 * Difference, Libre, Crucigrama and Wordsearch. Touchable finds tap targets by id, ordered left to
 * right, and Shown reads whether a part's renderer is on. Find locates a word's end cells in the
 * word-search grid, so Drag can sweep from one to the other. Most tests check counters and sounds
 * after each action and end with the splash's star count before returning to CardsMenu.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Tests {

	/// <summary>The tap and grid worksheet activities: differences, crossword, word search and the free card, each opened from CardsMenu.</summary>
	public class GridTests {

		static T Open<T>(string notebook) where T : ViewerController {
			T viewer = ViewerTests.Open<T>(notebook);
			App.Tap("Box");
			App.Wait(1f);
			return viewer;
		}

		static TouchableScript Touchable(string id, int nth = 0) {
			// Matches are ordered by x, so nth 0 is the leftmost copy and nth 1 the next, such as
			// the same difference in the right picture.
			return Object.FindObjectsOfType<TouchableScript>().Where(t => t.Touchable.Id == id).OrderBy(t => t.transform.position.x).ElementAt(nth);
		}

		static bool Shown(Component part) { return part.GetComponent<Renderer>().enabled; }

		static void SplashWithStarsThenCardsMenu(int stars) {
			App.Wait(2f);
			Assert.Equal(stars, App.Find("ExitoSplashPrefab(Clone)").GetComponent<ExitoScript>().starts);
			ViewerTests.AssertSplashThenCardsMenu();
		}

		[Fact]
		public void DifferenceMarksEachDifferenceInBothPicturesThenSplash() {
			DifferencesScript viewer = Open<DifferencesScript>("Difference");
			Assert.Equal("Differences", App.Scene);
			Assert.Equal(2, viewer.getCurrentPage().SuccessGoals);

			Host.Tap(Touchable("d1").gameObject);
			// Finding d1 in one picture marks it in both: there are two animations, the second at
			// 700, 450, and the other copy's collider is off.
			Assert.Equal(2, App.Count("AnimAciertoDiferenciasPrefab(Clone)"));
			Assert.Equal(new Vector3(700f, 450f, 0f), App.Find("AnimAciertoDiferenciasPrefab(Clone)#2").transform.position);
			Assert.False(Touchable("d1", 1).GetComponent<BoxCollider>().enabled);
			Assert.True(viewer.audioSourceSuccess.isPlaying);
			Assert.Equal(1, viewer.getCurrentPage().SuccessCounter);
			App.Wait(2f);
			Assert.Equal(0, App.Count("ExitoSplashPrefab(Clone)"));

			Host.Tap(Touchable("d2", 1).gameObject);
			Assert.Equal(4, App.Count("AnimAciertoDiferenciasPrefab(Clone)"));
			// Both differences found with no fails gives three stars.
			SplashWithStarsThenCardsMenu(3);
		}

		[Fact]
		public void LibreTogglesTheSuccessImageAndPlaysTheButtonSound() {
			DifferencesScript viewer = Open<DifferencesScript>("Libre");
			Assert.Equal("Libre", App.Scene);
			GameObject gato = Touchable("gato").gameObject;
			// Each tap on the cat flips its sprite between gato and gato2.
			Host.Tap(gato);
			Assert.Equal("gato2", gato.GetComponent<tk2dSprite>().CurrentSpriteName);
			Host.Tap(gato);
			Assert.Equal("gato", gato.GetComponent<tk2dSprite>().CurrentSpriteName);

			Host.Tap(Object.FindObjectsOfType<ButtonScript>().First(b => b.Button != null).gameObject);
			Assert.True(viewer.audioSourceMulti.isPlaying);
			Assert.Equal("miau", viewer.audioSourceMulti.clip.name);
			// The free card never ends: there is no splash even after five seconds.
			App.Wait(5f);
			Assert.Equal(0, App.Count("ExitoSplashPrefab(Clone)"));
		}

		[Fact]
		public void CrucigramaFillsTheSelectedWordAndChecksIt() {
			CrucigramaScript viewer = Open<CrucigramaScript>("Crucigrama");
			Assert.Equal("Crucigrama", App.Scene);
			CeldaCrucigrama[] Celdas(string id) => Touchable(id).listCeldasCrucigrama.Select(c => c.GetComponent<CeldaCrucigrama>()).ToArray();
			string Word(string id) => string.Concat(Celdas(id).Select(c => c.txtLetter.text));
			void Type(string word) { foreach (char key in word) App.Tap("key_" + key); }
			Assert.Equal(new[] { 300f, 350f, 400f }, Celdas("sol").Select(c => c.transform.position.x));
			Assert.All(Celdas("mar"), c => Assert.Equal(400f, c.transform.position.y));

			// Keys typed before a word is selected fill nothing.
			Type("S");
			Assert.Equal("", Word("sol"));
			Host.Tap(Touchable("sol").gameObject);
			App.Wait(0.5f);
			Assert.All(Celdas("sol"), c => Assert.True(Shown(c.sprBackgroundSelected)));
			Assert.True(Celdas("sol")[0].sprMarcador.GetComponent<MeshRenderer>().enabled);
			Type("SA");
			Assert.Equal("SA", Word("sol"));
			// A wrong third letter clears the word and counts one fail. Retyping SOL then solves
			// it and hides the marker.
			Type("L");
			Assert.Equal("", Word("sol"));
			Assert.Equal(1, viewer.getCurrentPage().Fails);
			Assert.True(viewer.audioSourceFail.isPlaying);
			Type("SOL");
			Assert.Equal(1, viewer.getCurrentPage().SuccessCounter);
			Assert.False(Celdas("sol")[0].sprMarcador.GetComponent<MeshRenderer>().enabled);

			Host.Tap(Celdas("mar")[2].gameObject);
			App.Wait(0.5f);
			Assert.All(Celdas("mar"), c => Assert.True(Shown(c.sprBackgroundSelected)));
			// Tapping a cell of mar selects that word, and the solved sol stays highlighted.
			Assert.All(Celdas("sol"), c => Assert.True(Shown(c.sprBackgroundSelected)));
			// Tapping the solved sol does not take the selection, so MAR still goes into mar; one
			// fail leaves two stars.
			Host.Tap(Touchable("sol").gameObject);
			Type("MAR");
			Assert.Equal("SOL", Word("sol"));
			Assert.Equal("MAR", Word("mar"));
			SplashWithStarsThenCardsMenu(2);
		}

		/// <summary>The first and last cells of the word in the grid, across or down.</summary>
		static CeldaScript[] Find(string word) {
			CeldaScript[] celdas = Object.FindObjectsOfType<CeldaScript>();
			CeldaScript At(int row, int column) => celdas.FirstOrDefault(c => c.ElementCelda.Row == row && c.ElementCelda.Column == column);
			foreach (CeldaScript start in celdas)
				foreach (var (dr, dc) in new[] { (0, 1), (1, 0) }) {
					int r = start.ElementCelda.Row, c = start.ElementCelda.Column;
					// Each cell is tried as a start across (0, 1) and down (1, 0). At returns null
					// off the grid, so ?. makes the match fail. For SOL starting at row 2, column
					// 1 across, the end cell is column 3.
					if (Enumerable.Range(0, word.Length).All(i => At(r + dr * i, c + dc * i)?.getCeldaLetter() == word[i].ToString()))
						return new[] { start, At(r + dr * (word.Length - 1), c + dc * (word.Length - 1)) };
				}
			// Null when the word is not in the grid.
			return null;
		}

		static void Drag(CeldaScript from, CeldaScript to) {
			Host.Drag(from.gameObject, to.transform.position.x, to.transform.position.y);
		}

		[Fact]
		public void WordsearchDragOverAWordMarksItAndOtherLettersCountAFail() {
			SopaScript viewer = Open<SopaScript>("Wordsearch");
			Assert.Equal("SopaLetrasScene", App.Scene);
			CeldaScript[] celdas = Object.FindObjectsOfType<CeldaScript>();
			Assert.Equal(25, celdas.Length);
			Assert.Equal(2, viewer.getCurrentPage().SuccessGoals);
			Host.Tap(Touchable("mar").gameObject);
			Assert.True(Shown(Touchable("mar").transform.Find("txtDescription").GetComponent<tk2dTextMesh>()));
			Assert.Equal("MAR", Touchable("mar").transform.Find("txtDescription").GetComponent<tk2dTextMesh>().text);

			CeldaScript[] sol = Find("SOL");
			Drag(sol[0], sol[1]);
			Assert.Equal(1, viewer.getCurrentPage().SuccessCounter);
			Assert.True(viewer.audioSourceSuccess.isPlaying);
			// Only the three cells of SOL are solution cells shown as selected, and the drag ends
			// the selection.
			Assert.Equal(3, celdas.Count(c => c.IsSolution && Shown(c.sprBackgroundSelected)));
			Assert.False(viewer.isSelecting);

			// Dragging over a word already found counts a fail, not a second success.
			Drag(sol[0], sol[1]);
			Assert.Equal(1, viewer.getCurrentPage().SuccessCounter);
			Assert.Equal(1, viewer.getCurrentPage().Fails);
			CeldaScript other = celdas.First(c => !c.IsSolution && c.ElementCelda.Column < 4);
			CeldaScript next = celdas.First(c => c.ElementCelda.Row == other.ElementCelda.Row && c.ElementCelda.Column == other.ElementCelda.Column + 1);
			Host.Tap(other.gameObject);
			// A tap alone on a cell counts nothing. A drag to its right-hand neighbour counts a
			// fail and clears the selection.
			Assert.Equal(1, viewer.getCurrentPage().Fails);
			Drag(other, next);
			Assert.Equal(2, viewer.getCurrentPage().Fails);
			Assert.False(Shown(other.sprBackgroundSelected));
			Assert.False(other.Selected);

			CeldaScript[] mar = Find("MAR");
			Drag(mar[0], mar[1]);
			Assert.Equal(2, viewer.getCurrentPage().SuccessCounter);
			// Two fails leave one star.
			SplashWithStarsThenCardsMenu(1);
		}
	}
}
