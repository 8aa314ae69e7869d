using UnityEngine;
using System.Collections;

public class Billboard : MonoBehaviour {

public string notice_URL = "http://www.gamehost.example/notice.txt";

	public void get_NoticeFromWeb()
	{
		StartCoroutine(get_Notice());
	}

	// The notice's first line is its text and its second line its link. On an error nothing changes.
	IEnumerator get_Notice()
	{
		WWW www = new WWW(notice_URL);
		yield return www;

		if(www.error != null)
		{
			Debug.Log("error notice is :" + www.error);
			yield break;
		}

		string[] lines = www.text.Split('\n');
		totalALL_net.notice_01 = lines[0].Trim();
		totalALL_net.notice_03_URL = lines.Length > 1 ? lines[1].Trim() : string.Empty;
		totalALL_net.instance.Instantiate_Notice();
	}
}
