/*
 * Exercises the song scenes through the shared audioPlayer AudioSource and the pictures shown with
 * each song. Playing names the clip only while it plays, so null means silence, and Picture reads
 * the name of a SpriteRenderer's sprite. Tests open a list and tap an item, then check the
 * floating panel, lyrics, picture and clip; others pause, seek, stop, close, switch language, or
 * let continuous play move on. The waits are sized from the clips' lengths and key times, so
 * changing a clip or a timeline shifts which state an assertion lands on.
 */
using UnityEngine;
using Xunit;

namespace Tests {

	/// <summary>Songs (Oraciones), the language switch there, Habits (Habitos) and Karaoke.</summary>
	public class SongsTests {

		static AudioSource Audio { get { return App.Find("audioPlayer").GetComponent<AudioSource>(); } }
		static string Playing { get { return Audio.isPlaying ? Audio.clip.name : null; } }
		static string Picture(string path) { return App.Find(path).GetComponent<SpriteRenderer>().sprite.name; }
		/// <summary>
		/// Relies on the implicit conversion from GameObject to bool, so a name that
		/// GameObject.Find cannot resolve, including an inactive object, reads as false.
		/// </summary>
		static bool Shown(string name) { return GameObject.Find(name); }

		/// <summary>
		/// Reaches the songs through Menu at age 2, where the fourth menu card leads to Oraciones;
		/// the 3 s wait covers the scene change.
		/// </summary>
		static void OpenSongs() {
			App.StartAt("Menu", 2);
			App.Tap("menuItem(Clone)#4");
			App.Wait(3f);
			Assert.Equal("Oraciones", App.Scene);
		}

		[Fact]
		public void SongsListTheAgesSongsAndATapShowsAndPlaysOneThenTheNext() {
			OpenSongs();
			Assert.Equal(24, App.Count("songItem(Clone)"));
			Assert.Equal("El búho", App.Text("songItem(Clone)/lblSongTitle"));
			Assert.False(Shown("containerFlotante"));
			App.Tap("songItem(Clone)");
			App.Wait(1.2f);
			Assert.Equal("El búho", App.Text("containerFlotante/containerTopFlotante/lblSongTitle"));
			Assert.StartsWith("Un sabio que mira", App.Text("lblLyrics"));
			Assert.Equal("ImagenParaCancion2_1", Picture("sprSong"));
			Assert.Equal("Cancion2_1_ES", Playing);
			App.Wait(4.4f); // the 4 s song ends; continuous play goes on to the next one
			Assert.Equal("Llegó el otoño", App.Text("containerTopFlotante/lblSongTitle"));
			Assert.Equal("ImagenParaCancion2_2", Picture("sprSong"));
			Assert.Equal("Cancion2_2_ES", Playing);
		}

		[Fact]
		public void AgeOneHasItsOwnSongs() {
			App.StartAt("Oraciones", 1);
			Assert.Equal(16, App.Count("songItem(Clone)"));
			App.Tap("songItem(Clone)#2");
			App.Wait(1.2f);
			Assert.Equal("Cancion1_2_ES", Playing);
			Assert.Equal("ImagenParaCancion1_2", Picture("sprSong"));
			Assert.True(Shown("mascota1"));
		}

		[Fact]
		public void PauseSeekAndStop() {
			OpenSongs();
			App.Tap("songItem(Clone)");
			App.Wait(1.5f);
			App.Tap("btnPause");
			App.Wait(0.5f);
			Assert.False(Audio.isPlaying);
			float at = Audio.time;
			Assert.True(at > 0.5f);
			Assert.True(Shown("btnPlay"));
			// The time saved at pause must still hold after this extra second, which shows the
			// pause kept the position instead of running on; resuming may add at most 0.2 s to it.
			App.Wait(1f);
			App.Tap("btnPlay");
			App.Wait(0.4f);
			Assert.True(Audio.isPlaying);
			Assert.InRange(Audio.time, at, at + 0.2f);
			App.Drag("songProgressBar", 0f, -333f); // the middle of the bar: 2 s of 4
			Assert.InRange(Audio.time, 2f, 2.2f);
			App.Tap("btnStop");
			App.Wait(0.5f);
			Assert.False(Audio.isPlaying);
			Assert.Equal(0f, Audio.time);
			// Stop resets the progress bar's scrollbar value to zero as well as the clip's time.
			Assert.Equal(0f, App.Find("songProgressBar").GetComponent<tk2dUIScrollbar>().Value);
		}

