using System.Collections;
using UnityEngine;

/// <summary>
/// Counting viewer: the number tiles (ArrastreContarNumeroScript) hand over the number dragged
/// from them; the right number on a result container stays there, a wrong one goes back to its
/// tile.
/// </summary>
public class ContarScript : GeneralControllerScript {

	public AudioSource audioSourceDown;

	void Start () {
		initCard();
		foreach (Page page in listPages) page.SuccessGoals = page.ListContainersPrefabs.Count;
		calculateMaxFails();
		initPages();
		showInfoBox();
	}

	protected override void showElements () {
		if (card.ImageBackGround.Length > 0) {
			sprBackground.SetSprite(spriteCollectionData, UtilitiesViewers.stringWithoutExtension(card.ImageBackGround));
			sprBackground.SortingOrder = -1;
			sprBackground.GetComponent<MeshRenderer>().enabled = true;
		}
		foreach (GameObject prefab in currentPage.ListContainersPrefabs) {
			prefab.GetComponent<ContainerScript>().MainController = gameObject;
			prefab.GetComponent<ContainerScript>().showContainer();
		}
		foreach (GameObject prefab in currentPage.ListStaticsPrefabs) {
			prefab.GetComponent<StaticScript>().MainController = gameObject;
			prefab.GetComponent<StaticScript>().showStatics();
		}
	}

	public void playAudioDown () {
		audioSourceDown.Play();
	}

	/// <summary>
	/// A number released over a free container whose result it is stays there, as part of the
	/// page. Any other release counts a fail and the number goes back to its tile and away.
	/// </summary>
	public IEnumerator releaseNumber (GameObject numeroMovil) {
		int numero = numeroMovil.GetComponent<PrefabNumeroArrastreContarScript>().numero;
		foreach (GameObject container in currentPage.ListContainersPrefabs) {
			Bounds bounds = container.GetComponent<BoxCollider>().bounds;
			if (!getListContainersUsed().Contains(container) && container.GetComponent<ContainerScript>().Container.Result == numero
			    && bounds.Contains(new Vector3(numeroMovil.transform.position.x, numeroMovil.transform.position.y, bounds.center.z))) {
				getListContainersUsed().Add(container);
				numeroMovil.transform.parent = currentPage.PageContainer.transform;
				numeroMovil.transform.position = new Vector3(container.transform.position.x, container.transform.position.y, numeroMovil.transform.position.z);
				currentPage.SuccessCounter++;
				playAudioSuccess();
				yield break;
			}
		}
		Fails++;
		playAudioFail();
		foreach (ArrastreContarNumeroScript tile in FindObjectsOfType<ArrastreContarNumeroScript>()) {
			if (tile.numero == numero) iTween.MoveTo(numeroMovil, tile.transform.position, 0.3f);
		}
		yield return new WaitForSeconds(0.3f);
		Destroy(numeroMovil);
	}
}
