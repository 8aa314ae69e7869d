/*
 * Registers itself as the static instance on Awake, and can switch on every camera in its list.
 */
using UnityEngine;

public class scene01_control_net : MonoBehaviour {

public static scene01_control_net instance;

public Camera[] specified_Cameras;

	void Awake()
	{
		instance = this;
	}

	public void enable_all_specified_Camera()
	{
		for(int i = 0; i < specified_Cameras.Length; i++)
		{
			specified_Cameras[i].enabled = true;
		}
	}
}
