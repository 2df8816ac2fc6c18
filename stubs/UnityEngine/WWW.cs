// Stand-in for UnityEngine.WWW: files and file:// URLs read from disk; http(s) fetched for real
// through HttpClient. The setting GAME_SERVER (for example http://127.0.0.1:8080) takes the place
// of every host the code names, so runs and tests reach a server on this machine; without it no
// host is called and the request ends with a "cannot resolve" error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {

	public class WWW : IDisposable {
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		static readonly List<WWW> inFlight = new List<WWW>();
		public readonly string url;
		volatile bool done;
		bool asked;
		byte[] data;
		string errorText;
		long received, total;
		Task task;

		public WWW(string url) {
			this.url = url;
			if (url.StartsWith("http://") || url.StartsWith("https://")) {
				string server = Environment.GetEnvironmentVariable("GAME_SERVER");
				if (string.IsNullOrEmpty(server)) { errorText = "Cannot resolve destination host"; done = true; return; }
				var uri = new Uri(url);
				string local = server.TrimEnd('/') + uri.PathAndQuery;
				lock (inFlight) inFlight.Add(this);
				task = Task.Run(() => Fetch(local));
				return;
			}
			string path = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
			try { data = File.ReadAllBytes(Uri.UnescapeDataString(path)); }
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException) { errorText = "Couldn't open file " + path; }
			done = true;
		}

		async Task Fetch(string local) {
			try {
				using (HttpResponseMessage response = await client.GetAsync(local, HttpCompletionOption.ResponseHeadersRead)) {
					if (!response.IsSuccessStatusCode) { errorText = (int)response.StatusCode + " " + response.ReasonPhrase; return; }
					total = response.Content.Headers.ContentLength ?? 0;
					var buffer = new MemoryStream();
					using (Stream s = await response.Content.ReadAsStreamAsync()) {
						var chunk = new byte[16384];
						int n;
						while ((n = await s.ReadAsync(chunk, 0, chunk.Length)) > 0) { buffer.Write(chunk, 0, n); received += n; }
					}
					data = buffer.ToArray();
				}
			}
			catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is IOException) { errorText = e.Message; }
			finally { done = true; lock (inFlight) inFlight.Remove(this); }
		}

		/// <summary>Called each frame: gives a request in flight up to one frame of real time to arrive.</summary>
		internal static void WaitFrame() {
			Task[] pending;
			lock (inFlight) pending = inFlight.Select(w => w.task).Where(t => t != null).ToArray();
			if (pending.Length > 0) Task.WaitAll(pending, TimeSpan.FromSeconds(Time.deltaTime));
		}

		/// <summary>As in Unity, a request read at once (a file, no server) is not done yet at its first check: a coroutine waiting on it gives up a frame.</summary>
		public bool isDone { get { if (task == null && !asked) { asked = true; return false; } return done; } }
		public float progress { get { return done ? 1f : total > 0 ? (float)received / total : 0f; } }
		public string error { get { return done ? errorText : null; } }
		public byte[] bytes { get { return done && errorText == null ? data : new byte[0]; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { Texture2D t = Texture2D.FromBytes(bytes); t.name = Path.GetFileNameWithoutExtension(url); return t; } }
		public AudioClip audioClip { get { return GetAudioClip(false); } }
		/// <summary>A request that failed gives no clip.</summary>
		public AudioClip GetAudioClip(bool threeD) { return error != null ? null : AudioClip.FromBytes(bytes, Path.GetFileNameWithoutExtension(url)); }
		/// <summary>The video: its sound is the file's own bytes read as a clip when they are a WAV.</summary>
		public MovieTexture movie { get { return new MovieTexture { name = Path.GetFileNameWithoutExtension(url), audioClip = GetAudioClip(false) }; } }
		public void Dispose() { }
	}
}
