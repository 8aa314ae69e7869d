using UnityEngine;
using System.Collections;

public class Panel_Loading : MonoBehaviour {

public float loading_time = 1f;

	// Loading the race is the engine's work; when it is done the loading panel hides.
	public void contrl_show_on_enter()
	{
		this.gameObject.SetActive(true);
		StartCoroutine(finish_loading());
	}

	IEnumerator finish_loading()
	{
		yield return new WaitForSeconds(loading_time);
		totalALL_net.instance.hide_loading();
	}
}
