/*
 * On success it lets the shop grant the newcomer gift, then hides itself.
 */
using UnityEngine;

public class Panel_new_comer : MonoBehaviour {

	public void handle_suc___new_comer_gift()
	{
		totalALL_net.instance.Panel_shop_scrpit.handle_success__new_comer_gift();
		this.gameObject.SetActive(false);
	}
}
