/*
 * A component with no fields or methods of its own.
 */
using UnityEngine;

public class Panel_girl_ctrl : MonoBehaviour {

}
