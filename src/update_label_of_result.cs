/*
 * Keeps a UI label showing a silver count that is set through assign_sliver_count__value; the
 * label is rewritten every frame.
 */
using UnityEngine;


// 这个脚本是用于在结算时显示银币数量
public class update_label_of_result : MonoBehaviour {

public UILabel ui_label;
public int sliver_count = 199;
public int gold_count = 20;


// Use this for initialization
	void Start () {
	
	}
	
void Update()
{
	ui_label.text =""+sliver_count;
}

public void assign_sliver_count__value(int sliver_Count, int gold_Count)
{
	sliver_count = sliver_Count;
	gold_count = gold_Count;
}


	
	    
}
