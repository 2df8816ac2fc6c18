/*
 * Drives the player in-process for the xUnit tests. Start gives each test a fresh temporary
 * persistent folder through environment variables, clears the GameState singleton and the opened
 * URLs, seeds Unity's random generator and starts a Host. The other helpers wrap Host's wait, tap,
 * drag and lookup by object path. This state is process-wide, so the assembly attribute below runs
 * the tests one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {

	/// <summary>Starts the player in-process on a fresh persistent folder, as a user starts the app.</summary>
	public static class App {

		public static void Start(string language = "ES", string streamingAssets = null) {
			string persistent = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(persistent);
			Environment.SetEnvironmentVariable("GAME_PERSISTENT_PATH", persistent);
			Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS", streamingAssets);
			// Clears the private static instance field so that state set by an earlier test is not
			// carried into this one.
			typeof(GameState).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			Application.OpenedUrls.Clear();
			// A fixed seed makes the random choices repeat from run to run.
			UnityEngine.Random.InitState(7);
			new Host().Start(language);
		}

		/// <summary>Starts and goes on to a scene with the given age, as a user picking the level in Main.</summary>
		public static void StartAt(string scene, int age = 2, string language = "ES", string streamingAssets = null) {
			Start(language, streamingAssets);
			Wait(1f);
			GameState.Instance.ActiveUserAge = age;
			Engine.Load(scene);
			Wait(1f);
		}

		public static void Wait(float seconds) { Host.Wait(seconds); }
		public static void Tap(string path) { Host.Tap(Host.Object(path)); }
		public static void Drag(string path, float x, float y) { Host.Drag(Host.Object(path), x, y); }
		public static GameObject Find(string path) { return Host.Object(path); }
		public static string Text(string path) { return Find(path).GetComponent<tk2dTextMesh>().text; }
		public static string Sprite(string path) { return Find(path).GetComponent<tk2dBaseSprite>().CurrentSpriteName; }
		public static string Scene { get { return Engine.ActiveScene; } }
		public static int Count(string name) { return Engine.Roots().SelectMany(r => r.GetComponentsInChildren<Transform>()).Count(t => t.name == name); }
	}
}
