/*
 * Holds only a static flag, which Panel_auto_jifei clears after a purchase.
 */
using UnityEngine;

public class Panel_result : MonoBehaviour {

public static bool is_showing_2rd_screen = false;

}
