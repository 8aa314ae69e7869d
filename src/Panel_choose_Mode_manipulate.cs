/*
 * A component with no fields or methods of its own.
 */
using UnityEngine;

public class Panel_choose_Mode_manipulate : MonoBehaviour {

}
