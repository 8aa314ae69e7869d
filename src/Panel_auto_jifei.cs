/*
 * Grants a super car once its purchase succeeds. Opening the panel records which car is being
 * bought, and success sets that car's flag and PlayerPrefs key, saves, and closes the panel.
 */
using UnityEngine;

public class Panel_auto_jifei : MonoBehaviour {

// 1: the blue super car, 2: the black one.
public int super_Car_type = 0;

	public void contrl_show_on_enter(int _type, int _state)
	{
		this.gameObject.SetActive(true);
		super_Car_type = _type;
	}

	public void handle_total_sure___success()
	{
		if(super_Car_type == 1)
		{
			totalALL_net.super_Car_blue = 1;
			// The key is the login name plus a suffix, for example player1_super_Car_blue.
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_super_Car_blue",  1 );
		}
		else if(super_Car_type == 2)
		{
			totalALL_net.super_Car_black = 1;
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_super_Car_black",  1 );
		}
		PlayerPrefs.Save();

		this.gameObject.SetActive(false);
		Panel_result.is_showing_2rd_screen = false;
	}
}
