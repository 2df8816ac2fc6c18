// Stand-in for JSONObject (the outside JSON helper the app's Downloader reads server replies with):
// parses the text with System.Text.Json. Only the constructor the app calls.
using System.Text.Json;

public class JSONObject {
	JsonElement root;

	/// <summary>Parses str; text that is not JSON (an empty reply) gives a null object, as the helper's does.</summary>
	public JSONObject(string str, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false) {
		try {
			using (JsonDocument doc = JsonDocument.Parse(str))
				root = doc.RootElement.Clone();
		}
		catch (JsonException) { }
	}
}
