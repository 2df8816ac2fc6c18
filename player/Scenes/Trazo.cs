/*
 * Builds the Trazo drawing scene when the engine loads it. It creates the controller, a 512 by 512
 * blank tile that the painter draws on, and the tools panel, whose buttons send their click
 * methods to the controller. The panel holds the tool buttons, an undo button, and three rows of
 * tip sizes and colours. Colour buttons go through ColourButton, which forwards its stored colour
 * to the controller method chosen for its row.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Player {

	/// <summary>Trazo: the drawing tile, its painter, the tools panel and the colours.</summary>
	static class TrazoScene {

		/// <summary>A colour button of the scene: a click sends its colour to the controller's method.</summary>
		class ColourButton : MonoBehaviour {
			/// <summary>
			/// Object that receives the message; it is set to the controller's object.
			/// </summary>
			public GameObject target;
			/// <summary>
			/// Controller method that gets the colour, one of selectColor, selectPencilColor or
			/// selectWaxColor.
			/// </summary>
			public string method;
			public Color color;
			void click() { target.SendMessage(method, color); }
		}

		[Scenes]
		static void Register() {
			Engine.RegisterScene("Trazo", () => {
				Kit.Common();
				TrazoController trazo = Kit.Add<TrazoController>("TrazoController");
				tk2dSprite tile = Kit.Add<tk2dSprite>("drawTile", trazo.transform);
				tile.SetSprite(tk2dSpriteCollectionData.Make("TrazoTile", new[] { new KeyValuePair<string, Vector2>("blank", new Vector2(512f, 512f)) }), "blank");
				trazo.drawTiles = new[] { tile };
				Painter painter = Kit.Add<Painter>("Painter");
				painter.tile = tile;
				painter.controller = trazo.gameObject;
				trazo.currentPainter = painter.gameObject;
				Kit.Fill(trazo);
				// The panel is read from the controller only after Kit.Fill, so the buttons are
				// parented under whatever go_PanelTools holds at that point.
				Transform tools = trazo.go_PanelTools.transform;
				GameObject t = trazo.gameObject;
				// Names without the btn prefix get it for the object but keep their own name for
				// the method: "BigEraser" at i = 4 gives btnBigEraser, Click_BigEraser, x = 800.
				string[] buttons = { "btnRotu", "btnPencil", "btnWax", "btnEraser", "BigEraser", "SmallEraser", "Clear" };
				for (int i = 0; i < buttons.Length; i++)
					Kit.Button(buttons[i].StartsWith("btn") ? buttons[i] : "btn" + buttons[i], tools, t, "Click_" + buttons[i], 400f + 100f * i, 600f);
				Kit.Button("btnUndo", tools, t, "UnDo", 400f, 500f);
				// A row of tips and colours for each tool.
				string[] tipOf = { "Tip", "TipPen", "TipWax" }, colourOf = { "selectColor", "selectPencilColor", "selectWaxColor" };
				// Each row puts its size buttons at x 400 to 600 and its colours at x 700 to 1000,
				// with y = 400, 300 or 200: row 1, i = 2 gives btnBigTipPen calling
				// selectBigTipPen at (600, 300).
				string[] sizes = { "Small", "Medium", "Big" }, colours = { "Black", "Red", "Green", "Blue" };
				Color[] values = { Color.black, Color.red, Color.green, Color.blue };
				for (int row = 0; row < 3; row++) {
					for (int i = 0; i < sizes.Length; i++)
						Kit.Button("btn" + sizes[i] + tipOf[row], tools, t, "select" + sizes[i] + tipOf[row], 400f + 100f * i, 400f - 100f * row);
					for (int i = 0; i < colours.Length; i++) {
						// Substring(3) drops "Tip", so row 0 gives colorBlack and row 2 gives
						// colorBlackWax.
						ColourButton c = Kit.Add<ColourButton>("color" + colours[i] + tipOf[row].Substring(3), tools, 700f + 100f * i, 400f - 100f * row);
						c.target = t;
						c.method = colourOf[row];
						c.color = values[i];
						// The button calls the object's own click, which sends, for example,
						// Color.red to selectPencilColor on row 1.
						Kit.Button(c.gameObject, c.gameObject, "click");
					}
				}
				Kit.Back("CardsMenu");
			});
		}
	}
}
