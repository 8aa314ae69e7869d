// Stand-in for the iTween tweening library: ScaleTo brings the object's localScale to the target. No renderer
// shows the steps between, so the object takes the target at once.
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		target.transform.localScale = scale;
	}
}
