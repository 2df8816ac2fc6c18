/*
 * Plays the three fixed games, Colores, Situacion and Sombras, from their cards at age 2. Open
 * taps the card, checks the instructions sound and closes the InfoBox. Picture, Bar and Exito read
 * the current picture name, the progress bar width and whether the success prefab exists, and
 * Current reads the Situacion controller's private objective by reflection. Each game fills the
 * bar to 211 over its rounds and shows the success prefab; wrong answers sound an error and leave
 * the bar and the round unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using Xunit;

namespace Tests {

	public class GamesTests {

		static T Get<T>(string path) where T : Component { return App.Find(path).GetComponent<T>(); }
		static string Picture() { return Get<SpriteRenderer>("picture").sprite.name; }
		static float Bar() { return Get<tk2dSlicedSprite>("sprProgressBar").dimensions.x; }
		/// <summary>
		/// A UnityEngine.Object converts to false when null, so this tells whether the prefab is
		/// present.
		/// </summary>
		static bool Exito() { return GameObject.Find("exitoPrefab"); }

		/// <summary>The colour the picture asks for, from its number (age 2 cycles yellow, blue, red, green).</summary>
		static string Solution() {
			// The number after the last underscore picks the colour: a picture ending in _6 gives
			// (6 - 1) % 4 = 1, which is blue.
			int n = int.Parse(Picture().Substring(Picture().LastIndexOf('_') + 1));
			return new[] { "yellow", "blue", "red", "green" }[(n - 1) % 4];
		}

		/// <summary>Opens a game from its card in the games menu (age 2) and closes its opening info box, as a user does.</summary>
		static void Open(string scene, string language = "ES") {
			App.StartAt("CardsMenu", 2, language);
			App.Tap("card" + scene);
			App.Wait(1.5f);
			Assert.Equal(scene, App.Scene);
			Assert.True(Get<AudioSource>("audioInstruccionesFicha").isPlaying);
			App.Tap("Box");
			App.Wait(1.5f);
			Assert.False(GameObject.Find("InfoBox"));
		}

		[Fact]
		public void ColoursFivePicturesThenSuccessAndBackToTheGamesMenu() {
			Open("Colores");
			// The narration clip name carries age 2, the picture's number and the language.
			Assert.Equal("colores_audio_2_" + Picture().Split('_').Last() + "_ES", Get<AudioSource>("audioSourceNarration").clip.name);
			var seen = new HashSet<string>();
			for (int i = 1; i <= 5; i++) {
				Assert.Equal("bolo_resaltado", App.Sprite("indicator" + i));
				string picture = Picture();
				Assert.True(seen.Add(picture));
				App.Tap("btn_" + Solution());
				// A right colour swaps the picture from its no_color sprite to its with_color
				// sprite.
				Assert.Equal(picture.Replace("no_color", "with_color"), Picture());
				Assert.Equal("success", Get<AudioSource>("audioSourceFX").clip.name);
				App.Wait(1.2f);
			}
			// Five right answers fill the bar to its full 211 width.
			Assert.Equal(211f, Bar(), 1);
			Assert.True(Exito());
			App.Tap("imageExito");
			App.Wait(1f);
			Assert.Equal("CardsMenu", App.Scene);
		}

		[Fact]
		public void AWrongColourShakesAndCountsNothingAndTapsWaitForTheNextPicture() {
			Open("Colores");
			string picture = Picture(), wrong = new[] { "green", "red", "yellow", "blue" }.First(c => c != Solution());
			Vector3 at = App.Find("btn_" + wrong).transform.position;
			App.Tap("btn_" + wrong);
			// The wrong button moves at once as it shakes, and it is back in place after 1.5
			// seconds.
			Assert.NotEqual(at, App.Find("btn_" + wrong).transform.position);
			Assert.Equal("error", Get<AudioSource>("audioSourceFX").clip.name);
			App.Wait(1.5f);
			Assert.Equal(at, App.Find("btn_" + wrong).transform.position);
			Assert.Equal(picture, Picture());
			Assert.Equal("bolo_resaltado", App.Sprite("indicator1"));
			Assert.Equal(0f, Bar());
			string right = Solution();
			App.Tap("btn_" + right);
			// The second tap lands before the next picture shows and must not count: only
			// indicator2 lights, and the bar is 211 / 5 = 42.2.
			App.Tap("btn_" + right);
			App.Wait(1.2f);
			Assert.Equal("bolo_resaltado", App.Sprite("indicator2"));
			Assert.Equal(211f / 5, Bar(), 1);
		}

		[Fact]
		public void ColourInfoAndNarrationButtonsOpenTheGeneralAndThePictureInfo() {
			Open("Colores");
			App.Tap("btnNarration");
			App.Wait(1f);
			// Narration copies the picture's clip into the info box's source rather than playing
			// its own.
			Assert.Equal(Get<AudioSource>("audioSourceNarration").clip, Get<AudioSource>("audioInstruccionesFicha").clip);
			Assert.False(Get<AudioSource>("audioSourceNarration").isPlaying);
			Assert.StartsWith("Elige el " + new Dictionary<string, string> { { "yellow", "amarillo" }, { "blue", "azul" }, { "red", "rojo" }, { "green", "verde" } }[Solution()], App.Text("txtDescription"));
			App.Tap("Box");
			App.Wait(1.5f);
			App.Tap("btnInfo");
			App.Wait(1f);
			Assert.Equal("Elige el color que se indica para colorear el elemento.", App.Text("txtDescription"));
			Assert.Equal("colores_audio_2_info_ES", Get<AudioSource>("audioInstruccionesFicha").clip.name);
		}

		/// <summary>Open fails unless the opening info box plays its sound; the pictures' own narration is checked where there is one.</summary>
		[Theory]
		[InlineData("Colores", "audioSourceNarration")]
		[InlineData("Situacion", "audioSourceNarration")]
		[InlineData("Sombras", null)]
		public void InValencianTheGamesSpeakTheCardsCatalan(string scene, string narration) {
			Open(scene, "VAL");
			// Sombras has no picture narration, so only Open's check of the instructions sound
			// applies to it.
			if (narration != null) Assert.EndsWith("_CAT", Get<AudioSource>(narration).clip.name);
		}

		static Objective Current() {
			// Reads the private currentObjective field, so the test follows whichever objective
			// the scene picked.
			return (Objective)typeof(SituacionSceneController).GetField("currentObjective", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Get<SituacionSceneController>("SituacionSceneController"));
		}

		[Fact]
		public void SituationEachAnimalSnapsOntoTheNamedPlaceThenSuccess() {
			Open("Situacion");
			var done = new HashSet<string>();
			for (int i = 0; i < 6; i++) {
				Objective o = Current();
				Assert.Equal(o.getLocalizedDescription(), Get<SituacionSceneController>("SituacionSceneController").infoBoxController.txtDescription.text);
				Assert.True(done.Add(o.idDraggable));
				Vector3 place = App.Find(o.idContainer).transform.position;
				// The drop is 20 units off the container, yet the animal must snap to the
				// objective's final position and become untouchable.
				App.Drag(o.idDraggable, place.x + 20f, place.y - 20f);
				Vector3 at = App.Find(o.idDraggable).transform.position;
				Assert.Equal(new Vector2(o.finalPositionForDraggable.x, o.finalPositionForDraggable.y), new Vector2(at.x, at.y));
				Assert.False(App.Find(o.idDraggable).GetComponent<tk2dUIItem>().Touchable);
				App.Wait(1.2f);
			}
			Assert.Equal(211f, Bar(), 1);
			Assert.True(Exito());
		}

		[Fact]
		public void SituationAWrongPlaceOrAWrongAnimalGoesBack() {
			Open("Situacion");
			Objective o = Current();
			Vector3 place = App.Find(o.idContainer).transform.position;
			GameObject animal = App.Find(o.idDraggable), other = App.Find(new[] { "perro_A", "gato_A" }.First(a => a != o.idDraggable));
			Vector3 home = animal.transform.position, otherHome = other.transform.position;
			// Chooses a container more than 200 units from the target, so the drop cannot count as
			// near it.
			string far = new[] { "flores_C", "arbol_rama_C" }.First(c => Vector3.Distance(App.Find(c).transform.position, place) > 200f);
			App.Drag(o.idDraggable, App.Find(far).transform.position.x, App.Find(far).transform.position.y);
			Assert.Equal("error", Get<AudioSource>("audioSourceFX").clip.name);
			// The other animal on the right place is also refused. After 0.6 seconds both are
			// home, and the objective is the same object.
			Host.Drag(other, place.x, place.y);
			App.Wait(0.6f);
			Assert.Equal(home, animal.transform.position);
			Assert.Equal(otherHome, other.transform.position);
			Assert.Same(o, Current());
			Assert.Equal(0f, Bar());
		}

		static List<GameObject> Active<T>() where T : Component {
			// Inactive objects are included and then filtered, so only active clones with an
			// enabled collider are counted.
			return Engine.Roots().SelectMany(r => r.GetComponentsInChildren<T>(true)).Select(c => c.gameObject)
				.Where(g => g.activeInHierarchy && g.name.EndsWith("(Clone)") && g.GetComponent<BoxCollider>().enabled).ToList();
		}

		static GameObject Shadow(GameObject animal) {
			// Matches an animal's _A sprite to the container with the _C sprite; Single requires
			// exactly one match.
			return Active<Container>().Single(c => c.GetComponent<tk2dSprite>().CurrentSpriteName == animal.GetComponent<tk2dSprite>().CurrentSpriteName.Replace("_A", "_C"));
		}

		[Fact]
		public void ShadowsSixPagesOfAnimalsOntoTheirShadowsThenSuccess() {
			Open("Sombras");
			// There are six pages of 2, 2, 3, 3, 4 and 4 animals. Each drop lands 30 units off,
			// yet the animal still ends exactly on its shadow, which is then deactivated.
			foreach (int count in new[] { 2, 2, 3, 3, 4, 4 }) {
				List<GameObject> animals = Active<Draggable>();
				Assert.Equal(count, animals.Count);
				Assert.Equal(count, Active<Container>().Count);
				foreach (GameObject animal in animals) {
					GameObject shadow = Shadow(animal);
					Host.Drag(animal, shadow.transform.position.x - 30f, shadow.transform.position.y + 30f);
					Assert.Equal(shadow.transform.position, animal.transform.position);
					Assert.False(shadow.activeSelf);
				}
				App.Wait(1.5f);
			}
			Assert.Equal(211f, Bar(), 1);
			App.Wait(1f);
			Assert.True(Exito());
		}

		[Fact]
		public void ShadowsAWrongShadowOrNoShadowSendsTheAnimalBack() {
			Open("Sombras");
			List<GameObject> animals = Active<Draggable>();
			Vector3 home = animals[0].transform.position;
			Host.Drag(animals[0], Shadow(animals[1]).transform.position.x, Shadow(animals[1]).transform.position.y);
			Assert.Equal("error", Get<AudioSource>("audioSourceFX").clip.name);
			App.Wait(0.6f);
			Assert.Equal(home, animals[0].transform.position);
			// A drop far from any shadow also sends the animal home, and both containers stay
			// active.
			Host.Drag(animals[0], 100f, 700f);
			App.Wait(0.6f);
			Assert.Equal(home, animals[0].transform.position);
			Assert.Equal(2, Active<Container>().Count);
		}
	}
}
