/*
 * Checks the games menu scene end to end: which cards it shows and where, how its language switch
 * retitles them and stores the choice, and which scene each card or the back button leads to. Each
 * test starts the app fresh through App. Log captures the console lines that scene changes write,
 * so a fade that has not finished can still be checked by its log line.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests {

	public class CardsMenuTests {

		static string[] Titles() {
			return new[] { "cardColores/name", "cardSituacion/name", "cardSombras/name", "cardItem(Clone)/name", "cardItem(Clone)/name#2", "cardItem(Clone)/name#3" }
				.Select(App.Text).ToArray();
		}

		/// <summary>What the app logs while the action runs (scene changes, scenes missing from the build).</summary>
		static string Log(Action action) {
			// Console.Out is restored in finally, so an action that throws does not leave later
			// tests writing into this StringWriter.
			TextWriter console = Console.Out;
			var log = new StringWriter();
			Console.SetOut(log);
			try { action(); } finally { Console.SetOut(console); }
			return log.ToString();
		}

		[Fact]
		public void GamesMenuShowsTheFixedCardsAndTheNotebookCards() {
			App.StartAt("CardsMenu");
			Assert.Equal(new[] { "colores", "situación", "sombras", "formas", "vocabulario", "emociones" }, Titles());
			Assert.Equal(3, App.Count("cardItem(Clone)"));
			// The fixed cards take the second and third slots of the notebook's cards: F03 and F04 are not shown.
			Assert.Equal(new[] { "C00001F02", "C00001F05", "C00001F06" },
				new[] { "cardItem(Clone)", "cardItem(Clone)#2", "cardItem(Clone)#3" }.Select(p => App.Find(p).GetComponent<CardItemController>().notebook.FolderName));
			Assert.Equal(new Vector3(213f, 170f, 0f), App.Find("cardSombras").transform.position);
		}

		[Fact]
		public void LanguageSwitchRetitlesTheCardsInEnglishAndBack() {
			App.StartAt("CardsMenu", 2, "VAL");
			// The VAL start language is held in GameState as CAT, and the titles that follow are
			// Catalan.
			Assert.Equal("CAT", GameState.Instance.ActiveUserLanguaje);
			Assert.Equal("colors", App.Text("cardColores/name"));
			App.Tap("LanguageSwitch");
			App.Wait(0.5f);
			Assert.Equal(new[] { "colours", "position", "shadows", "shapes", "vocabulary", "emotions" }, Titles());
			Assert.Equal("EN", GameState.Instance.ActiveUserLanguaje);
			Assert.Equal("EN", PlayerPrefs.GetString("LanguageSelected"));
			Assert.Equal(new Vector3(-25f, 0f, 0f), App.Find("LanguageSwitch/trBolaSelectorIdioma").transform.localPosition);
			App.Tap("LanguageSwitch");
			App.Wait(0.5f);
			Assert.Equal(new[] { "colors", "situació", "ombres", "formes", "vocabulari", "emocions" }, Titles());
			Assert.Equal("CAT", GameState.Instance.ActiveUserLanguaje);
			// Switching back puts CAT in GameState but stores VAL again in PlayerPrefs, not CAT.
			Assert.Equal("VAL", PlayerPrefs.GetString("LanguageSelected"));
		}

		[Fact]
		public void AStoredEnglishChoiceOpensTheMenuInEnglish() {
			App.Start();
			// The language is set before the scene loads, which shows that CardsMenu reads the
			// stored choice when it opens and that the switch starts on English.
			GameState.Instance.ActiveUserLanguaje = "EN";
			Engine.Load("CardsMenu");
			App.Wait(1f);
			Assert.Equal("shapes", App.Text("cardItem(Clone)/name"));
			Assert.True(App.Find("LanguageSwitch").GetComponent<LanguageSwitch>().isEnglishSelected());
		}

		[Fact]
		public void TappingANotebookCardStoresItAndFadesToTheSceneOfItsType() {
			App.StartAt("CardsMenu");
			string log = Log(() => { App.Tap("cardItem(Clone)#3"); App.Wait(2f); });
			Assert.Equal("C00001", GameState.Instance.CurrentNotebookCode);
			Assert.Equal("C00001F06", GameState.Instance.CurrenCard.FolderName);
			Assert.Equal("SelectPaint", GameState.Instance.CurrenCard.Type);
			Assert.Contains("Cambio de escena...PintarSeleccion", log);
		}

		[Theory]
		[InlineData("cardColores", "Colores")]
		[InlineData("cardSituacion", "Situacion")]
		[InlineData("cardSombras", "Sombras")]
		public void TappingAFixedCardFadesToItsGame(string card, string scene) {
			App.StartAt("CardsMenu");
			// The second tap comes while the fixed card's fade is running. The log must show the
			// fixed game's scene and no change to SeleccionObjetivos.
			string log = Log(() => { App.Tap(card); App.Tap("cardItem(Clone)"); App.Wait(2f); });
			Assert.Contains("Cambio de escena..." + scene, log);
			Assert.DoesNotContain("Cambio de escena...SeleccionObjetivos", log);
		}

		[Fact]
		public void BackGoesToTheSectionMenu() {
			App.StartAt("CardsMenu");
			App.Tap("btnAtras");
			App.Wait(1.5f);
			Assert.Equal("Menu", App.Scene);
		}
	}
}
