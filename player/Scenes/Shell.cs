/*
 * Registers the start screens. "Loading" copies Host.Language into its controller. "Main" builds a
 * hidden credits panel, a title, and buttons that all send to MainController. "Menu" keeps a
 * hidden menu item as a template and a back button to "Main".
 */
using UnityEngine;

namespace Player {

	/// <summary>Loading, Main and Menu.</summary>
	static class ShellScenes {

		[Scenes]
		static void Register() {
			Engine.RegisterScene("Loading", () => {
				Kit.Common();
				// Host.Start sets Language before loading this scene, so the controller gets the
				// chosen language.
				Kit.Add<LoadingSceneController>("LoadingSceneController").strLanguage = Host.Language;
			});

			Engine.RegisterScene("Main", () => {
				Kit.Common();
				MainController main = Kit.Add<MainController>("MainController");
				main.lblCreditosCustom = Kit.Add<TMPro.TextMeshPro>("lblCreditosCustom", main.transform);
				main.containerCreditos = Kit.Obj("containerCreditos", main.transform);
				main.trLinkToPoliticas = Kit.Button("linkPoliticas", main.containerCreditos.transform, main.gameObject, "clickLinkAtInfo").transform;
				Kit.Button("btnCloseCreditos", main.containerCreditos.transform, main.gameObject, "clickBtnCloseCreditos", 450f, 320f);
				main.containerCreditos.SetActive(false);
				main.title = Kit.Sprite("title", main.transform, "logo_es", 512f, 1000f).gameObject;
				Kit.Fill(main);
				Kit.Button("btnLibros", main.transform, main.gameObject, "clickBtnLibros", -300f, -300f);
				Kit.Button("btnGaldanix", main.transform, main.gameObject, "clickBtnGaldanix", 300f, -300f);
				Kit.Button("btnInfo", main.transform, main.gameObject, "clickBtnInfo", 450f, 320f);
				// level1 and level2 send the same clickLevelItem; only their tags, "Level1" and
				// "Level2", differ.
				Kit.Button("level1", main.transform, main.gameObject, "clickLevelItem", -200f, 0f).tag = "Level1";
				Kit.Button("level2", main.transform, main.gameObject, "clickLevelItem", 200f, 0f).tag = "Level2";
			});

			Engine.RegisterScene("Menu", () => {
				FadeScript fade = Kit.Common();
				MenuSceneController menu = Kit.Add<MenuSceneController>("MenuSceneController");
				MenuItemController item = Kit.Add<MenuItemController>("menuItem", menu.transform);
				item.fadeController = fade;
				Kit.Fill(item);
				// Relies on the Fill call above having created sprBackground, which then gets the
				// collider.
				item.sprBackground.gameObject.AddComponent<BoxCollider>();
				Kit.Button(item.gameObject, item.gameObject, "click");
				item.gameObject.SetActive(false);
				menu.menuItemToInstantiate = item.gameObject;
				menu.btnAtrasController = Kit.Back("Main");
				Kit.Fill(menu);
			});
		}
	}
}
