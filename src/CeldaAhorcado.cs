using UnityEngine;

/// <summary>
/// Holds the letter a hangman cell stands for.
/// </summary>
public class CeldaAhorcado : MonoBehaviour
{

    public string letra;



	// Use this for initialization
	void Start ()
    {


	}

	// Update is called once per frame
	void Update ()
    {
	
	}
}
