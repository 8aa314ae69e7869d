/*
 * Turns every car sound on or off by the shared sound-effect setting, which is on only when it
 * equals 1.
 */
using UnityEngine;

public class NewDriving_net : MonoBehaviour {

public AudioSource[] car_sounds;

	public void handle_for__soundeffect()
	{
		for(int i = 0; i < car_sounds.Length; i++)
		{
			car_sounds[i].enabled = (totalALL_net.sound_Effect == 1);
		}
	}
}
