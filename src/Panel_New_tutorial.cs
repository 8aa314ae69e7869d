using UnityEngine;

public class Panel_New_tutorial : MonoBehaviour {

public static int current_step = 1;

public GameObject[] step_pages;

	// Only the page of that step (page step-1) is shown.
	public void contrl_show_from_step(int _step)
	{
		this.gameObject.SetActive(true);

		for(int i = 0; i < step_pages.Length; i++)
		{
			step_pages[i].SetActive(i == _step-1);
		}
	}
}
