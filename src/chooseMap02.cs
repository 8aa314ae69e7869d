/*
 * Holds only a static flag, shared by every instance and starting false.
 */
using UnityEngine;

public class chooseMap02 : MonoBehaviour {

public static bool is_showing_2rd_screen = false;

}
