/*
 * Runs a paged shop panel whose buy buttons either grant rewards straight away or start a store
 * purchase through IAPTools, depending on IAPTools.isNoIAPVersion. Every buy handler first refuses
 * when has_pass_test_Time is set or has_jifei_from_web is not. Store purchases are refused while
 * IAPTools.isNowBuying is set. The grant methods add coins, skill cards or in-game items to the
 * static totals in totalALL_net and save them to PlayerPrefs under the player's login name.
 * Returning clears the is_showing_2rd_screen flags of several panels and reopens the screen named
 * by enter_from_type, and on iPhone builds Awake shifts the top-left group by aspect ratio.
 */
using UnityEngine;

public class Panel_shop : MonoBehaviour {
	
/// <summary>
/// Set by whoever opens the shop. On return, 1 shows the car again, 2 opens map choice and 3 opens
/// item upgrades; any other value only reactivates chooseCar03.
/// </summary>
public static int enter_from_type = 1;	

/// <summary>
/// Coin amounts by index, with index 0 holding 0. jifei_point_Normal__success reads entries 1 to 4,
/// and buy_money_RMB uses the same indices.
/// </summary>
public static int[] buy_money_Num = new int[13] 
 { 0, 1500, 8888, 16888, 38888, 230000, 360000, 488000, 625000, 788000, 825000, 988000, 9995000 }; 
 
public static int[] buy_money_RMB = new int[13] 
 { 0, 2, 5, 8, 15, 10, 15, 20, 25, 40, 45, 60, 65 }; 
 
 
/// <summary>
/// Skill card counts by index. jifei_point_Normal_SkillClip__success reads only entries 1 and 2.
/// </summary>
public static int[] buy_skill_clip_Num = new int[13] 
 { 0, 1, 10, 100, 200, 300, 500, 488000, 625000, 788000, 825000, 988000, 9995000 }; 
 
public static int[] buy_skill_clip_RMB = new int[13] 
 { 0, 2, 15, 6, 8, 10, 15, 20, 25, 40, 45, 60, 65 }; 
 
 
public static int[] auto_jifei__money_Num = new int[9] 
 { 0, 2888, 8888, 16888, 38888, 230000, 360000, 488000, 625000}; 
 
public static int[] auto_jifei__money_RMB = new int[9] 
 { 0, 2,      5,        8,        15,     10,      15,      20,      25}; 
	

public GameObject Middle__01;
private int phone_type = 999;	// 机型分类
	
/// <summary>
/// Pages run from 1 to total_page and wrap in both directions. page_obj needs an entry for every
/// page, because page p shows page_obj[p - 1].
/// </summary>
private int total_page = 6;
	
public GameObject[] page_obj = new GameObject[2];	
	
/// <summary>
/// Static, so the last page viewed is remembered and shown again the next time the shop opens.
/// </summary>
public static int current_page = 1;
public GameObject Left_top_01_obj;
	
public UILabel wanjia_name_label;
	
public GameObject IAP_Obj;
private IAPTools IAP_Tools;
public Vector3  begin_localScale = new Vector3(0.7f,0.7f,0.7f);
public Vector3  end_localScale = new Vector3(0.9f,0.9f,0.9f); 
public float	do_iTween_time = 0.5f;
public GameObject total_itween_obj;


/// <summary>
/// Coin and skill card amounts granted by the new-comer, worth and ultimate gift handlers.
/// </summary>
private int gold_new_comer_gift = 6888;
private int gold_worth_gift = 18888;

private int clip__new_comer_gift = 3;
private int clip__worth_gift = 8;
private int clip__ultimate_gift = 15;
	
	
	
	
	
	
	// 判断屏幕分辨率，返回类型分类
	int decide___phone_type(int Screen_width, int Screen_height)
	{
		// Uses the same aspect-ratio bands as the settings panel. For example, 1920x1080 is type
		// 1, 800x480 is type 3 and a ratio of 1.6 is type 5; anything outside the bands stays 999.
		int phone_type_temp = 999;
		
		float compare_Rate = (float)Screen_width/Screen_height;
		
		if(compare_Rate >= 1.77f&&compare_Rate <= 1.78f)
		{
			phone_type_temp = 1;		
		}
		
		else if(compare_Rate >= 1.7f&&compare_Rate <= 1.71f)
		{
			phone_type_temp = 2;		
		}
		
		// 800*480，1.666开始
		else if(compare_Rate >= 1.66f&&compare_Rate <= 1.67f)
		{
			phone_type_temp = 3;		
		}		

		// 1280*854，1.5开始
		else if(compare_Rate >= 1.49f&&compare_Rate <= 1.51f)
		{
			phone_type_temp = 4;		
		}		

		else if(compare_Rate >= 1.59f&&compare_Rate <= 1.61f)
		{
			phone_type_temp = 5;		
		}	

		return phone_type_temp;
		
	}



