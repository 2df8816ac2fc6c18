/*
 * Start makes a cube showing a 128 by 128 texture filled red pixel by pixel; the closing Apply
 * uploads the SetPixel changes, without which the cube would not show them.
 */
using UnityEngine;

public class initPaint : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Texture2D initTexture = new Texture2D(128,128);

		GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cube.GetComponent<Renderer>().material.mainTexture = initTexture;

		for (int i =0; i < initTexture.height; i++) 
		{
			for (int j =0; j < initTexture.width; j++) 
			{
				Color color = Color.red;
				initTexture.SetPixel (j,i, color);
			}
		}
		initTexture.Apply();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
