/*
 * Builds one screen for both "Bits" and "Imagenes". It makes an image browser and an image item
 * template, both inactive and linked to the scene controller, plus a back button to "Menu".
 */
using UnityEngine;

namespace Player {

	/// <summary>The picture screen: "Bits" (the menu's item) and "Imagenes", both with ImagenesSceneController.</summary>
	static class PicturesScenes {

		[Scenes]
		static void Register() {
			Engine.RegisterScene("Bits", Build);
			Engine.RegisterScene("Imagenes", Build);
		}

		static void Build() {
			Kit.Common();
			ImagenesSceneController scene = Kit.Add<ImagenesSceneController>("ImagenesSceneController");

			ImageBrowserController browser = Kit.Script<ImageBrowserController>("imageBrowser");
			browser.transform.localPosition = new Vector3(0f, 0f, -1f);
			// Seven indicators, 40 apart, from x -120 to 120.
			for (int i = 0; i < 7; i++)
				browser.listIndicators.Add(Kit.Sprite("indicator" + (i + 1), browser.transform, "bolo_blanco", -120f + 40f * i, -320f));
			Kit.Button("btnPrev", browser.transform, browser.gameObject, "clickPrev", -450f, 0f);
			Kit.Button("btnNext", browser.transform, browser.gameObject, "clickNext", 450f, 0f);
			Kit.Button("btnClose", browser.transform, browser.gameObject, "clickClose", 450f, 320f);
			browser.gameObject.SetActive(false);
			scene.imageBrowserController = browser;

			ImageItemController item = Kit.Add<ImageItemController>("imageItem", scene.transform);
			item.imageBrowserController = browser;
			Kit.Fill(item);
			Kit.Button(item.gameObject, item.gameObject, "clickImageItem");
			item.gameObject.SetActive(false);
			scene.itemToInstantiate = item.gameObject;
			// Runs after both of the scene's fields are set, so Fill adds children only for the
			// rest.
			Kit.Fill(scene);
			Kit.Back("Menu");
		}
	}
}
