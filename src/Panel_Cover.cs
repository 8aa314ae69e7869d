using UnityEngine;

public class Panel_Cover : MonoBehaviour {

public static Panel_Cover instance;

public GameObject Panel_setup_obj;

	void Awake()
	{
		instance = this;
	}

	public void handle_on_Return_from_other_Screen()
	{
		this.gameObject.SetActive(true);
	}

	// The settings open in the cover's place; their return brings the cover back (show_state 101).
	void btn_setup()
	{
		Panel_setup.show_state = 101;
		this.gameObject.SetActive(false);
		Panel_setup_obj.GetComponent<Panel_setup>().contrl_show_on_enter(1);
	}
}
