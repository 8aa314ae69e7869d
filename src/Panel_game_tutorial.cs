using UnityEngine;

public class Panel_game_tutorial : MonoBehaviour {

public GameObject[] tutorial_pages;
private int current_page = 0;

	public void contrl_show_on_enter()
	{
		this.gameObject.SetActive(true);
		current_page = 0;
		show_current_page();
	}

	// Each click moves to the next page; after the last one the tutorial closes.
	public void handle_for__specified_click_btns()
	{
		current_page++;

		if(current_page >= tutorial_pages.Length)
		{
			this.gameObject.SetActive(false);
			return;
		}

		show_current_page();
	}

	void show_current_page()
	{
		for(int i = 0; i < tutorial_pages.Length; i++)
		{
			tutorial_pages[i].SetActive(i == current_page);
		}
	}
}