		[Fact]
		public void ASeekCountsTowardsTheSongsEnd() {
			OpenSongs();
			App.Tap("songItem(Clone)");
			App.Wait(1.2f);
			App.Drag("songProgressBar", 240f, -333f); // 0.9 of 4 s
			// From 3.6 s, a 1.2 s wait passes the 4 s end, so the next song must already be
			// playing; this shows the seek brought the end closer instead of the clock counting
			// from the tap.
			App.Wait(1.2f);
			Assert.Equal("Cancion2_2_ES", Playing);
		}

		[Fact]
		public void CloseStopsAndHidesThePanelAndTheSongCanBeTappedAgain() {
			OpenSongs();
			App.Tap("songItem(Clone)");
			App.Wait(1.2f);
			AudioSource audio = Audio;
			App.Tap("btnCloseFlotante");
			App.Wait(0.5f);
			Assert.False(Shown("containerFlotante"));
			Assert.False(audio.isPlaying);
			App.Wait(4f); // nothing goes on to the next song once closed
			Assert.False(Shown("containerFlotante"));
			App.Tap("songItem(Clone)");
			App.Wait(1.2f);
			Assert.Equal("Cancion2_1_ES", Playing);
		}

		[Fact]
		public void TheLanguageSwitchRebuildsTheListInEnglishAndBack() {
			OpenSongs();
			App.Tap("languageSwitch");
			App.Wait(1f);
			// English has its own list, five songs against 24 in Spanish, and the choice is stored
			// in PlayerPrefs under LanguageSelected.
			Assert.Equal(5, App.Count("songItem(Clone)"));
			Assert.Equal("Hello Olly!", App.Text("songItem(Clone)/lblSongTitle"));
			Assert.Equal("EN", GameState.Instance.ActiveUserLanguaje);
			Assert.Equal("EN", PlayerPrefs.GetString("LanguageSelected"));
			App.Tap("songItem(Clone)");
			App.Wait(1.2f);
			Assert.Equal("Cancion2_1_EN", Playing);
			Assert.Equal("ImagenParaCancion2_1_EN", Picture("sprSong"));
			App.Tap("btnCloseFlotante");
			App.Wait(0.5f);
			App.Tap("languageSwitch");
			App.Wait(1f);
			Assert.Equal(24, App.Count("songItem(Clone)"));
			Assert.Equal("El búho", App.Text("songItem(Clone)/lblSongTitle"));
			Assert.Equal("ES", PlayerPrefs.GetString("LanguageSelected"));
		}

		[Fact]
		public void AtAgeOneTheStoredEnglishChoiceReopensTheSongsInEnglish() {
			App.StartAt("Oraciones", 1);
			App.Tap("languageSwitch");
			App.Wait(1f);
			// Going back and loading Oraciones again shows that the stored English choice reopens
			// the list in English; at age one the mascot sits at (0, 118).
			App.Tap("btnAtras");
			App.Wait(1.5f);
			Engine.Load("Oraciones");
			App.Wait(1f);
			Assert.Equal("Show me!", App.Text("songItem(Clone)/lblSongTitle"));
			Assert.Equal(new Vector3(0f, 118f, 0f), App.Find("mascota1").transform.localPosition);
			App.Tap("languageSwitch");
			App.Wait(1f);
			Assert.Equal("ES", PlayerPrefs.GetString("LanguageSelected"));
		}

		[Fact]
		public void HabitsPlayWithTheirPicturesAndContinuousPlayStopsAfterTheLast() {
			App.StartAt("Menu", 2);
			App.Tap("menuItem(Clone)#5");
			App.Wait(3f);
			Assert.Equal("Habitos", App.Scene);
			Assert.Equal(6, App.Count("songItem(Clone)"));
			Assert.Equal("P2_1_0-ESP", Picture("habitoItemController/renderer"));
			Assert.Null(Playing);
			App.Tap("songItem(Clone)#2");
			App.Wait(0.6f);
			Assert.Equal("cancion_habitos_2_2_ES", Playing);
			Assert.Equal("P2_2_0-ESP", Picture("renderer"));
			App.Wait(5.6f); // the timeline's 5.56 s
			Assert.Equal("P2_2_1", Picture("renderer"));
			App.Wait(2.8f); // 8.27 s
			Assert.Equal("P2_2_2", Picture("renderer"));
			App.Tap("songItem(Clone)#5");
			App.Wait(0.6f);
			Assert.Equal("cancion_habitos_2_5_ES", Playing);
			// btnCD turns on continuous play from the fifth habit. After that song ends the sixth
			// and last plays, and once it ends nothing follows and the mode switches itself off.
			App.Tap("btnCD");
			App.Wait(4.5f);
			Assert.Equal("cancion_habitos_2_6_ES", Playing);
			KaraokePlayerController player = App.Find("audioPlayer").GetComponent<KaraokePlayerController>();
			Assert.True(player.isCDModeOn());
			App.Wait(4.2f);
			Assert.Null(Playing);
			Assert.False(player.isCDModeOn());
			App.Tap("btnAtras");
			App.Wait(1.5f);
			Assert.Equal("Menu", App.Scene);
		}

