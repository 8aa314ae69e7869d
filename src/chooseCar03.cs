/*
 * The car-choosing screen. It records a car bought with money in totalALL_net and PlayerPrefs,
 * turns the girl model to a fixed angle, and opens the map or item-upgrade panels it holds.
 */
using UnityEngine;

public class chooseCar03 : MonoBehaviour {

public static bool is_showing_2rd_screen = false;
public static chooseCar03 instance;

public Transform girl_model;
public Vector3 girl_angles_ChooseCar = new Vector3(0,180,0);
public GameObject Panel_chooseMap;
public GameObject Panel_up_daoju;

	void Awake()
	{
		instance = this;
	}

	// A car bought with money is owned, under the key that totalALL_net.data_handle reads.
	public void handle_sucess_buy_car_RMB(int car_index)
	{
		// car_index must lie within yourCar_has_Bought; index 2, for example, writes the key
		// ending _Car2.
		totalALL_net.yourCar_has_Bought[car_index] = 1;
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_Car" + car_index,  1 );
		PlayerPrefs.Save();
	}

	public void active_itself()
	{
		this.gameObject.SetActive(true);
	}

	public void make_girl_Face___to_ChooseCar()
	{
		girl_model.eulerAngles = girl_angles_ChooseCar;
	}

	public void active_ChooseMap()
	{
		Panel_chooseMap.SetActive(true);
	}

	public void active_Daoju_up()
	{
		Panel_up_daoju.SetActive(true);
	}
}
