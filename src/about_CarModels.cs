/*
 * The most recently awoken instance becomes static. can__show_Car only activates its object.
 */
using UnityEngine;

public class about_CarModels : MonoBehaviour {

public static about_CarModels instance;

	void Awake()
	{
		instance = this;
	}

	public void can__show_Car()
	{
		this.gameObject.SetActive(true);
	}
}
