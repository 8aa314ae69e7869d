/*
 * Holds only a static flag, shared by every instance and starting false.
 */
using UnityEngine;

public class Panel_daoju_girl : MonoBehaviour {

public static bool is_showing_2rd_screen = false;

}
