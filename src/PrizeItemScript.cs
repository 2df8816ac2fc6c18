/*
 * Holds references to a lock object, a prize object and a show sound, with no behaviour of its
 * own.
 */
using UnityEngine;

public class PrizeItemScript : MonoBehaviour
{
	public GameObject goCandado;

	public GameObject goPrize;

	public AudioSource audioSourceShow;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
