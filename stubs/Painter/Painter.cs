// Stand-in for the painting component of the "Trazo" scene (outside code), which TrazoController
// drives by messages on its currentPainter object: tools (brush, pencil, wax, erasers), their tips,
// the colour, undo, clear. While the pointer is held over the tile it paints the tool's strokes into
// a Texture2D the size of the tile, keeps one undo step a stroke, and after each change sends the
// controller UpdateTile with { tile index, texture }.
using System.Collections.Generic;
using UnityEngine;

public class Painter : MonoBehaviour {
	public tk2dSprite tile;
	public GameObject controller;
	public int tileIndex;

	// Radius in pixels of the small, medium and big tip of each tool.
	static readonly int[] brush = { 3, 6, 12 }, pencil = { 1, 2, 4 }, wax = { 4, 8, 14 };
	int[] tool = brush;
	int tip = 1;
	int eraser;
	Color color = Color.black;
	bool shouldDraw = true;
	Texture2D texture;
	readonly List<Color[]> undo = new List<Color[]>();
	bool stroking;
	Vector2 last;

	void Start() {
		Vector2 size = tile.CurrentSprite.size;
		texture = new Texture2D((int)size.x, (int)size.y);
	}

	void Update() {
		if (!Input.GetMouseButton(0) || !shouldDraw) { stroking = false; return; }
		// The pointer in the tile's pixels; the tile's bounds are centred on its position.
		Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition) - tile.transform.position;
		Vector3 size = tile.GetBounds().size;
		Vector2 at = new Vector2((p.x / size.x + 0.5f) * texture.width, (p.y / size.y + 0.5f) * texture.height);
		if (!stroking) {
			if (at.x < 0 || at.y < 0 || at.x >= texture.width || at.y >= texture.height) return;
			undo.Add(texture.GetPixels());
			stroking = true;
			last = at;
		}
		int r = eraser > 0 ? eraser : tool[tip];
		int steps = Mathf.Max(1, (int)(Vector2.Distance(last, at) / Mathf.Max(1, r / 2)));
		for (int s = 0; s <= steps; s++) Dot(Vector2.Lerp(last, at, s / (float)steps), r);
		last = at;
		Changed();
	}

	void Dot(Vector2 c, int r) {
		for (int y = -r; y <= r; y++)
			for (int x = -r; x <= r; x++) {
				int px = (int)c.x + x, py = (int)c.y + y;
				if (x * x + y * y > r * r) continue;
				if (eraser > 0) texture.SetPixel(px, py, Color.clear);
				else if (tool != wax || (px + 2 * py) % 5 != 0) texture.SetPixel(px, py, color); // wax leaves a grain
			}
	}

	void Changed() {
		texture.Apply();
		controller.SendMessage("UpdateTile", new object[] { tileIndex, texture });
	}

	void Pick(int[] t, int size) { tool = t; tip = size; eraser = 0; }
	void SelectBrush() { Pick(brush, 1); }
	void SelectPencil() { Pick(pencil, 1); }
	void SelectWax() { Pick(wax, 1); }
	void SelectSmallTip() { Pick(brush, 0); }
	void SelectMediumTip() { Pick(brush, 1); }
	void SelectBigTip() { Pick(brush, 2); }
	void SelectSmallPencil() { Pick(pencil, 0); }
	void SelectMediumPencil() { Pick(pencil, 1); }
	void SelectBigPencil() { Pick(pencil, 2); }
	void SelectSmallWax() { Pick(wax, 0); }
	void SelectMediumWax() { Pick(wax, 1); }
	void SelectBigWax() { Pick(wax, 2); }
	void SelectSmallEraser() { eraser = 6; }
	void SelectBigEraser() { eraser = 16; }
	void SetColor(Color c) { color = c; }
	void SetShouldDraw(bool draw) { shouldDraw = draw; }
	void ShowDraw() { Changed(); }

	void ResetBackground() {
		undo.Clear();
		texture.SetPixels(new Color[texture.width * texture.height]);
		Changed();
	}

	void UnDoTexture() {
		if (undo.Count == 0) return;
		texture.SetPixels(undo[undo.Count - 1]);
		undo.RemoveAt(undo.Count - 1);
		Changed();
	}
}
