/*
 * Registers itself as the shared instance on Awake. On success it hands the grant to the shop,
 * then closes.
 */
using UnityEngine;

public class Panel_firstCharge : MonoBehaviour {

public static Panel_firstCharge instance;

	void Awake()
	{
		instance = this;
	}

	public void handle_total_Suc()
	{
		totalALL_net.instance.Panel_shop_scrpit.jifei_point_01_success();
		this.gameObject.SetActive(false);
	}
}
