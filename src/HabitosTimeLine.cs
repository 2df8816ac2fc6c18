/*
 * Holds fixed tables that map each habits song, keyed by its audio file name, to a timeline: a
 * dictionary from float positions to string names. There is one table for the ES song names and
 * one for the VAL ones. getTimeLineForSongAndLanguage picks the table from the language code and
 * returns the song's inner dictionary. The scene controller passes that dictionary into a
 * HabitoItemInfo together with the song's resource path.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// It has only static members, so both tables are built once when the type is first used and are
/// shared by every caller.
/// </summary>
public struct HabitosTimeLine {

	/// <summary>
	/// Twelve songs, six per age, named cancion_habitos_&lt;age&gt;_&lt;number&gt;_ES to match the
	/// file names built from age, position and language. Each inner dictionary starts at 0f and
	/// lists its keys in rising order. Values may repeat but keys may not: the collection
	/// initializer calls Add, and a duplicate key would throw ArgumentException when the type is
	/// initialized.
	/// </summary>
	public static Dictionary<string, Dictionary<float,string>> dictHabitosTimeLine_ES = new Dictionary<string, Dictionary<float,string>>() {
		{"cancion_habitos_1_1_ES", new Dictionary<float, string>(){ {0f, "P1_1_0-ESP"}, {5.86f, "P1_1_1"}, {8.53f, "P1_1_2"}, {10.10f, "P1_1_3"}, {11.62f, "P1_1_1"}, {14.10f, "P1_1_5"}, {20.51f, "P1_1_6"}, {23.42f, "P1_1_2"}, {24.69f, "P1_1_8"}, {26.27f, "P1_1_9"}, {29.05f, "P1_1_6"}}},
		{"cancion_habitos_1_2_ES", new Dictionary<float, string>(){ {0f, "P1_2_0-ESP"}, {4.96f, "P1_2_1"}, {9.85f, "P1_2_2-ESP"}, {14.60f, "P1_2_3-ESP"}, {24.77f, "P1_2_4"}, {29.56f, "P1_2_5"}, {34.30f, "P1_2_6"}}},
		{"cancion_habitos_1_3_ES", new Dictionary<float, string>(){ {0f, "P1_3_0-ESP"}, {5.20f, "P1_3_1"}, {7.88f, "P1_3_2"}, {10.03f, "P1_3_3"}, {15.21f, "P1_3_4"}, {17.98f, "P1_3_3"}, {26.46f, "P1_3_6"}, {28.80f, "P1_3_7"}, {31.30f, "P1_3_1"}}},
		{"cancion_habitos_1_4_ES", new Dictionary<float, string>(){ {0f, "P1_4_0-ESP"}, {5.27f, "P1_4_1"}, {8.34f, "P1_4_2"}, {10.97f, "P1_4_3-ESP"}, {13.82f, "P1_4_1"}, {16.32f, "P1_4_2"}, {18.84f, "P1_4_3-ESP"}, {23.28f, "P1_4_7"}, {25.91f, "P1_4_8"}, {28.49f, "P1_4_9-ESP"}, {31.17f, "P1_4_10-ESP"}, {35.29f, "P1_4_1"}, {37.62f, "P1_4_2"}, {40.29f, "P1_4_3-ESP"}, {43.12f, "P1_4_1"}, {45.73f, "P1_4_2"}, {48.13f, "P1_4_3-ESP"}}},
		{"cancion_habitos_1_5_ES", new Dictionary<float, string>(){ {0f, "P1_5_0-ESP"}, {5.90f, "P1_5_1"}, {18.40f, "P1_5_2"}, {21.27f, "P1_5_3"}, {24.20f, "P1_5_4"}}},
		{"cancion_habitos_1_6_ES", new Dictionary<float, string>(){ {0f, "P1_6_0-ESP"}, {6.37f, "P1_6_1"}, {12.37f, "P1_6_2"}, {18.50f, "P1_6_3"}, {26.11f, "P1_6_4"}}},

		{"cancion_habitos_2_1_ES", new Dictionary<float, string>(){ {0f, "P2_1_0-ESP"}, {3.44f, "P2_1_1"}, {13.12f, "P2_1_2"}, {22.42f, "P2_1_3"}, {31.98f, "P2_1_4"}}},
		{"cancion_habitos_2_2_ES", new Dictionary<float, string>(){ {0f, "P2_2_0-ESP"}, {5.56f, "P2_2_1"}, {8.27f, "P2_2_2"}, {10.79f, "P2_2_3"}, {13.73f, "P2_2_4"}, {16.10f, "P2_2_5"}, {21.58f, "P2_2_6"}}},
		{"cancion_habitos_2_3_ES", new Dictionary<float, string>(){ {0f, "P2_3_0-ESP"}, {4.20f, "P2_3_1"}, {15.30f, "P2_3_2"}, {20.61f, "P2_3_3"}, {24.90f, "P2_3_4"}, {30.52f, "P2_3_5"}}},
		{"cancion_habitos_2_4_ES", new Dictionary<float, string>(){ {0f, "P2_4_0-ESP"}, {4.50f, "P2_4_1"}, {12.73f, "P2_4_2"}, {18.60f, "P2_4_3"}, {24.51f, "P2_4_4"}, {32.35f, "P2_4_5"}, {39.24f, "P2_4_6"}}},
		{"cancion_habitos_2_5_ES", new Dictionary<float, string>(){ {0f, "P2_5_0-ESP"}, {8.48f, "P2_5_1"}, {16.98f, "P2_5_2"}, {24.90f, "P2_5_3"}, {33.10f, "P2_5_4"}}},
		{"cancion_habitos_2_6_ES", new Dictionary<float, string>(){ {0f, "P2_6_0-ESP"}, {7.89f, "P2_6_1"}, {15.20f, "P2_6_2"}, {18.90f, "P2_6_3"}}},
	};

	/// <summary>
	/// The same twelve songs with the _VAL suffix, matching the VAL language code that the file
	/// names carry. The positions differ slightly from the ES table for the same song; for example,
	/// the second entry of song 1_1 is at 6.12f here versus 5.86f there.
	/// </summary>
	public static Dictionary<string, Dictionary<float,string>> dictHabitosTimeLine_CAT = new Dictionary<string, Dictionary<float,string>>() {
		{"cancion_habitos_1_1_VAL", new Dictionary<float, string>(){ {0f, "P1_1_0-CAT"}, {6.12f, "P1_1_1"}, {8.68f, "P1_1_2"}, {10.10f, "P1_1_3"}, {11.81f, "P1_1_1"}, {14.59f, "P1_1_5"}, {20.59f, "P1_1_6"}, {23.05f, "P1_1_2"}, {24.66f, "P1_1_8"}, {26.34f, "P1_1_9"}, {29.21f, "P1_1_6"}}},
		{"cancion_habitos_1_2_VAL", new Dictionary<float, string>(){ {0f, "P1_2_0-CAT"}, {4.98f, "P1_2_1"}, {9.85f, "P1_2_2-CAT"}, {14.85f, "P1_2_3-CAT"}, {24.10f, "P1_2_4"}, {29.20f, "P1_2_5"}, {34.55f, "P1_2_6"}}},
		{"cancion_habitos_1_3_VAL", new Dictionary<float, string>(){ {0f, "P1_3_0-CAT"}, {5.22f, "P1_3_1"}, {8.03f, "P1_3_2"}, {10.35f, "P1_3_3"}, {15.41f, "P1_3_4"}, {18.00f, "P1_3_3"}, {26.42f, "P1_3_6"}, {28.30f, "P1_3_7"}, {31.10f, "P1_3_1"}}},
		{"cancion_habitos_1_4_VAL", new Dictionary<float, string>(){ {0f, "P1_4_0-CAT"}, {5.50f, "P1_4_1"}, {8.32f, "P1_4_2"}, {10.80f, "P1_4_3-CAT"}, {13.10f, "P1_4_1"}, {15.95f, "P1_4_2"}, {18.94f, "P1_4_3-CAT"}, {23.16f, "P1_4_7"}, {25.60f, "P1_4_8"}, {28.52f, "P1_4_9-CAT"}, {31.05f, "P1_4_10-CAT"}, {35.00f, "P1_4_1"}, {37.20f, "P1_4_2"}, {40.29f, "P1_4_3-CAT"}, {42.78f, "P1_4_1"}, {45.69f, "P1_4_2"}, {48.25f, "P1_4_3-CAT"}}},
		{"cancion_habitos_1_5_VAL", new Dictionary<float, string>(){ {0f, "P1_5_0-CAT"}, {5.94f, "P1_5_1"}, {18.17f, "P1_5_2"}, {21.20f, "P1_5_3"}, {24.06f, "P1_5_4"}}},
		{"cancion_habitos_1_6_VAL", new Dictionary<float, string>(){ {0f, "P1_6_0-CAT"}, {6.17f, "P1_6_1"}, {12.40f, "P1_6_2"}, {18.49f, "P1_6_3"}, {26.25f, "P1_6_4"}}},

		{"cancion_habitos_2_1_VAL", new Dictionary<float, string>(){ {0f, "P2_1_0-CAT"}, {3.70f, "P2_1_1"}, {13.25f, "P2_1_2"}, {22.77f, "P2_1_3"}, {32.45f, "P2_1_4"}}},
		{"cancion_habitos_2_2_VAL", new Dictionary<float, string>(){ {0f, "P2_2_0-CAT"}, {5.45f, "P2_2_1"}, {8.36f, "P2_2_2"}, {10.88f, "P2_2_3"}, {13.71f, "P2_2_4"}, {16.20f, "P2_2_5"}, {21.61f, "P2_2_6"}}},
		{"cancion_habitos_2_3_VAL", new Dictionary<float, string>(){ {0f, "P2_3_0-CAT"}, {5.40f, "P2_3_1"}, {15.15f, "P2_3_2"}, {20.61f, "P2_3_3"}, {25.18f, "P2_3_4"}, {30.18f, "P2_3_5"}}},
		{"cancion_habitos_2_4_VAL", new Dictionary<float, string>(){ {0f, "P2_4_0-CAT"}, {3.94f, "P2_4_1"}, {12.64f, "P2_4_2"}, {18.95f, "P2_4_3"}, {24.14f, "P2_4_4"}, {32.83f, "P2_4_5"}, {39.20f, "P2_4_6"}}},
		{"cancion_habitos_2_5_VAL", new Dictionary<float, string>(){ {0f, "P2_5_0-CAT"}, {8.39f, "P2_5_1"}, {16.99f, "P2_5_2"}, {24.67f, "P2_5_3"}, {32.83f, "P2_5_4"}}},
		{"cancion_habitos_2_6_VAL", new Dictionary<float, string>(){ {0f, "P2_6_0-CAT"}, {7.78f, "P2_6_1"}, {15.20f, "P2_6_2"}, {19.47f, "P2_6_3"}}}
	};

	/// <summary>
	/// The song key must exist in the chosen table, or the Dictionary indexer throws
	/// KeyNotFoundException. Example: age 2, language VAL and the third song give the key
	/// cancion_habitos_2_3_VAL; the VAL table is chosen, and the returned dictionary holds six
	/// entries from 0f to 30.18f.
	/// </summary>
	public static Dictionary<float, string> getTimeLineForSongAndLanguage (string songKeyInDictionary, string language) {
		switch (language) {
			case "ES":
				// Returns the stored inner dictionary itself, not a copy, so any change made by
				// the receiver alters the shared table for later loads.
				return dictHabitosTimeLine_ES [songKeyInDictionary];
			case "VAL":
				return dictHabitosTimeLine_CAT [songKeyInDictionary];
			// Any code other than ES or VAL also reads the ES table.
			default:
				return dictHabitosTimeLine_ES [songKeyInDictionary];
		}
	}
}
