// Stand-in for TextMeshPro: a text component that keeps its text and colour and draws nothing.
using UnityEngine;

namespace TMPro {
	public class TextMeshPro : MonoBehaviour {
		public string text = "";
		public Color color = Color.white;
		public float fontSize = 36f;
		public float lineSpacing;
	}
}
