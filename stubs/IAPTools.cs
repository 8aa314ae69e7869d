// Stand-in for the in-app purchase plug-in (billing), which can't be had here. There is no store behind it: it
// answers unpaid, so nothing is granted and isNowBuying is false again. Only a test's own call may make it answer
// paid (test_answers_paid); then it hands the index to totalALL_net.instance.handle_total_success, as the store's
// answer does.
using UnityEngine;

public class IAPTools : MonoBehaviour
{
	// true: purchases go to the store; false is the test version, whose shop grants at once. Only a test sets it false.
	public static bool isNoIAPVersion = true;
	public static bool isNowBuying = false;
	public static bool test_answers_paid = false;

	public void buyItem(int index)
	{
		isNowBuying = true;
		Debug.Log("store: item " + index + (test_answers_paid ? " paid" : " unpaid"));
		isNowBuying = false;
		if (test_answers_paid)
		{
			totalALL_net.instance.handle_total_success(index);
		}
	}
}