	void Awake()
	{
		if(totalALL_net.is_iPhone_Version == false)
		{
			return;
		}
		
		int Screen_width = Screen.width;
		int Screen_height = Screen.height;
		
		phone_type = decide___phone_type(Screen_width,Screen_height);
		
		if(totalALL_net.is_check_iPhone_resolution == true )
		{
			phone_type = totalALL_net.check_iPhone_Type;
		}

		
		// Moves the top-left group horizontally by type while keeping y. Type 4 also narrows the
		// whole panel to 0.97 in x, and 999 changes nothing.
		switch(phone_type)
		{
			case 1:
				Left_top_01_obj.transform.localPosition =  new Vector3(-95,
																	   46.9854f,
																	   0);
				break;
				
			case 2:
				Left_top_01_obj.transform.localPosition =  new Vector3(-95,
																	   46.9854f,
																	   0);
				break;	
				
			case 3:
				Left_top_01_obj.transform.localPosition =  new Vector3(-75,
																	   46.9854f,
																	   0);
				break;	
			
			case 4:
				Left_top_01_obj.transform.localPosition =  new Vector3(-14,
																	   46.9854f,
																	   0);	
						
				this.gameObject.transform.localScale = new Vector3(0.97f,1f,1f);			   
				break;	
				
			case 5:
				Left_top_01_obj.transform.localPosition =  new Vector3(-14,
																	   46.9854f,
																	   0);	
				break;					
		}
	}
	
	
	
	
	
	public void assign_playerName()
	{
		wanjia_name_label.text = totalALL_net.player_name;
	}
	
	
	
	
	