		[Fact]
		public void AHabitPlayedAgainChangesItsPictureAtTheSameKey() {
			App.StartAt("Habitos", 2);
			App.Wait(2f);
			// The same song runs twice, so the second pass checks that the picture key fires again
			// after the song's end reset the picture to its first frame.
			for (int i = 0; i < 2; i++) {
				App.Tap("btnPlay");
				App.Wait(3.75f); // the key at 3.44 s
				Assert.Equal("P2_1_1", Picture("renderer"));
				App.Wait(0.6f); // the song's end stops the player
				Assert.Equal("P2_1_0-ESP", Picture("renderer"));
			}
		}

		[Fact]
		public void KaraokeLinesFollowTheSongsTime() {
			App.StartAt("Karaoke");
			App.Wait(0.5f);
			Assert.Equal(16, App.Count("songItem(Clone)"));
			App.Wait(1f);
			Assert.Equal("Tu Palabra me da vida", App.Text("lblLyricLine1")); // the first song is selected
			Assert.Equal("confío en ti Señor", App.Text("lblLyricLine2"));
			App.Tap("btnPlay");
			App.Wait(2.5f); // 2.2 s into the song: the key at 2 s
			Assert.Equal("confío en ti Señor", App.Text("lblLyricLine1"));
			Assert.Equal("tu palabra es eterna", App.Text("lblLyricLine2"));
			Assert.Equal("en ella esperare.", App.Text("lblLyricLine3"));
			App.Wait(2f);
			Assert.Equal("Dichoso el que, con vida intachable,", App.Text("lblLyricLine2"));
			App.Tap("btnStop");
			App.Wait(0.5f);
			Assert.Equal("", App.Text("lblLyricLine1"));
			Assert.False(Shown("sprHighLightLyricLine"));
		}

		[Fact]
		public void TheLastLinesOfAKaraokeSongComeInTheirOrder() {
			App.StartAt("Karaoke");
			App.Tap("songItem(Clone)#4");
			App.Wait(1f);
			App.Tap("btnPlay");
			App.Wait(106.5f); // 106.2 s into the song: the key at 105.5 s
			Assert.Equal("Él es siempre el centro.", App.Text("lblLyricLine1"));
			App.Wait(2f);
			Assert.Equal("¡Lo siento aquí dentro!", App.Text("lblLyricLine1"));
		}

		[Fact]
		public void ContinuousPlayGoesOnAfterTheLanguageSwitchRebuiltTheList() {
			OpenSongs();
			App.Tap("songItem(Clone)");
			App.Wait(1.2f);
			// The switch rebuilds the list while a song plays, and continuous play then takes its
			// next song from the new English list, which starts with Cancion2_1_EN.
			App.Tap("languageSwitch");
			App.Wait(5f); // the 4 s song ends; the list now holds the English songs
			Assert.Equal("Cancion2_1_EN", Playing);
		}

		[Fact]
		public void AKaraokeSongStoppedAndPlayedAgainShowsItsFirstLineAgain() {
			App.StartAt("Karaoke");
			App.Tap("songItem(Clone)");
			App.Wait(1f);
			App.Tap("btnPlay");
			App.Wait(1.5f); // between the keys at 1 s and 2 s
			App.Tap("btnStop");
			App.Wait(0.5f);
			// Playing again after a stop must restart the lyrics from the first line; 1.5 s in,
			// before the 2 s key, that line is still on top.
			App.Tap("btnPlay");
			App.Wait(1.5f);
			Assert.Equal("Tu Palabra me da vida", App.Text("lblLyricLine1"));
		}
	}
}
