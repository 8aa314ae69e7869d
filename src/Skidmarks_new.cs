/*
 * Keeps the skid-mark objects. Clearing destroys each one, then empties the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Skidmarks_new : MonoBehaviour {

public List<GameObject> marks = new List<GameObject>();

	public void clear_marks()
	{
		for(int i = 0; i < marks.Count; i++)
		{
			Destroy(marks[i]);
		}
		marks.Clear();
	}
}
