using UnityEngine;

public class Panel_Cover : MonoBehaviour {

public static Panel_Cover instance;

	void Awake()
	{
		instance = this;
	}

	public void handle_on_Return_from_other_Screen()
	{
		this.gameObject.SetActive(true);
	}
}
