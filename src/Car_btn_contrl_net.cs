/*
 * Holds the in-race control settings. It shows or hides the touch buttons according to
 * totalALL_net.manipulate_type, and works out each skill's cool-down from the levels kept on
 * totalALL_net.
 */
using UnityEngine;

public class Car_btn_contrl_net : MonoBehaviour {

public static int camera_type = 0;

public GameObject touch_contrl_btns;

public float base_CD_time = 30f;
public float CD_step_each_lv = 2f;
public float danqi_CD;
public float invincible_CD;
public float spider_CD;
public float missile_CD;

	// manipulate_type 0 steers with the touch buttons, 1 with gravity.
	public void btn_toggle_Manipulate_from_Setup()
	{
		// Any other value leaves the buttons as they are.
		if(totalALL_net.manipulate_type == 0)
		{
			touch_contrl_btns.SetActive(true);
		}
		else if(totalALL_net.manipulate_type == 1)
		{
			touch_contrl_btns.SetActive(false);
		}
	}

	// Each CD level shortens that skill's cool-down by one step.
	public void decide_things_for_CD()
	{
		// With the defaults, level 3 gives 30 - 2 * 3 = 24 seconds.
		danqi_CD = base_CD_time - CD_step_each_lv * totalALL_net.danqi__CD_lv;
		invincible_CD = base_CD_time - CD_step_each_lv * totalALL_net.invincible__CD_lv;
		spider_CD = base_CD_time - CD_step_each_lv * totalALL_net.spider__CD_lv;
		missile_CD = base_CD_time - CD_step_each_lv * totalALL_net.missile__CD_lv;
	}
}
