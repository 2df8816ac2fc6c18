/*
 * Data holder for one song's lyrics keyed by start time, with the keys copied into a list for
 * access by index.
 */
using System.Collections.Generic;

public class KaraokeSong {

	public int level;
	public int id;
	public string title;

	public Dictionary<float, string> dictLyrics;
	public List<float> listKeys;
}
