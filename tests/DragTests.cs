/*
 * Plays the drag activities through their cards: the fruit-to-box Arrastre, the Puzzle that shares
 * the Arrastre scene, and Count in the Contar scene. Each test drags pieces with Host.Drag to
 * screen positions and checks the sound and the fail or success counters after each drop. It then
 * waits for the success splash and its stars before ViewerTests returns to CardsMenu.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Tests {

	/// <summary>The drag activities, each opened from CardsMenu by tapping its card and played with the player's drag.</summary>
	public class DragTests {

		static GameObject Piece<T>(string image) where T : MonoBehaviour {
			// Picks the first piece of component type T whose sprite has the given name; First
			// throws if none matches.
			return Object.FindObjectsOfType<T>().First(p => p.GetComponent<tk2dSprite>().CurrentSpriteName == image).gameObject;
		}

		static void Drag(GameObject go, float x, float y) { Host.Drag(go, x, y); }

		static void AssertAt(float x, float y, GameObject go) {
			// Positions are compared rounded to one decimal place.
			Assert.Equal(x, go.transform.position.x, 1);
			Assert.Equal(y, go.transform.position.y, 1);
		}

		[Fact]
		public void ArrastrePutsEachFruitInItsBoxThenSplash() {
			SeleccionArrastreScript viewer = ViewerTests.Open<SeleccionArrastreScript>("Arrastre");
			Assert.Equal("Arrastre", App.Scene);
			Assert.Null(Object.FindObjectOfType<PuzzleScript>());
			ViewerTests.CloseInfoBox(1f);
			GameObject manzana = Piece<DraggableScript>("manzana");

			// A drop far from any box bounces without a fail, while a drop on the wrong box counts
			// one. Both end back at the start point 300, 100 after a second.
			Drag(manzana, 512f, 650f);
			Assert.True(viewer.audioSourceBounce.isPlaying);
			Assert.Equal(0, viewer.Fails);
			App.Wait(1f);
			AssertAt(300f, 100f, manzana);

			Drag(manzana, 700f, 400f);
			Assert.True(viewer.audioSourceFail.isPlaying);
			Assert.Equal(1, viewer.Fails);
			App.Wait(1f);
			AssertAt(300f, 100f, manzana);

			Drag(manzana, 300f, 400f);
			Assert.Equal(1, viewer.getCurrentPage().SuccessCounter);
			App.Wait(1f);
			AssertAt(300f, 400f, manzana);
			// Once placed, the apple is no longer touchable, and Host.Drag reports that as a
			// string instead of dragging.
			Assert.Equal("not touchable: ContainerPages/Pagina1/DraggablePrefab(Clone)", Host.Drag(manzana, 700f, 400f));

			Drag(Piece<DraggableScript>("pera"), 700f, 400f);
			App.Wait(2f);
			// One fail on this page leaves two stars.
			Assert.Equal(2, App.Find("ExitoSplashPrefab(Clone)").GetComponent<ExitoScript>().starts);
			ViewerTests.AssertSplashThenCardsMenu();
		}

		[Fact]
		public void PuzzleFitsEachPieceInItsPlaceThenSplash() {
			PuzzleScript viewer = ViewerTests.Open<PuzzleScript>("Puzzle");
			Assert.Equal("Arrastre", App.Scene);
			Assert.Null(Object.FindObjectOfType<SeleccionArrastreScript>());
			Assert.Null(Object.FindObjectOfType<DraggableScript>());
			ViewerTests.CloseInfoBox(1f);

			Drag(Piece<PuzzleDraggableScript>("pieza1"), 600f, 400f);
			Assert.True(viewer.audioSourceFail.isPlaying);
			// In the puzzle both the wrong place and the bounce count, so Fails reaches 2 and the
			// splash later shows no stars.
			Drag(Piece<PuzzleDraggableScript>("pieza1"), 512f, 650f);
			Assert.True(viewer.audioSourceBounce.isPlaying);
			Assert.Equal(2, viewer.Fails);
			Assert.Equal(0, viewer.getCurrentPage().SuccessCounter);

			Drag(Piece<PuzzleDraggableScript>("pieza1"), 400f, 400f);
			Assert.Equal(1, viewer.getCurrentPage().SuccessCounter);
			// A fitted piece stops being a draggable, and its place swaps to the substitute image.
			Assert.Single(Object.FindObjectsOfType<PuzzleDraggableScript>());
			ContainerScript place = viewer.getCurrentPage().ListContainersPrefabs[0].GetComponent<ContainerScript>();
			Assert.True(place.sprSusticionImage.GetComponent<Renderer>().enabled);
			Assert.False(place.sprImage.GetComponent<Renderer>().enabled);

			Drag(Piece<PuzzleDraggableScript>("pieza2"), 600f, 400f);
			App.Wait(2f);
			Assert.Equal(0, App.Find("ExitoSplashPrefab(Clone)").GetComponent<ExitoScript>().starts);
			ViewerTests.AssertSplashThenCardsMenu();
		}

		[Fact]
		public void CountTakesTheRightNumberOnTheResultThenSplash() {
			ContarScript viewer = ViewerTests.Open<ContarScript>("Count");
			Assert.Equal("Contar", App.Scene);
			ViewerTests.CloseInfoBox(1f);

			App.Drag("numero2", 512f, 300f);
			Assert.True(viewer.audioSourceFail.isPlaying);
			Assert.Equal(1, viewer.Fails);
			App.Wait(0.5f);
			// A wrong number is not copied onto the page. The right one spawns a clone under
			// Pagina1 that settles at the drop point.
			Assert.Equal(0, App.Count("PrefabNumeroArrastreContar(Clone)"));
			Assert.Equal(0, viewer.getCurrentPage().SuccessCounter);

			App.Drag("numero3", 512f, 300f);
			Assert.True(viewer.audioSourceSuccess.isPlaying);
			GameObject three = App.Find("Pagina1/PrefabNumeroArrastreContar(Clone)");
			Assert.Equal("numero3", three.GetComponent<tk2dSprite>().CurrentSpriteName);
			App.Wait(2f);
			AssertAt(512f, 300f, three);
			Assert.Equal(2, App.Find("ExitoSplashPrefab(Clone)").GetComponent<ExitoScript>().starts);
			ViewerTests.AssertSplashThenCardsMenu();
		}
	}
}
