using UnityEngine;

/// <summary>
/// Shows how many of the page's objectives have been found, as "found/total" in its text mesh.
/// </summary>
public class ObjetivosCounterScript : MonoBehaviour {

	private int totalObjetivos;
	private int objetivosConseguidos;

	public void initWithTotalObjetivos(int total)
	{
		totalObjetivos = total;
		objetivosConseguidos = 0;
		showCount();
	}

	public void addObjetivoConseguido()
	{
		objetivosConseguidos++;
		showCount();
	}

	private void showCount()
	{
		tk2dTextMesh text = GetComponent<tk2dTextMesh>();
		if (text != null) text.text = objetivosConseguidos + "/" + totalObjetivos;
	}
}
