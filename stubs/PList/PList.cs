// Stand-in for the PList class the scripts read property lists with (outside code): the parsing is
// handed on to NuGet plist-cil. The list is a dictionary whose missing keys read as null; a nested
// dictionary is a PList too, an array a List<object>, and strings, integers (int), reals (float),
// booleans, dates and data are boxed.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Claunia.PropertyList;

public class PList : Dictionary<object, object> {
	public PList() { }

	public PList(string file) { Fill(PropertyListParser.Parse(file)); }

	public void LoadFromString(string text) { Fill(PropertyListParser.Parse(Encoding.UTF8.GetBytes(text))); }

	public void PListFromString(string text) { LoadFromString(text); }

	public new object this[object key] {
		get { object value; return TryGetValue(key, out value) ? value : null; }
		set { base[key] = value; }
	}

	void Fill(NSObject root) {
		Clear();
		foreach (KeyValuePair<string, NSObject> pair in (NSDictionary)root) base[pair.Key] = Box(pair.Value);
	}

	static object Box(NSObject o) {
		switch (o) {
		case NSDictionary dict: var list = new PList(); list.Fill(dict); return list;
		case NSArray array: return array.Select(Box).ToList();
		case NSString s: return s.Content;
		case NSNumber n:
			if (n.isBoolean()) return n.ToBool();
			if (n.isInteger()) return (int)n.ToLong();
			return (float)n.ToDouble();
		default: return o.ToObject();
		}
	}
}