	// Use this for initialization
	void Start () {
		
		// The IAP tool is found by tag at Start. When none is found, IAP_Tools stays null, yet the
		// store branches below call buyItem on it.
		IAP_Obj =  GameObject.FindWithTag("jifei");
		
		if(IAP_Obj != null)
		{
			IAP_Tools = IAP_Obj.GetComponent<IAPTools>();
		}

		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	
	
	public void contrl_show_on_enter()
	{
		// Shows the remembered page, then plays the entry scale tween.
		decide_show_from_page(current_page);
		
		
		// 开始做ｉＴｗｅｅｎ
		do_iTween_for_enter_Show();
	}
	
	
	
	
	
	
	// 根据current_page， 决定展示哪个页面
	// 初始化直接开启第一个
	void decide_show_from_page( int _current_page )
	{
		// Hides every page first, so exactly one page is visible afterwards.
		for(int i = 0; i < page_obj.Length; i++)
		{
			page_obj[i].SetActive(false);
		}
		
		page_obj[_current_page-1].SetActive(true);
	}
	
	
	
	void btn_next_page()
	{
		// Paging is locked while a store purchase is in progress.
		if(IAPTools.isNowBuying == true)
		{
			return;
		}
		
		current_page++;
		
		// With six pages, "next" from page 6 wraps to page 1, and "last" from page 1 wraps to page
		// 6.
		if(current_page > total_page)
		{
			current_page = 1;
		}
		
		decide_show_from_page(current_page);	
		
	}
	
	
	void btn_last_page()
	{
		if(IAPTools.isNowBuying == true)
		{
			return;
		}
		
		current_page--;
		
		if(current_page < 1)
		{
			current_page = total_page;
		}
		
		decide_show_from_page(current_page);	
	}
	
	
	
	// 开始做ｉＴｗｅｅｎ展现，每个字符对话框都要做这个，这是展现类型
void do_iTween_for_enter_Show()
{
		
		total_itween_obj.transform.localScale = begin_localScale;
	
		start_iTween();
}	
	
// 开始做ｉＴｗｅｅｎ展现，每个字符对话框都要做这个，这是展现类型
public void start_iTween()
{
		
		iTween.ScaleTo(total_itween_obj,end_localScale,do_iTween_time);

}	
	
	
	
	
	void btn_return()
	{
		if(IAPTools.isNowBuying == true)
		{
			return;
		}
		
		
		// Clears the shared dialog flags of the other panels so their buttons respond again once
		// the shop closes.
		chooseCar03.is_showing_2rd_screen = false;
		modify_Car_02.is_showing_2rd_screen = false;
		chooseMap02.is_showing_2rd_screen = false;
		Panel_daoju_before_StartGame.is_showing_2rd_screen = false;
		Panel_up_daoju.is_showing_2rd_screen = false;
		chooseMap02.is_showing_2rd_screen = false;
		Panel_daoju_girl.is_showing_2rd_screen = false;
			
		// Hides the shop and brings back the car screen before handling the screen the shop was
		// opened from.
		this.gameObject.SetActive (false);	
			chooseCar03.instance.active_itself();
			chooseCar03.instance.make_girl_Face___to_ChooseCar();
		
		handle_back_from_type( enter_from_type );
		
	}

	void handle_back_from_type(int _type)
	{
		switch( _type )
		{
			case 1:
				about_CarModels.instance.can__show_Car();
			break;
			
			case 2:
				chooseCar03.instance.active_ChooseMap();
				break; 
			
			case 3:
				chooseCar03.instance.active_Daoju_up();
				break; 			
			
		
			
		}
		
	}
	
	
	void btn_buy_gold_month()
	{
		if(totalALL_net.has_pass_test_Time == true)
		{
			return;
		}

		if(totalALL_net.has_jifei_from_web == false)
		{
			return;
		}

		// When isNoIAPVersion is false, the month card is granted directly. Otherwise store item 4
		// is bought, unless a purchase is already running.
		if(IAPTools.isNoIAPVersion == false)
		{
			handle_gold_month_success();
		}
		else
		{
			if(IAPTools.isNowBuying == true)
			return;			
			
			IAP_Tools.buyItem(4); 			
		}
		
	}
	
	
	public void handle_gold_month_success()
	{
		totalALL_net.instance.handle_sucess__gold_month();

	}
	
	
	void btn_buy_money(GameObject obj)
	{
		if(totalALL_net.has_pass_test_Time == true)
		{
			return;
		}
		
		if(totalALL_net.has_jifei_from_web == false)
		{
			return;
		}

		string obj_name = obj.name;
		
		// The button name holds the pack number after its first 13 characters. int.Parse throws if
		// the rest is not numeric.
		int index = int.Parse(obj_name.Substring(13));
		
		
		// The direct path grants pack n from buy_money_Num[n], while the store path buys item n -
		// 1. So pack 2 either grants 8888 coins or buys item 1; numbers outside 1 to 4 do nothing.
		if(IAPTools.isNoIAPVersion == false)
		{
			switch(index)
			{
				case 1:
					jifei_point_Normal__success(1);
					break;
					
				case 2:
					jifei_point_Normal__success(2);
					break;
					
				case 3:
					jifei_point_Normal__success(3);
					break;	
				
				case 4:
					jifei_point_Normal__success(4);
					break;										
			}
		}
		else
		{
			if(IAPTools.isNowBuying == true)
				return;
						
			switch(index)
			{
				case 1:
					IAP_Tools.buyItem(0);
					break;
					
				case 2:
					IAP_Tools.buyItem(1);
					break;
					
				case 3:
					IAP_Tools.buyItem(2);
					break;	
				
				case 4:
					IAP_Tools.buyItem(3);
					break;										
			}	
			
		}

	}
	
	
	
	void btn_buy_skill_clip(GameObject obj)
	{
		if(totalALL_net.has_pass_test_Time == true)
		{
			return;
		}
		
		if(totalALL_net.has_jifei_from_web == false)
		{
			return;
		}

		string obj_name = obj.name;
		
		// The pack number follows the first 22 characters of the button name. Only pack 1 is
		// handled: it is granted directly or bought as store item 5.
		int index = int.Parse(obj_name.Substring(22));
		
		if(IAPTools.isNoIAPVersion == false)
		{
			switch(index)
			{
				case 1:
					jifei_point_Normal_SkillClip__success(1);
					break;
					
			}
		}
		else
		{
			if(IAPTools.isNowBuying == true)
				return;
				
			switch(index)
			{
				case 1:
					IAP_Tools.buyItem(5);
					break;
					
			}			
		}
		
		
	}
	
	
	// 首充
	public void jifei_point_01_success()
	{
		// The first charge adds 68400 coins and records the flag under the player's key; any later
		// charge adds 38000.
		if(totalALL_net.first_charge == 0)
		{
			totalALL_net.your_money += 68400;
			totalALL_net.first_charge = 1;
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_first_charge",  1 );
		}
		else
		{
			totalALL_net.your_money += 38000;
		}
		
		
		// Coins are saved after either branch, and this Save also writes out the first-charge
		// flag.
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_your_money",  totalALL_net.your_money);
		PlayerPrefs.Save();
	}
	
	// 铜币
	public void jifei_point_Normal__success(int _order_index)
	{
		 // count stays 0 for an order index outside 1 to 4, so the balance is saved unchanged.
		 int count = 0;
		 switch(_order_index)
		 {
			case 1:
				count = buy_money_Num[1];
				break;
				
			case 2:
				count = buy_money_Num[2];
				break;	

			case 3:
				count = buy_money_Num[3];
				break;	

			case 4:
				count = buy_money_Num[4];
				break;					
		 }
		 
		 // 加钱
		totalALL_net.your_money += count;
		
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_your_money",  totalALL_net.your_money);
		PlayerPrefs.Save();
	}
	
	// 技能卡
	public void jifei_point_Normal_SkillClip__success(int _order_index)
	{
		 // Indexes 1 and 2 read 1 and 10 cards from buy_skill_clip_Num; any other index adds
		 // nothing.
		 int count = 0;
		 switch(_order_index)
		 {
			case 1:
				count = buy_skill_clip_Num[1];
				break;
				
			case 2:
				count = buy_skill_clip_Num[2];
				break;	
				
		 }
		 
		 // 加技能卡
		totalALL_net.all_skill__clip_Num += count;
		
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_all_skill__clip_Num",  totalALL_net.all_skill__clip_Num );
		PlayerPrefs.Save();
	}	
	
	
	
	// new_comer_gift
	void btn_buy_new_comer_gift()
	{
		if(totalALL_net.has_pass_test_Time == true)
		{
			return;
		}
		
		if(totalALL_net.has_jifei_from_web == false)
		{
			return;
		}

		// For the three gift buttons, the in-progress check comes before the branch, so it also
		// blocks the direct grant. Their store items are 12, 13 and 14.
		if(IAPTools.isNowBuying == true)
			return;		
			
		if(IAPTools.isNoIAPVersion == false)
		{
			handle_success__new_comer_gift();
		}
		else
		{
			IAP_Tools.buyItem(12); 			
		}	
		
	}	

	
		// worth_gift
		void btn_buy_worth_gift()
		{
			if(totalALL_net.has_pass_test_Time == true)
			{
				return;
			}
			
			if(totalALL_net.has_jifei_from_web == false)
			{
				return;
			}

			if(IAPTools.isNowBuying == true)
				return;		
				
			if(IAPTools.isNoIAPVersion == false)
			{
				handle_success__worth_gift();
			}
			else
			{
				IAP_Tools.buyItem(13); 			
			}	
			
		}			
		
	
		// ultimate_gift
		void btn_buy_ultimate_gift()
		{
			if(totalALL_net.has_pass_test_Time == true)
			{
				return;
			}
			
			if(totalALL_net.has_jifei_from_web == false)
			{
				return;
			}

			if(IAPTools.isNowBuying == true)
				return;		
				
			if(IAPTools.isNoIAPVersion == false)
			{
				handle_success__ultimate_gift();
			}
			else
			{
				IAP_Tools.buyItem(14); 			
			}	
			
		}			
	
	
	
		void btn_01_new_gift()
		{
			if(totalALL_net.has_pass_test_Time == true)
			{
				return;
			}
			
			if(totalALL_net.has_jifei_from_web == false)
			{
				return;
			}

			if(IAPTools.isNowBuying == true)
				return;		
				
			// These three buttons act only when isNoIAPVersion is true, starting store items 16,
			// 17 and 18; they have no direct grant.
			if(IAPTools.isNoIAPVersion == true)
			{
				IAP_Tools.buyItem(16); 			
			}	
		}
		void btn_02_new_gift()
		{
			if(totalALL_net.has_pass_test_Time == true)
			{
				return;
			}
			
			if(totalALL_net.has_jifei_from_web == false)
			{
				return;
			}

			if(IAPTools.isNowBuying == true)
				return;		
				
			if(IAPTools.isNoIAPVersion == true)
			{
				IAP_Tools.buyItem(17); 			
			}	
		}
		void btn_03_new_gift()
		{
			if(totalALL_net.has_pass_test_Time == true)
			{
				return;
			}
			
			if(totalALL_net.has_jifei_from_web == false)
			{
				return;
			}

			if(IAPTools.isNowBuying == true)
				return;		
				
			if(IAPTools.isNoIAPVersion == true)
			{
				IAP_Tools.buyItem(18); 			
			}	
		}		
		public void handle_success__new_comer_gift()
		{
			// Adds 6888 coins and 3 skill cards, grants car 3 through chooseCar03, and stores the
			// gift as bought (1). The single Save at the end writes every key.
			totalALL_net.your_money += gold_new_comer_gift;
			
			
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_your_money",  
							 totalALL_net.your_money );
						 
			
			totalALL_net.all_skill__clip_Num += clip__new_comer_gift;
			
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_all_skill__clip_Num",  
							 totalALL_net.all_skill__clip_Num );
			
			
			
