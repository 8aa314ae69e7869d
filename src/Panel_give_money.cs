using UnityEngine;

public class Panel_give_money : MonoBehaviour {

public int give_money_Num = 1000;

	public void control_show_on_enter()
	{
		this.gameObject.SetActive(true);
	}

	// The day's gift is paid and its time stored, so it shows no more that day.
	void btn_get_money()
	{
		totalALL_net.your_money += give_money_Num;
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_your_money",  totalALL_net.your_money );
		totalALL_net.instance.save_the_Date_of_last_GiveMoney_time();

		totalALL_net.show_give_money = false;
		chooseCar03.is_showing_2rd_screen = false;
		this.gameObject.SetActive(false);
	}
}
