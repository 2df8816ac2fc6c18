/*
 * Registers the "CardsMenu" builder. It makes a menu controller that shares the scene's fade with
 * its card loader, three fixed cards plus a template card, an age sprite, a language switch and a
 * back button to "Menu". Each card is built hidden and sends its own click method to the menu
 * object.
 */
using UnityEngine;

namespace Player {

	/// <summary>The games menu: the fixed Colores/Situacion/Sombras cards and the notebook's cards.</summary>
	static class CardsMenuScene {

		[Scenes]
		static void Register() {
			Engine.RegisterScene("CardsMenu", () => {
				FadeScript fade = Kit.Common();
				CardsMenuController menu = Kit.Add<CardsMenuController>("CardsMenuController");
				menu.fadeController = fade;
				// The loader gets the same fade as the menu.
				menu.loadCardController = Kit.Add<LoadInteractivaVisorFichasScript>("loadCardController", menu.transform);
				menu.loadCardController.fadeController = fade;
				menu.cardColores = Card("cardColores", menu, "clickCardColores", "01_colores");
				menu.cardSituacion = Card("cardSituacion", menu, "clickCardSituacion", "03_situacion");
				menu.cardSombras = Card("cardSombras", menu, "clickCardSombras", "04_sompras");
				menu.cardItemToInstantiate = Card("cardItem", menu, "clickCard", "");
				menu.sprAge = Kit.Sprite("sprAge", menu.transform, "2anos_esp", 0f, 700f);
				// Kit.Script has already filled lblIngles with a child text mesh, so it can be
				// written to here.
				LanguageSwitch languageSwitch = Kit.Script<LanguageSwitch>("LanguageSwitch", menu.transform);
				languageSwitch.transform.localPosition = new Vector3(900f, 700f, 0f);
				languageSwitch.lblIngles.text = "english";
				Kit.Button(languageSwitch.gameObject, languageSwitch.gameObject, "clickChangeLanguage");
				menu.languageSwitchController = languageSwitch;
				menu.btnAtrasController = Kit.Back("Menu");
				// Runs last, so it adds children only for menu fields that none of the lines above
				// set.
				Kit.Fill(menu);
			});
		}

		/// <summary>A hidden card (the menu shows it) that sends its tap to the menu.</summary>
		static GameObject Card(string name, CardsMenuController menu, string click, string sprite) {
			CardItemController card = Kit.Add<CardItemController>(name, menu.transform);
			card.name = Kit.Text("name", card.transform, 0f, -110f);
			card.cardSprite = Kit.Sprite("cardSprite", card.transform, sprite);
			Kit.Button(card.gameObject, menu.gameObject, click);
			card.gameObject.SetActive(false);
			return card.gameObject;
		}
	}
}
