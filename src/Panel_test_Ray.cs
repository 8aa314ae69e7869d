using UnityEngine;

public class Panel_test_Ray : MonoBehaviour {

	public GameObject Sprite_btn_forward;
	
	

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	
	/// <summary>
	/// Calling any of these methods has no effect, since the panel keeps no state.
	/// </summary>
	public void contrl_show_on_enter()
	{

	}
	
	public void disable_Panel()
	{

	}
	
	public void enable_Panel()
	{

	}

	
	
	
}
