/*
 * Swaps this panel for the map-choosing panel it references.
 */
using UnityEngine;

public class Panel_design_jifei : MonoBehaviour {

public GameObject Panel_chooseMap;

	public void handle_to___Panel_chooseMap()
	{
		this.gameObject.SetActive(false);
		Panel_chooseMap.SetActive(true);
	}
}
