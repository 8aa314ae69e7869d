using UnityEngine;

public class modify_Car : MonoBehaviour {

public int current_Car = 1;

	// The paid volume upgrade of the car being modified.
	public void change_volume_successful()
	{
		totalALL_net.Car_Volume[current_Car] ++;
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_Car_Volume" + current_Car,  totalALL_net.Car_Volume[current_Car] );
		PlayerPrefs.Save();
	}
}
