using UnityEngine;

public class Utilities
{
	/// <summary>
	/// Tint for the success image; white leaves it as drawn.
	/// </summary>
	public static Color getColor1()
	{
		return Color.white;
	}
}
