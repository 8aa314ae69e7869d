// Stand-in for the standard-asset camera script SmoothFollow: the distance and height at which the camera follows
// the car. Moving the camera after the car is the engine's work, which is not here.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public float distance = 10.0f;
	public float height = 5.0f;
}
