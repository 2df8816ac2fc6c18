/*
 * Drives the picture browser with the app's tap-and-wait helpers and checks it by sprite names.
 * Big reads the name of the large sprite shown, and Lit joins the numbers of the page dots that
 * carry the highlighted sprite. The tests open a thumbnail, page with next and previous, close the
 * browser, and check that paging stops at the first and last picture.
 */
using UnityEngine;
using Xunit;

namespace Tests {

	public class PicturesTests {

		static string Big() { return App.Find("imageBrowser/sprRenderer").GetComponent<SpriteRenderer>().sprite.name; }

		static string Lit() {
			string lit = "";
			// Scans dots 1 to 7 in order, so with only the third lit the result is "3". With none
			// lit it is an empty string, and with the third and fourth lit it would be "34".
			for (int i = 1; i <= 7; i++) if (App.Sprite("indicator" + i) == "bolo_resaltado") lit += i;
			return lit;
		}

		[Fact]
		public void ThumbnailOpensItsPictureAndPagesThroughThem() {
			App.StartAt("Menu", 1);
			App.Tap("menuItem(Clone)#5");
			App.Wait(2f);
			Assert.Equal("Bits", App.Scene);
			Assert.Equal("IMÁGENES", App.Text("lblTitle"));
			Assert.Equal(7, App.Count("imageItem(Clone)"));
			Assert.Equal("07_min", App.Sprite("imageItem(Clone)/sprItem#7"));
			Assert.False(GameObject.Find("imageBrowser"));
			App.Tap("imageItem(Clone)#3");
			App.Wait(0.5f);
			Assert.Equal("03", Big());
			Assert.Equal("3", Lit());
			App.Tap("btnNext");
			App.Wait(0.5f);
			Assert.Equal("04", Big());
			Assert.Equal("4", Lit());
			App.Tap("btnPrev");
			App.Wait(0.5f);
			App.Tap("btnPrev");
			App.Wait(0.5f);
			Assert.Equal("02", Big());
			Assert.Equal("2", Lit());
			App.Tap("btnClose");
			App.Wait(0.5f);
			Assert.False(GameObject.Find("imageBrowser"));
		}

		[Fact]
		public void PagingStopsAtTheFirstAndLastPicture() {
			App.StartAt("Imagenes", 2, "VAL");
			Assert.Equal("IMATGES", App.Text("lblTitle"));
			App.Tap("imageItem(Clone)#7");
			App.Wait(0.5f);
			App.Tap("btnNext");
			App.Wait(0.5f);
			Assert.Equal("07", Big());
			Assert.Equal("7", Lit());
			App.Tap("btnClose");
			App.Wait(0.5f);
			App.Tap("imageItem(Clone)#1");
			App.Wait(0.5f);
			App.Tap("btnPrev");
			App.Wait(0.5f);
			Assert.Equal("01", Big());
			Assert.Equal("1", Lit());
		}
	}
}
