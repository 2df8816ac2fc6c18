/*
 * Checks the Trazo drawing card by reading the pixels of the texture behind drawTile after each
 * drag. Tests cover tips setting the stroke width, colours painting, undo removing the last
 * stroke, the eraser clearing, and clear emptying every pixel. Each test enters through Open,
 * which starts from CardsMenu on a test notebook.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests {

	public class TrazoTests {

		// The tile is 512 pixels wide, centred at (0, 1023.8): a drag from its centre to x = 100 paints pixels 256..356 of row 256.
		static Texture2D Tile() { return (Texture2D)App.Find("drawTile").GetComponent<tk2dSprite>().CurrentSprite.material.mainTexture; }
		static Color At(int x, int y) { return Tile().GetPixel(x, y); }

		/// <summary>The games menu on a notebook whose one card, C00001F02, is of type Trazo; its card opens the scene.</summary>
		static void Open() {
			App.StartAt("CardsMenu", 2, "ES", ViewerTests.Notebook("Trazo"));
			App.Tap("cardItem(Clone)");
			App.Wait(2f);
			Assert.Equal("Trazo", App.Scene);
			Assert.Equal("Trazo", GameState.Instance.CurrenCard.Type);
		}

		[Fact]
		public void DrawUndoEraseAndClearTheTile() {
			Open();
			App.Tap("btnPencil");
			App.Tap("btnBigTipPen");
			App.Tap("colorRedPen");
			App.Drag("drawTile", 100f, 1023.8f);
			Assert.Equal(Color.red, At(300, 256));
			Assert.Equal(Color.clear, At(300, 270));
			App.Tap("colorBlue");
			// A drag from the centre down to y = 900 paints column 256 from row 256 down toward
			// row 132, about 124 pixels, so rows 200 and 256 turn blue over the red.
			App.Drag("drawTile", 0f, 900f);
			Assert.Equal(Color.blue, At(256, 200));
			Assert.Equal(Color.blue, At(256, 256));
			// Undo takes back only the blue stroke: row 200 clears and the crossing at row 256
			// shows red again.
			App.Tap("btnUndo");
			Assert.Equal(Color.clear, At(256, 200));
			Assert.Equal(Color.red, At(256, 256));
			App.Tap("btnEraser");
			App.Drag("drawTile", 40f, 1023.8f);
			Assert.Equal(Color.clear, At(290, 256));
			Assert.Equal(Color.red, At(340, 256));
			App.Tap("btnClear");
			Assert.True(App.Find("drawTile").GetComponent<tk2dSprite>().Collection);
			Assert.All(Tile().GetPixels(), c => Assert.Equal(Color.clear, c));
			App.Tap("colorGreen");
			App.Drag("drawTile", 100f, 1023.8f);
			Assert.Equal(Color.green, At(300, 256));
		}

		[Fact]
		public void TheTipChosenBeforeTheColourSetsTheStrokeWidth() {
			Open();
			App.Tap("btnBigTip");
			App.Tap("colorBlack");
			App.Drag("drawTile", 100f, 1023.8f);
			App.Tap("btnSmallTipWax");
			App.Tap("colorGreenWax");
			App.Drag("drawTile", 0f, 900f);
			Assert.Equal(Color.black, At(300, 266));
			Assert.Equal(Color.green, At(257, 200));
			Assert.Equal(Color.clear, At(262, 200));
			Assert.Contains(Color.clear, Enumerable.Range(0, 5).Select(i => At(256, 180 + i)));
		}
	}
}
