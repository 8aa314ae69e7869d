using UnityEngine;

public class startMatch : MonoBehaviour {

public int begin_Number = 3;
public int count_Number = 3;

	// The start count-down goes back to its first number.
	public void resetParameter()
	{
		count_Number = begin_Number;
	}
}
