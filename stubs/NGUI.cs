// Stand-ins for the NGUI widgets that the scripts use: a label's text and a scroll bar's value. Drawing them is
// the renderer's work, which is not here.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UIScrollBar : MonoBehaviour
{
	public float scrollValue;
}