		chooseCar03.instance.handle_sucess_buy_car_RMB( 3 );
		
			
			totalALL_net.has_buy_new_comer_gift = 1;
			
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_has_buy_new_comer_gift",  
							 totalALL_net.has_buy_new_comer_gift );	

        PlayerPrefs.Save();
								 
		}
		
		public void handle_success__worth_gift()
		{
			// Adds 18888 coins, 8 skill cards and 10 of each of the four in-game items, with each
			// value saved under its own key.
			totalALL_net.your_money += gold_worth_gift;
			
			
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_your_money",  
							 totalALL_net.your_money );
						 
			
			totalALL_net.all_skill__clip_Num += clip__worth_gift;
			
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_all_skill__clip_Num",  
							 totalALL_net.all_skill__clip_Num );
				
			
			
			totalALL_net.missile_inGame_Num += 10;
			totalALL_net.invincible_inGame_Num += 10;
			totalALL_net.spider_inGame_Num += 10;
			totalALL_net.danqi_inGame_Num += 10;
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_missile_inGame_Num",  
							 									totalALL_net.missile_inGame_Num );	
							 
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_invincible_inGame_Num",  
							 									totalALL_net.invincible_inGame_Num );	
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_spider_inGame_Num",  
							 									totalALL_net.spider_inGame_Num );	
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_danqi_inGame_Num",  
							 									totalALL_net.danqi_inGame_Num );	
			
        PlayerPrefs.Save();
		}		
		
		
		public void handle_success__ultimate_gift()
		{
		// Grants the month card through totalALL_net first, then adds 15 skill cards and grants
		// car 9. The final Save writes out the card count.
		Debug.Log("9999999994444444");
			// 先加月卡时长。
			totalALL_net.instance.handle_sucess__gold_month();
			
		Debug.Log("999999999555555");
			totalALL_net.all_skill__clip_Num += clip__ultimate_gift;
			
		PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_all_skill__clip_Num",  
							 totalALL_net.all_skill__clip_Num);	
		Debug.Log("99999999966666");
		chooseCar03.instance.handle_sucess_buy_car_RMB( 9 );
		Debug.Log("99999999977777");
			
		
	    PlayerPrefs.Save();
		}
		
		
		public void handle_btn_01_new_gift()
		{
			// Adds 5 of each of the four in-game items and saves each one.
			totalALL_net.missile_inGame_Num += 5;
			totalALL_net.invincible_inGame_Num += 5;
			totalALL_net.spider_inGame_Num += 5;
			totalALL_net.danqi_inGame_Num += 5;
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_missile_inGame_Num",  
							 									totalALL_net.missile_inGame_Num );	
							 
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_invincible_inGame_Num",  
							 									totalALL_net.invincible_inGame_Num );	
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_spider_inGame_Num",  
							 									totalALL_net.spider_inGame_Num );	
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_danqi_inGame_Num",  
							 									totalALL_net.danqi_inGame_Num );			
			
			
        PlayerPrefs.Save();
		}	
		public void handle_btn_02_new_gift()
		{
			// Adds 8 skill cards and saves the new total.
			totalALL_net.all_skill__clip_Num += 8;
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_all_skill__clip_Num",  
							 									totalALL_net.all_skill__clip_Num );
						
			
	        PlayerPrefs.Save();
		}	
		public void handle_btn_03_new_gift()
		{
			// Adds 16888 coins and 4 skill cards, then saves both.
			totalALL_net.your_money += 16888;
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_your_money",  
							 									totalALL_net.your_money );
			
			
			totalALL_net.all_skill__clip_Num += 4;
			
			PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_all_skill__clip_Num",  
							 									totalALL_net.all_skill__clip_Num );
											
			

	        PlayerPrefs.Save();
		}
		
	
	
}
