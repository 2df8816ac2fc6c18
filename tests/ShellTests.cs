/*
 * Checks the app shell: the Loading scene setting the language and fading to Main, Main's credits
 * panel and outside links, the level buttons that pick an age and open Menu, and the back buttons
 * leading from an activity to Menu and then to Main. Each test starts the app afresh and waits
 * long enough for the scene fades to finish.
 */
using UnityEngine;
using Xunit;

namespace Tests {

	public class ShellTests {

		[Fact]
		public void LoadingSetsTheLanguageAndFadesToMain() {
			App.Start("VAL");
			Assert.Equal("VAL", GameState.Instance.Language);
			Assert.Equal("VAL", GameState.Instance.ActiveUserLanguaje);
			App.Wait(1f);
			Assert.Equal("Main", App.Scene);
			Assert.Equal("logo_cat", App.Sprite("MainController/title"));
		}

		[Fact]
		public void LoadingKeepsTheStoredLanguageChoice() {
			App.Start();
			// The stored choice is written after startup and Loading is then reloaded, so only the
			// user language follows it: the app language stays ES while ActiveUserLanguaje becomes
			// EN.
			PlayerPrefs.SetString("LanguageSelected", "EN");
			Engine.Load("Loading");
			App.Wait(0.1f);
			Assert.Equal("ES", GameState.Instance.Language);
			Assert.Equal("EN", GameState.Instance.ActiveUserLanguaje);
		}

		[Fact]
		public void MainShowsTextsCreditsAndLinks() {
			App.Start();
			App.Wait(1f);
			Assert.Equal("Información", App.Text("lblInfo"));
			Assert.False(GameObject.Find("containerCreditos"));
			App.Tap("btnInfo");
			App.Wait(0.5f);
			Assert.True(GameObject.Find("containerCreditos"));
			App.Tap("btnCloseCreditos");
			App.Wait(0.5f);
			Assert.False(GameObject.Find("containerCreditos"));
			App.Tap("btnGaldanix");
			App.Wait(0.5f);
			Assert.Equal("https://www.publisher-es.example", Application.OpenedUrls[0]);
		}

		[Fact]
		public void MainLinksOpenTheCatalanSiteForVal() {
			App.Start("VAL");
			App.Wait(1f);
			App.Tap("btnLibros");
			App.Wait(0.5f);
			Assert.Equal("https://www.publisher-cat.example/amagatalls", Application.OpenedUrls[0]);
		}

		/// <summary>
		/// Each row gives the level button, the age it sets, how many menu cards appear and the
		/// title of the first card.
		/// </summary>
		[Theory]
		[InlineData("level1", 1, 5, "juegos de regazo")]
		[InlineData("level2", 2, 6, "interactivos")]
		public void PickingALevelOpensTheMenuForThatAge(string item, int age, int items, string firstTitle) {
			App.Start();
			App.Wait(1f);
			App.Tap(item);
			App.Wait(2f);
			Assert.Equal(age, GameState.Instance.ActiveUserAge);
			Assert.Equal("Menu", App.Scene);
			Assert.Equal(items, App.Count("menuItem(Clone)"));
			Assert.Equal(firstTitle, App.Text("menuItem(Clone)/lblTitle"));
		}

		[Fact]
		public void MenuItemFadesToItsSceneAndBackGoesToMain() {
			App.StartAt("Menu", 1);
			App.Tap("menuItem(Clone)#5");
			App.Wait(1.5f);
			Assert.Equal("Bits", App.Scene);
			App.Tap("btnAtras");
			App.Wait(1.5f);
			Assert.Equal("Menu", App.Scene);
			App.Tap("btnAtras");
			App.Wait(1.5f);
			Assert.Equal("Main", App.Scene);
		}
	}
}
