/*
 * Keeps the player's saved state in static fields and runs one persistent MonoBehaviour that loads
 * that state from PlayerPrefs, drives the main camera, skybox, sounds and news notices, and passes
 * purchase results on to the panels that handle them. Awake calls data_handle, which either reads
 * every value stored under the current login-name prefix or, on a first run, writes defaults for
 * them. Start then publishes the instance, keeps the shared scene objects alive across loads,
 * picks a skybox and may open the daily give-money panel. Coroutines handle the web charging
 * check, notice timing and delayed UI resets. The daily gold and give-money features save
 * timestamps as strings and later parse them back with Convert.ToDateTime.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text;

public class totalALL_net : MonoBehaviour {
	
	public static int is_cast_shadow = 1;
	
	/// <summary>
	/// Set elsewhere; reset__is_Camera___missile clears it two seconds after it is called.
	/// </summary>
	public static bool is_Camera___missile = false;
	
	public static bool is_trying_superCar = false;
	public static int is_trying_superCar__ST = 0;
	
	public Panel_girl_ctrl Panel_girl_ctrl_script;
	
	bool is_Must_set_Camera;
	
	/// <summary>
	/// Only the value 1 counts as on: handle_for_backMusic and every play method here compare
	/// against 1, so any other number means off.
	/// </summary>
	public static int back_Music = 1;
	public static int sound_Effect = 1;
	public static int manipulate_type = 0;
	
	public static int game_Match_type = 1;
	
	public static bool is_iPhone_Version = true;
	public static bool is_check_iPhone_resolution = false;
	public static int check_iPhone_Type = 3;
	
	public static int Game_manipulate_type = 2;
	
	public static int shop_02_enter_state = 0;
	
	public static bool has_finish_game = false;
	public static int game_drive_type = 1;
	public static int create_Room_type = 1;
	public static int player_team_color___danji = 1;
	/// <summary>
	/// Selects between two name sources. At 0, Start copies player_name into the label. At 1, the
	/// name setters and first-run setup replace the name with the "ttbcd_PlayerNickName" pref.
	/// </summary>
	public static int  Version_is_Danji_or_Net = 0;
		
	public static  int  has_finish_tutorial = 0;
	public static  int  has_finish_New_tutorial = 0;
	public static  int  has_finish_Shop_tutorial = 0;
	
	
	public  static int lap_add_need_already_Value = 150;
	public static int stagePass_need_lap = 3;	
	public static int playerCar_current_PaiMing = 1;
	
	
	
	public AsyncOperation  async;
			
	public static int state_Value = 5;
		
	public static bool has_do_once=false;
	/// <summary>
	/// Starts true and stays true unless the web response, once trimmed, is exactly "nojifei".
	/// </summary>
	public static bool has_jifei_from_web = true; 
	/// <summary>
	/// Only decide_has_pass_test_Time writes this field, and it only ever sets it to true.
	/// </summary>
	public static bool has_pass_test_Time = false;   
   
	/// <summary>
	/// get_is_can_jifei_FromWeb picks this address or the test address below, depending on
	/// IAPTools.isNoIAPVersion.
	/// </summary>
	public string is_can_jifei___URL = "http://www.gamehost.example/ttbcd.txt";
	public string is_can_jifei___URL_Test = "http://www.gamehost.example/ttbcd_test.txt";
	/// <summary>
	/// Holds the body of the last successful response from the charging check.
	/// </summary>
	string content_from_web = string.Empty;
	
	
		
	/// <summary>
	/// data_handle runs in Awake and replaces this initializer before any Start reads it.
	/// </summary>
	public static  string player_name = "99999";
	public static float sound_Volume_size = 1.0f;
	public static int sound_Volume_type = 4;
	
	
	/// <summary>
	/// Used as a signal value. Update treats any value other than 999 as a request, sets it back to
	/// 999 and then calls handle_success___for_design, so each change is handled only once.
	/// </summary>
	public static  int design_jifei_Value = 999;
	
	
	/// <summary>
	/// data_handle reads this with GetFloat and no default, so a returning save without the key
	/// loads 0. The first-run branch does not write it, so the initializer stays in memory until
	/// something else sets it.
	/// </summary>
	public static  float challege_time_record = 110;	
	
	
	/// <summary>
	/// Indexed from 1 to Map_nb; slot 0 is not read or written by data_handle.
	/// </summary>
	public static int [] Car_god__is_Rank_first = new int[31];
	public static  int [] modify_er_car_has_modify= new int[11];
	
	public static bool isShopping = false;
	public static bool isModifying = false;
	public static bool is_introduce_car = false;
	public static bool isDialogue_money = false;
	
	/// <summary>
	/// Loaded from the value of the "has played" marker key, which the first-run branch writes as
	/// 1.
	/// </summary>
	public static int Open_stage_Num=1;
	/// <summary>
	/// Map arrays are 1-based: slots 1 to 30 hold the maps and slot 0 is left unused. The prices
	/// repeat the same ten values for each block of ten maps.
	/// </summary>
	public static int [] Map_has_Bought = new int[31];
	public static int [] Map_price= new int[31]    {0,
																	100 , 32500, 33500, 32500, 34500, 36500, 37500, 35500, 37500, 38500 ,
																	100 , 32500, 33500, 32500, 34500, 36500, 37500, 35500, 37500, 38500 ,
																	100 , 32500, 33500, 32500, 34500, 36500, 37500, 35500, 37500, 38500 };
	
		
		
	
	
	/// <summary>
	/// Car arrays are 1-based in the same way, with slots 1 to Car_nb and slot 0 priced at 0.
	/// </summary>
	public static int [] yourCar_has_Bought = new int[11];
	public static int [] carPriceNew= new int[11]    {0,
																	100 , 8888,16888, 26888, 31888,31888, 38888, 66888, 88888, 88888};
	
	/// <summary>
	/// Slots 1 to 4 match the has_girl slots that handle_new_data__first fills.
	/// </summary>
	public static int [] girl_PriceNew = new int[5]    {0,
							100 , 8888,18888, 28888};
	
	
	/// <summary>
	/// Used only by data_handle's first-run branch: each default is raised to the matching temp
	/// value when that is larger, so values placed here before Awake survive a fresh save. Example:
	/// temp_your_money 500 gives your_money 500 instead of 150.
	/// </summary>
	public static int temp_your_money = 0; 
	public static int [] temp_yourCar_has_Bought = new int[11];
	public static int [] temp_Map_has_Bought = new int[31];
	
	public static int [] temp_Car_Volume = new int[11];
	public static int [] temp_Car_Torque = new int[11];
	public static int [] temp_Car_MaxSpeed = new int[11];
	public static int [] temp_Car_NO2_Speed = new int[11];
	public static int [] temp_Car_Throttle = new int[11];
	
	
	/// <summary>
	/// Upper bound of every car loop. The car arrays have 11 slots and are used from index 1, so
	/// this value must stay at 10 or below.
	/// </summary>
	public static int Car_nb = 10;
	public static int [] Car_Volume = new int[11];
	public static int [] Car_Torque = new int[11];
	public static int [] Car_MaxSpeed = new int[11];
	public static int [] Car_NO2_Speed = new int[11];
	public static int [] Car_Throttle = new int[11];
	/// <summary>
	/// Set to 1 for every car on a first run.
	/// </summary>
	public static int [] car_total_lv = new int[11]; 
	
	public static int super_Car_blue = 0;	
	public static int super_Car_black = 0;	
	
	public static int [] level_up_price = new int[5]    { 1850, 2150, 2450, 2750, 3000	};
	public static int  Volume_level_up_price = 500;
	
	
	/// <summary>
	/// Unlike the other per-map arrays, this one is 0-based: loops run from 0 to Map_nb-1. New
	/// saves fill it with the placeholder "ZanWu".
	/// </summary>
	public static   string [] currentRank_for_each_stage = new string[30];
	
	/// <summary>
	/// Best times are indexed from 1 to Map_nb. A first run stores 999999 in each slot, so any real
	/// finish time is lower.
	/// </summary>
	public static float [] mapbestTime = new float[31];
	public static string [] mapbestTimeString = new string[31];
	/// <summary>
	/// Upper bound of the map loops. It fits both the 31-slot 1-based arrays and the 30-slot
	/// 0-based rank array only while it stays at 30 or below.
	/// </summary>
	public static int Map_nb = 30;
	
	public static int Up_daoju_missile = 0;
	public static int Up_daoju_danqi = 0;
	public static int Up_daoju_invincible = 0;	
	public static int Up_MaxSpeed_inGame = 0;
	
	/// <summary>
	/// These initializers are always replaced in Awake: data_handle either loads the stored counts
	/// or sets them to 0 on a first run.
	/// </summary>
	public static int missile_inGame_Num = 10;
	public static int invincible_inGame_Num = 10;
	public static int spider_inGame_Num = 10;
	public static int danqi_inGame_Num = 10;
	
	public AudioClip audio_finishTrigger;
	/// <summary>
	/// Plays only when sound_Effect is 1. PlayClipAtPoint creates a temporary source at the NGUI
	/// camera's position, so Camera_NGUI must be assigned.
	/// </summary>
	public void play_audio_finishTrigger(){
		if(sound_Effect == 1){
			AudioSource.PlayClipAtPoint(audio_finishTrigger,Camera_NGUI.transform.position); 
		}
	}	
	public AudioClip audio_gold_money___Trigger;
	public void play_audio_gold_money___Trigger(){
		if(sound_Effect == 1){
			AudioSource.PlayClipAtPoint(audio_gold_money___Trigger,Camera_NGUI.transform.position); 
		}
	}	
	
	/// <summary>
	/// The result arrives later, through the coroutine. Code that reads has_jifei_from_web straight
	/// after this call still sees the earlier value, which defaults to true.
	/// </summary>
	public void decide___has_jifei_from_web(){
		StartCoroutine(get_is_can_jifei_FromWeb());
	}
	/// <summary>
	/// Sends one GET request and sets has_jifei_from_web from the result. A network error or any
	/// body other than "nojifei" leaves charging enabled.
	/// </summary>
	private IEnumerator get_is_can_jifei_FromWeb(){
		
		string connect_URL = is_can_jifei___URL;
		// The test address is used when isNoIAPVersion is false; the main address is used only
		// when it is true.
		if(!IAPTools.isNoIAPVersion){
			connect_URL = is_can_jifei___URL_Test;
		}
		
		WWW www = new  WWW(connect_URL);
		// Suspends the coroutine until the WWW request finishes, either with a result or with an
		// error.
		yield return www;
   	    // A failed request counts as "charging enabled", so the client never turns charging off
   	    // because of an error.
   	    if(www.error != null){
			Debug.Log("error jifei is :"  +  www.error);
			has_jifei_from_web = true;
		}else{
			content_from_web = www.text; 
			// The comparison is exact and case-sensitive after trimming whitespace. For example,
			// "NoJifei" leaves the flag true.
			if(content_from_web.Trim().Equals("nojifei")){
				has_jifei_from_web = false;
			}else{
				has_jifei_from_web = true;
			}
		}
	}
	/// <summary>
	/// Sets the flag when the current year reaches a fixed threshold. If it has not, the flag is
	/// still set when the month reaches a fixed threshold. The month is checked only when the year
	/// test fails.
	/// </summary>
	private void decide_has_pass_test_Time(){
		DateTime TodayDate_time = System.DateTime.Now;
		
		if(TodayDate_time.Year >= 2016  ){
			has_pass_test_Time = true;
		}else if(TodayDate_time.Month >= 2  ){
			has_pass_test_Time = true;
		}else{
		}
	}
	
	
	/// <summary>
	/// Deactivates the main camera and returns it to a neutral state: no skybox, SmoothFollow off,
	/// zero local position and rotation, and a 60-degree field of view. enable_SmoothFollow can
	/// then start from known values.
	/// </summary>
	public void handle_on__back_ChooseCar(){
		MainCamera.SetActive(false);		
		skybox_on_mainCamera.material = null;
		MainCamera.GetComponent<SmoothFollow>().enabled = false;
		MainCamera.transform.localPosition = new Vector3(0,0,0);
		MainCamera.transform.eulerAngles = new Vector3(0,0,0);
		MainCamera.GetComponent<Camera>().fieldOfView = 60;
	}
	
	/// <summary>
	/// Performs the same reset as handle_on__back_ChooseCar but leaves the camera active.
	/// </summary>
	public void handle_on__back_ChooseCar__old(){
		MainCamera.SetActive(true);
		
		
		skybox_on_mainCamera.material = null;
		MainCamera.GetComponent<SmoothFollow>().enabled = false;
		MainCamera.transform.localPosition = new Vector3(0,0,0);
		MainCamera.transform.eulerAngles = new Vector3(0,0,0);
		MainCamera.GetComponent<Camera>().fieldOfView = 60;
	}
	
	
	/// <summary>
	/// Moves the camera to a fixed far point with zero rotation, then turns on SmoothFollow with
	/// distance 10 and height 5, so the follow script takes over positioning from there.
	/// </summary>
	public void enable_SmoothFollow(){
		MainCamera.transform.localPosition = new Vector3(-3500,1000,-2000);
		MainCamera.transform.eulerAngles = new Vector3(0,0,0);
		MainCamera.GetComponent<SmoothFollow>().enabled = true;
		MainCamera.GetComponent<Camera>().fieldOfView = 60;
		
		MainCamera.GetComponent<SmoothFollow>().distance = 10;
		MainCamera.GetComponent<SmoothFollow>().height = 5;
		
		if(is_Must_set_Camera){
			Car_btn_contrl_net.camera_type = 1;
		}
	}
		
	public Panel_choose_Mode_manipulate Panel_choose_Mode_manipulate_scipt;
	
	
	public GameObject NGUI;
	public GameObject Directional_light;
	public GameObject About_show_CarModels;
	
	float sc_width;
	float sc_height;
	float sc_rate;	
	
	/// <summary>
	/// Assigned in Start, not in Awake, so it is null for any other script that reads it during its
	/// own Awake.
	/// </summary>
	public static totalALL_net instance;
	
			
	public GameObject Panel_loading_obj;
	
	
	/// <summary>
	/// Is 0 until a name is submitted through Get_inputName_Map or afer_check_inputName_02, which
	/// set it to 1 and store it.
	/// </summary>
	public static int player_Name_once;
	public UILabel wanjia_name_label;	
	public UILabel wanjia_name_label_02_shop;
	
	
	
	public Panel_design_jifei Panel_design___jifei;
	
	
	/// <summary>
	/// data_handle loads each of these flags under the login prefix or resets it to 0 on a first
	/// run. The *_count fields are counters stored next to their flags.
	/// </summary>
	public static int new_comer;
	public static int first_get_first;
	public static int man_of_man;
	public static int fly;
	public static int reposition;
	public static int velocity;
	public static int first;
	public static int second;
	public static int third;
	public static int last;
	public static int about_Us;
	public static int xiaoqiang;
	public static int xiaoqiang_count;
	public static int darling;
	public static int new_trip;
	public static int trip_all_place;
	public static int sell_iceCream;
	public static int city_manager;
	public static int new_car;
	public static int soul_king;
	public static int rich_boy;
	public static int friend_of_jiangli;
	
	
	public static int landOwener;
	public static int velocity_forward;
	public static int fute_friend;
	public static int time_forward;
	public static int cross_time;
	public static int friend_of_audi;
	public static int challege_yourself;
	public static int top3;
	public static int top10;
	public static int top30;
	public static int city_manager_02;
	public static int car_god;
	public static int always_second;
	public static int always_second_count;
	public static int respect_king;
	public static int respect_king_count;
	public static int knife_cow;
	public static int modify_er;
	public static int land_Owner_big;
	
	public static int first_charge;
	
	
	
	public static int jifei_between_add;
	
	
	/// <summary>
	/// Written by handle_show_give_money: the time since playGame_lastTime.
	/// </summary>
	public System.TimeSpan timeSpan_Show_Give_Money;
	public static int is_first_give_Money = 0;
	
	//*the Panels are used for hide and show 
	public GameObject Panel_gameBtn;
	public GameObject MainCamera_parent;
	public GameObject MainCamera;
	public GameObject Camera_NGUI;
	public GameObject Panel_tutorial;
	public GameObject Panel_Give_money;
	public GameObject Panel_gameStart;
	public GameObject Camera_small_map;
	public GameObject Panel_Modify_Car;
	public GameObject Panel_loading;
	public GameObject Panel_result_obj;
	public GameObject Panel_setup_obj;
	/// <summary>
	/// Read from MainCamera in Start. contrl_Scene_skybox and the camera reset methods need Start
	/// to have run first.
	/// </summary>
	Skybox skybox_on_mainCamera;
	/// <summary>
	/// Its default is DateTime.MinValue, so the first call to handle_show_Notice sees a very large
	/// gap and passes the 30-minute check.
	/// </summary>
	public DateTime date_Notice_000 ;	
	public TimeSpan timeSpan_Notice;
	/// <summary>
	/// Blocks overlapping notice fetches. It is set when a fetch starts and cleared 15 seconds
	/// later by reset_notice_show.
	/// </summary>
	public bool is_showing_notice;
	public Panel_new_comer Panel_new_comer_scrpit;
	
	
	public Panel_shop Panel_shop_scrpit;
	
	
	public Panel_auto_jifei Panel_auto_jifei_scrpit;
	
	public static string notice_01;
	/// <summary>
	/// Instantiate_Notice compares this to string.Empty to decide whether the notice keeps its
	/// collider.
	/// </summary>
	public static string notice_03_URL;
	
	
  public GameObject updateNotice_prefab;
  
  public Transform Position_for_Notice; 	
  
  public GameObject Panel_notice_of_news;
  
  public AudioSource bk_music__Auido;
  
  public Transform Camera_NGUI__Posi;
  
  public GameObject Panel_auto_jifei__obj;
  public GameObject Panel_game_tutorial_obj;
		
  
  public GameObject delay_show__backGround_obj;
  
  
  
  
  public Skidmarks_new Skidmarks_new_script;
  
  
  
  
  public GameObject [] Danji_things;
  
  
  /// <summary>
  /// Stored per login. When the key is missing, data_handle falls back to 0 here and 1.0887 for
  /// gravity_Rate.
  /// </summary>
  public static int SpecialEffects = 0;
  
  
  public static float gravity_Rate = 1.0887f;
  
  public Panel_New_tutorial Panel_New_tutorial_script;
  
  /// <summary>
  /// Parsed with Convert.ToDateTime by handle_show_give_money. The initializer lies more than a day
  /// in the past, so a new player's first check finds the gift due.
  /// </summary>
  public static string playGame_lastTime = "10/4/2013 3:22:01 PM";
	public static bool show_give_money = false;
  
  public static int is_give_Money__countNum = 0;
  
  
  
  
  
	
	
	/// <summary>
	/// Records which Scene_skybox index contrl_Scene_skybox last applied.
	/// </summary>
	public static int skybox_type = 1;
  
  
  
  public  Color bright_color = new Color(0.5f,0.5f,0.5f,0.5f);
  
  public  Color dark_color = new Color(0.11f,0.11f,0.11f,0.5f);
  
  /// <summary>
  /// contrl_Scene_skybox reads indices 1 to 8, so the inspector array needs at least nine entries;
  /// slot 0 is not used.
  /// </summary>
  public Material [] Scene_skybox = new Material [9];
  
  
  
  
  //gold_month
  public static string gold_month_lastTime = "10/4/2013 3:22:01 PM";
  /// <summary>
  /// The amount that gold_month_each_day adds to your_money for each payout.
  /// </summary>
  public static int gold_month_Num_each_day = 3888;
  public System.TimeSpan timeSpan_gold_month;
  /// <summary>
  /// Stored under global keys, not per login. A value of 1 means paid or not due, and 0 means due.
  /// handle_check_gold_month reads slots 1 to 29; only the first-run setup writes slot 0.
  /// </summary>
  public static int [] gold_month_has_give = new int[30];
  
  
  public static int has_buy_new_comer_gift = 0;
	
		
		
  public static int your_bad_luck =0;
  public static int bad_luck_limit =4;
	
	/// <summary>
	/// Replaced in Awake, either by the stored value or, on a first run, by 150 (raised to
	/// temp_your_money if that is larger).
	/// </summary>
	public static int your_money=999990;
	public static float jifei_need_money = 0; 
	public static int jifei_index_new = 0;	
	
	/// <summary>
	/// Both counters use global keys, not per-login keys. A first run sets them to 0 and -9.
	/// </summary>
	public static int your_play_times = 0;	
	public static int last_show_count_th = -9;	
	
	
	public GameObject Camera_gift_obj;
	
	
	
	
	/// <summary>
	/// Slots 1 to 4 are used. On a first run only slot 1 is owned.
	/// </summary>
	public static  int [] has_girl = new int[5];
	public static  int danqi__lv  = 0;
	public static  int invincible__lv = 0;
	public static  int spider__lv = 0;
	public static  int missile__lv = 0;
	public static  int danqi__CD_lv  = 0;
	public static  int invincible__CD_lv = 0;
	public static  int spider__CD_lv = 0;
	public static  int missile__CD_lv = 0;
	
	
	public static  int danqi__clip_Num  = 0;
	public static  int invincible__clip_Num = 0;
	public static  int spider__clip_Num = 0;
	public static  int missile__clip_Num = 0;
	public static  int all_skill__clip_Num = 0;
	
	public static  int open_map_lv = 1;
	
	
	public void set_skybox_dark(){
	}
	public void set_skybox_bright(){
	}
	
	/// <summary>
	/// AudioListener.volume is a single global scale from 0 to 1, so this affects every sound in
	/// the game, music included.
	/// </summary>
	public void control_All_sound(float sound_Volume_Size){		
		AudioListener.volume = sound_Volume_Size;
	}	
	
	
   
	/// <summary>
	/// Called from Update when design_jifei_Value changes; it hands control to the design panel's
	/// map selection.
	/// </summary>
	public void handle_success___for_design(){
		
		Panel_design___jifei.handle_to___Panel_chooseMap();
		
	}
	/// <summary>
	/// Requires the modify_Car component on Panel_Modify_Car.
	/// </summary>
	public void jifei_point_08_success(){
		
		Panel_Modify_Car.GetComponent<modify_Car>().change_volume_successful();
		
	}
	
		
	
	
	
	
	
	
	
	/// <summary>
	/// Writes first-run defaults for the tutorial, monthly gold, gift, girl and skill values,
	/// mixing global and per-login keys. It does not call Save itself; data_handle's final
	/// PlayerPrefs.Save at the end of its first-run branch stores these values.
	/// </summary>
	void handle_new_data__first(){
		has_finish_New_tutorial = 0;
		PlayerPrefs.SetInt("has_finish_New_tutorial",has_finish_New_tutorial);		
		has_finish_Shop_tutorial = 0;
		PlayerPrefs.SetInt("has_finish_Shop_tutorial",has_finish_Shop_tutorial);
		
		// Marks all 30 slots as paid, so handle_check_gold_month pays nothing until
		// handle_sucess__gold_month clears slots 1 to 29.
		for(int i = 0 ; i< 30; i++){			
			gold_month_has_give[i] = 1;
			PlayerPrefs.SetInt("gold_month_has_give"+i,gold_month_has_give[i] );			
		}
		
		has_buy_new_comer_gift = 0;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_has_buy_new_comer_gift",has_buy_new_comer_gift );
		
		
		
		
		
		
			
		// Girl 1 is owned from the start; girls 2 to 4 start unowned.
		for(int i =1 ; i<= 4; i++){
			
			if(i  == 1){
				has_girl[i] = 1;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_has_girl" + i, 1 );
			}else{
				has_girl[i] = 0;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_has_girl" + i, has_girl[i]  );
			}
			
		}
		
		
		
		danqi__lv = 0;
		invincible__lv = 0;
		spider__lv = 0;
		missile__lv = 0;
		
		danqi__CD_lv = 0;
		invincible__CD_lv = 0;
		spider__CD_lv = 0;
		missile__CD_lv = 0;
		
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_danqi__lv" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_invincible__lv" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_spider__lv" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_missile__lv" ,0);
		
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_danqi__CD_lv" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_invincible__CD_lv" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_spider__CD_lv" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_missile__CD_lv" ,0);
		
		
		
		
		danqi__clip_Num = 0;
		invincible__clip_Num = 0;
		spider__clip_Num = 0;
		missile__clip_Num = 0;		
		all_skill__clip_Num = 0;		
		
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_danqi__clip_Num" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_invincible__clip_Num" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_spider__clip_Num" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_missile__clip_Num" ,0);
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_all_skill__clip_Num" ,0);
		
		
		
		
		
		
		
		
		// The first map level is open from the start.
		open_map_lv = 1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_open_map_lv" ,1);
		
		
		
		
		
		
		
		
			
	}
	/// <summary>
	/// Reads back the values that handle_new_data__first writes. GetInt returns 0 for a missing
	/// key, so an older save without these keys loads zeros, including open_map_lv and gold slots
	/// that handle_check_gold_month treats as due.
	/// </summary>
	void handle_new_data__already(){
		has_finish_New_tutorial = PlayerPrefs.GetInt("has_finish_New_tutorial");		
		has_finish_Shop_tutorial = PlayerPrefs.GetInt("has_finish_Shop_tutorial");
		
		for(int i = 0 ; i< 30; i++){			
			gold_month_has_give[i] = PlayerPrefs.GetInt("gold_month_has_give"+i);
		}
		
		has_buy_new_comer_gift = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_has_buy_new_comer_gift");
		
		
		
		

		for(int i =1 ; i<= 4; i++){			
			has_girl[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_has_girl" + i);
		}
		
		
		
		danqi__lv = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_danqi__lv");
		invincible__lv = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_invincible__lv");
		spider__lv = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_spider__lv");
		missile__lv = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_missile__lv");
		
		danqi__CD_lv = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_danqi__CD_lv");
		invincible__CD_lv = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_invincible__CD_lv");
		spider__CD_lv = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_spider__CD_lv");
		missile__CD_lv = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_missile__CD_lv");
		 
		
		
		danqi__clip_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_danqi__clip_Num");
		invincible__clip_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_invincible__clip_Num");
		spider__clip_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_spider__clip_Num");
		missile__clip_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_missile__clip_Num");
		all_skill__clip_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_all_skill__clip_Num");
		
		open_map_lv = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_open_map_lv");
	
	}
	
	
	/// <summary>
	/// Restores all player state for the login named by the "playerLoginName" pref. If the marker
	/// key exists, every field is loaded. Otherwise every field is set to a default, written back
	/// and flushed with Save. Most keys are prefixed with the login name; the tutorial, gold-month
	/// and play-count keys are shared by every login.
	/// </summary>
	public void  data_handle(){
		
		// The marker key separates returning saves from first runs for this login.
		if(PlayerPrefs.HasKey(PlayerPrefs.GetString("playerLoginName")+  "_has_play_this_gamet195")){
			
			
			
			
			
			// The marker exists in this branch, so the default argument is never used and the
			// stored marker value becomes the open stage count.
			Open_stage_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_has_play_this_gamet195",Open_stage_Num);
			
			for(int i = 1; i <= Car_nb; i++){
				yourCar_has_Bought[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car" + i);
				Car_Volume[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_Volume" + i);
				Car_Torque[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_Torque" + i);
				Car_MaxSpeed[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_MaxSpeed" + i);
				Car_NO2_Speed[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_NO2_Speed" + i);
				Car_Throttle[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_Throttle" + i);
				
			}
			for(int i = 1; i <= Car_nb; i++){
				car_total_lv[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_car_total_lv" + i);
			}
			
			super_Car_blue = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_super_Car_blue");
			super_Car_black = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_super_Car_black");
			
			
			Up_daoju_missile = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Up_daoju_missile"); 
			Up_daoju_danqi = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Up_daoju_danqi"); 
			Up_daoju_invincible = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Up_daoju_invincible");
			
			Up_MaxSpeed_inGame = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Up_MaxSpeed_inGame");
			
			
			missile_inGame_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_missile_inGame_Num");
			invincible_inGame_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_invincible_inGame_Num");
			spider_inGame_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_spider_inGame_Num");
			danqi_inGame_Num = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_danqi_inGame_Num");
			
			
			your_bad_luck =  PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_your_bad_luck");
			your_money =  PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_your_money");
			first_charge =  PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_first_charge");
			
			
			// Global keys, shared by every login on the device.
			your_play_times = PlayerPrefs.GetInt("your_play_times");
			last_show_count_th = PlayerPrefs.GetInt("last_show_count_th");
			
			for(int i = 1 ; i<= Map_nb; i++){				
				mapbestTime[i] = PlayerPrefs.GetFloat(PlayerPrefs.GetString("playerLoginName")+  "_mapbestTime0" + i);
				mapbestTimeString[i] = PlayerPrefs.GetString(PlayerPrefs.GetString("playerLoginName")+  "_mapbestTimeString0" + i);
			}			
			
			// Explicit defaults cover saves made before these keys were written.
			gravity_Rate = PlayerPrefs.GetFloat(PlayerPrefs.GetString("playerLoginName")+  "_gravity_Rate",1.0887f);			
			SpecialEffects = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_SpecialEffects",0);
			
			
			
			
			
			for(int i = 1 ; i<= Map_nb; i++){				
				Map_has_Bought[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Map_has_Bought" + i);
			}
			
			
			has_finish_tutorial = PlayerPrefs.GetInt("has_finish_tutorial");			
			new_comer = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_new_comer");			
			first_get_first = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_first_get_first");
			man_of_man = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_man_of_man");
			fly = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_fly");
			reposition = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_reposition");
			velocity = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_velocity");
			first = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_first");
			second = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_second");
			third = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_third");
			last = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_last");
			
			about_Us = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_about_Us");
			xiaoqiang = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_xiaoqiang");
			xiaoqiang_count = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_xiaoqiang_count");
			darling = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_darling");
			new_trip = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_new_trip");
			trip_all_place = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_trip_all_place");
			sell_iceCream = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_sell_iceCream");
			city_manager = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_city_manager");
			new_car = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_new_car");
			soul_king = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_soul_king");
			rich_boy = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_rich_boy");
			friend_of_jiangli = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_friend_of_jiangli");
			
			velocity_forward = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_velocity_forward");			
			fute_friend = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_fute_friend");
			time_forward = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_time_forward");
			cross_time = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_cross_time");
			friend_of_audi = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_friend_of_audi");
			challege_yourself = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_challege_yourself");
			challege_time_record  = PlayerPrefs.GetFloat(PlayerPrefs.GetString("playerLoginName")+  "_challege_time_record");
			top3= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_top3");
			top10= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_top10");
			top30= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_top30");
			city_manager_02= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_city_manager_02");
			
			landOwener= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_landOwener");			
			car_god= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_car_god");
			
			for(int i = 1; i <= Map_nb; i++){				
				Car_god__is_Rank_first[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_god__is_Rank_first" +i );
			}			
			
			always_second= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_always_second");
			always_second_count= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_always_second_count");
			respect_king= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_respect_king");
			respect_king_count = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_respect_king_count");
			knife_cow = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_knife_cow");
			modify_er= PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_modify_er");
			for(int i = 1; i <= Car_nb; i++){				
				modify_er_car_has_modify[i] = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_modify_er_car_has_modify" +i  );
			}
			land_Owner_big = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_land_Owner_big");
			
			playGame_lastTime =  PlayerPrefs.GetString(PlayerPrefs.GetString("playerLoginName")+  "_playGame_lastTime");
			gold_month_lastTime =  PlayerPrefs.GetString(PlayerPrefs.GetString("playerLoginName")+  "_gold_month_lastTime","10/4/2013 3:22:01 PM");
			is_first_give_Money = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_is_first_give_Money");
			is_give_Money__countNum = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_is_give_Money__countNum");
			
			
			
			// 0-based loop to match the rank array, unlike the 1-based map loops around it.
			for(int i= 0 ; i< Map_nb; i++){				
				currentRank_for_each_stage[i] = PlayerPrefs.GetString(PlayerPrefs.GetString("playerLoginName")+  "_currentRank_for_each_stage" + i);
			}
			
			
			
			player_Name_once = PlayerPrefs.GetInt(PlayerPrefs.GetString("playerLoginName")+  "_player_Name_once");
			// Names are stored URL-escaped by afer_check_inputName_02 and Get_inputName_Map and
			// unescaped here. Any writer of "_player_name" must escape, or names containing '%' or
			// '+' change on reload.
			player_name = WWW.UnEscapeURL(PlayerPrefs.GetString(PlayerPrefs.GetString("playerLoginName")+  "_player_name"));
			
			
			
			// Loads the newer key group last, after the older fields.
			handle_new_data__already();
			
			
		}else{
			
			// Writes the newer key group before the older defaults below.
			handle_new_data__first();
			
			
			// Writing the marker means the next launch takes the loading branch; its value 1 is
			// read back as Open_stage_Num.
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_has_play_this_gamet195",1);
			
			// The stored name is "Player". In net mode only the in-memory name is then replaced
			// with the nickname pref.
			player_name = "Player";  
			PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName")+  "_player_name",player_name);
			if(Version_is_Danji_or_Net == 1){
				player_name = PlayerPrefs.GetString("ttbcd_PlayerNickName", "Player");  
			}
			
			is_first_give_Money = 0;
			is_give_Money__countNum = 0;
			
			PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName")+  "_playGame_lastTime","10/4/2013 3:22:01 PM");
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_is_first_give_Money",is_first_give_Money);
						
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_is_give_Money__countNum",is_give_Money__countNum);
			
			
			
			// Map 1 is owned from the start. Every other map starts unowned unless the matching
			// temp_Map_has_Bought slot is larger.
			for(int i = 1 ; i<= Map_nb; i++){
				
				if(i == 1){
					Map_has_Bought[i] = 1;
					PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Map_has_Bought" + i,1);
				}else{
					Map_has_Bought[i] = 0;
					if(Map_has_Bought[i] < temp_Map_has_Bought[i])
						Map_has_Bought[i] = temp_Map_has_Bought[i];
					PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Map_has_Bought" + i,Map_has_Bought[i]);
				}
			}
			
			
			// Every rank slot gets the "ZanWu" placeholder, both in memory and in prefs.
			for(int  i = 0;i<Map_nb;i++){
				currentRank_for_each_stage[i] = "ZanWu";
				PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName")+  "_currentRank_for_each_stage" + i,"ZanWu");
			}
			
			
			
			// The stored value is 0, but the final line of data_handle sets the in-memory field to
			// 1.
			has_finish_tutorial =  0;
			PlayerPrefs.SetInt("has_finish_tutorial",has_finish_tutorial);
			 
			new_comer = 0;
			first_get_first = 0;
			man_of_man = 0;
			fly = 0;
			reposition = 0;
			velocity = 0;
			first = 0;
			second = 0;
			third = 0;
			last = 0;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_new_comer",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_first_get_first",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_man_of_man",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_fly",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_reposition",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_velocity",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_first",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_second",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_third",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_last",0);
			
			
			about_Us = 0;
			
			xiaoqiang = 0;
			xiaoqiang_count = 0;
			darling = 0;
			
			new_trip = 0;
			trip_all_place = 0;
			sell_iceCream = 0;
			city_manager = 0;
			new_car = 0;
			soul_king = 0;
			rich_boy = 0;
			friend_of_jiangli = 0;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_about_Us",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_xiaoqiang",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_xiaoqiang_count",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_darling",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_new_trip",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_trip_all_place",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_sell_iceCream",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_city_manager",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_new_car",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_soul_king",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_rich_boy",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_friend_of_jiangli",0);
			
			
			velocity_forward = 0;			
			fute_friend = 0;
			time_forward = 0;
			cross_time = 0;
			friend_of_audi = 0;
			challege_yourself = 0;
			
			
			top3= 0;
			top10= 0;
			top30= 0;
			
			city_manager_02= 0;
			landOwener= 0;
			car_god= 0;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_velocity_forward",0);			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_fute_friend",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_time_forward",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_cross_time",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_friend_of_audi",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_challege_yourself",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_top3",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_top10",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_top30",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_city_manager_02",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_landOwener",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_car_god",0);
			
			
			
			always_second= 0;
			always_second_count= 0;
			respect_king= 0;
			respect_king_count= 0;
			knife_cow= 0;
			for(int i = 1 ; i<=Map_nb; i++){
				Car_god__is_Rank_first[i] = 0;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_god__is_Rank_first" + i,0);
			}
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_always_second",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_always_second_count",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_respect_king",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_respect_king_count",0);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_knife_cow",0);
			
			modify_er= 0;
			
			
			
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_modify_er",0);			
			
			for(int i = 1; i <= Car_nb; i++){
				modify_er_car_has_modify[i]= 0;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_modify_er_car_has_modify" +i,0  );
			}
			
			
			land_Owner_big = 0;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_land_Owner_big",0);			
			
			
			
			
			
			player_Name_once = 0;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_player_Name_once",0);
			
			
			// Car 1 is owned from the start. The loop below writes each car's key again after
			// applying the temp values.
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car" + 1,1);
			yourCar_has_Bought[1] = 1;
			for(int i = 2; i <= Car_nb; i++){
				yourCar_has_Bought[i] = 0;
			}
			
			// The stored ownership for each car is the larger of the default and
			// temp_yourCar_has_Bought.
			for(int i = 1; i <= Car_nb; i++){				
				if(yourCar_has_Bought[i] < temp_yourCar_has_Bought[i])
					yourCar_has_Bought[i] = temp_yourCar_has_Bought[i];				
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car" + i,yourCar_has_Bought[i]);
			}
			
			
			// Volume keeps the larger of 3 and the temp value, the other stats the larger of 0 and
			// the temp value.
			for(int i = 1; i <= Car_nb; i++){
				Car_Volume[i] = 3;
				if(Car_Volume[i] < temp_Car_Volume[i])
					Car_Volume[i] = temp_Car_Volume[i];
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_Volume" + i,Car_Volume[i]);
				
				Car_Torque[i] = 0;
				if(Car_Torque[i] < temp_Car_Torque[i])
					Car_Torque[i] = temp_Car_Torque[i];
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_Torque" + i,Car_Torque[i]);
				
				Car_MaxSpeed[i] = 0;
				if(Car_MaxSpeed[i] < temp_Car_MaxSpeed[i])
					Car_MaxSpeed[i] = temp_Car_MaxSpeed[i];
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_MaxSpeed" + i,Car_MaxSpeed[i]);
				
				Car_NO2_Speed[i] = 0;
				if(Car_NO2_Speed[i] < temp_Car_NO2_Speed[i])
					Car_NO2_Speed[i] = temp_Car_NO2_Speed[i];
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_NO2_Speed" + i,Car_NO2_Speed[i]);
				
				Car_Throttle[i] = 0;
				if(Car_Throttle[i] < temp_Car_Throttle[i])
					Car_Throttle[i] = temp_Car_Throttle[i];
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Car_Throttle" + i,Car_Throttle[i]);
				
			}
			
			// Every car starts at total level 1.
			for(int i = 1; i <= Car_nb; i++){
				car_total_lv[i] = 1;
				PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_car_total_lv" + i,car_total_lv[i]);
			}
			
			
			
			super_Car_blue = 0;
			super_Car_black = 0;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_super_Car_blue",super_Car_blue);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_super_Car_black",super_Car_black);
			
			
			
			
			// The starting balance is 150, or temp_your_money if that is larger. Example: 0 keeps
			// 150, and 2000 gives 2000.
			your_money = 150;
			if(your_money < temp_your_money)
				your_money = temp_your_money;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_your_money",your_money);
			
			
			your_bad_luck =  0;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_your_bad_luck",your_bad_luck);
			
			
			Up_daoju_missile = 0; 
			Up_daoju_danqi = 0; 
			Up_daoju_invincible = 0;
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Up_daoju_missile",Up_daoju_missile);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Up_daoju_danqi",Up_daoju_danqi);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Up_daoju_invincible",Up_daoju_invincible);
			
			
			Up_MaxSpeed_inGame = 0;
			missile_inGame_Num = 0;
			invincible_inGame_Num = 0;
			spider_inGame_Num = 0;
			danqi_inGame_Num = 0;
			
			
			
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_Up_MaxSpeed_inGame",Up_MaxSpeed_inGame);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_missile_inGame_Num",missile_inGame_Num);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_invincible_inGame_Num",invincible_inGame_Num);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_spider_inGame_Num",spider_inGame_Num);
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_danqi_inGame_Num",danqi_inGame_Num);
			
			
			
			
			
			
			
			
			
			your_play_times = 0;
			PlayerPrefs.SetInt("your_play_times",your_play_times);
			
			last_show_count_th = -9;
			PlayerPrefs.SetInt("last_show_count_th",last_show_count_th);
			
			
			first_charge = 0;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_first_charge",0);
			
			
			
			
			// The best time is set to 999999 with the "ZanWu" label, so the first finished race on
			// each map records a new best.
			for(int i = 1 ; i<= Map_nb; i++){
				PlayerPrefs.SetFloat(PlayerPrefs.GetString("playerLoginName")+  "_mapbestTime0" + i,999999);
				mapbestTime[i] = 999999;
				PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName")+  "_mapbestTimeString0" + i,"ZanWu");
				mapbestTimeString[i] = "ZanWu";
			}
			
			SpecialEffects = 0;
			gravity_Rate = 1.0887f;
			PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_SpecialEffects",0);
			PlayerPrefs.SetFloat(PlayerPrefs.GetString("playerLoginName")+  "_gravity_Rate",gravity_Rate);
			
			// Only the first-run branch calls Save, because only this branch writes prefs.
			PlayerPrefs.Save();
		}

		// Runs after both branches, so the in-memory flag is always 1 once data_handle returns,
		// whatever value is stored.
		has_finish_tutorial = 1;
		
	}
	
	
	/// <summary>
	/// Turns on the main camera's listener and turns off the NGUI camera's. The two methods switch
	/// the same pair of listeners in opposite directions.
	/// </summary>
	public void control_audio_listener_01(){
		MainCamera.GetComponent<AudioListener>().enabled = true;
		Camera_NGUI.GetComponent<AudioListener>().enabled = false;
	}
	
	public void control_audio_listener_02(){
		MainCamera.GetComponent<AudioListener>().enabled = false;
		Camera_NGUI.GetComponent<AudioListener>().enabled = true;
	}
	
	
	
	
	
  /// <summary>
  /// Awake runs before any Start, so other components can read the loaded static fields from their
  /// Start methods.
  /// </summary>
  void Awake(){
  
		data_handle();
		
		
		
  }
			
	/// <summary>
	/// Order matters here: skybox_on_mainCamera must be fetched before contrl_Scene_skybox uses it,
	/// and assign_skidmark must run before clear_SkidMarks is called.
	/// </summary>
	void Start () {		 
		
		// Keeps the device screen from dimming or sleeping while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;		
		
		if(Version_is_Danji_or_Net == 0){
			assign_playerName();
		}
		instance = this;
		
		// These objects, and this one, survive scene loads, so the fields here that reference them
		// stay valid in later scenes.
		DontDestroyOnLoad(SkidmarksManager_obj);
		DontDestroyOnLoad(this.gameObject);
		DontDestroyOnLoad(NGUI);
		DontDestroyOnLoad(MainCamera_parent);
		DontDestroyOnLoad(Camera_small_map);
		DontDestroyOnLoad(Directional_light);
		DontDestroyOnLoad(About_show_CarModels);
		
		
		
		
		skybox_on_mainCamera = MainCamera.GetComponent<Skybox>();		
		contrl_Scene_skybox(1);
		// Runs after data_handle, so playGame_lastTime already holds the saved timestamp.
		handle_show_give_money();
		
		
		assign_skidmark();
		
		
		
		
	}
		
	
	/// <summary>
	/// Polls the design_jifei_Value signal once per frame. The field is reset before the handler
	/// runs, so a handler that sets the field again triggers one more call on a later frame.
	/// </summary>
	void Update () {
		
		if(design_jifei_Value != 999){
			design_jifei_Value = 999;
			handle_success___for_design();
		}		
	}
	
	/// <summary>
	/// Hides the loading panel and turns the main camera's rendering back on.
	/// </summary>
	public void hide_loading(){
		Panel_loading_obj.SetActive(false);
		enable_MainCamra();
	}
	
		
	
	
	public void assign_playerName(){
		
		wanjia_name_label.text = player_name;
	}
	/// <summary>
	/// Reads the typed name from the label, filters it with second_Insure_playerName (or uses the
	/// nickname in net mode), shows the result and stores it URL-escaped. The label is written
	/// again after a short delay.
	/// </summary>
	public void Get_inputName_Map(){
		
		player_name = wanjia_name_label.text;
		player_name = second_Insure_playerName(player_name);
		if(Version_is_Danji_or_Net == 1){
			player_name = PlayerPrefs.GetString("ttbcd_PlayerNickName", "Player");  
		}
		wanjia_name_label.text = player_name;
		
		
		player_Name_once = 1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_player_Name_once",1);
		// Escaping matches the UnEscapeURL call in data_handle.
		PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName")+  "_player_name",WWW.EscapeURL(player_name));
		PlayerPrefs.Save();
		
		// Writes the cleaned name to the label again 0.1 seconds later, so the label ends with
		// this value even if something changes it in the meantime.
		StartCoroutine(set_inputName_text());
	}
	public void Set_inputName_Map(){
		wanjia_name_label.text = player_name;
	}
	
	IEnumerator set_inputName_text(){
		yield return new WaitForSeconds(0.1f);
		wanjia_name_label.text = player_name;
	}
	public void OnSubmit(){			
		print("999player_name==" + player_name);		
	}	
	
	
	/// <summary>
	/// Drops every '-', space, '|', ',', '*', '@', '&amp;' and '#', keeping all other characters in
	/// order. Example: "a b-c#" becomes "abc", and "@@ " becomes "player". The input must not be
	/// null, since ToCharArray is called on it.
	/// </summary>
	public string second_Insure_playerName(string input_name){
		
		string temp = string.Empty;
		
		char [] temp_char = input_name.ToCharArray();
		
		for(int i = 0;i < temp_char.Length;i++){					
			if(temp_char[i] != '-' &&
				temp_char[i] != ' ' &&
				temp_char[i] != '|' && 
				temp_char[i] != ',' && 
				temp_char[i] != '*' && 
				temp_char[i] != '@' && 
				temp_char[i] != '&' && 
				temp_char[i] != '#'
				){
				
				temp += temp_char[i];
			}
		}
		
		// A name made only of removed characters falls back to lowercase "player", which differs
		// from the "Player" default used elsewhere.
		if(temp == string.Empty)
			return "player";
		
		return temp;
	}
	
	
	
	
	
	/// <summary>
	/// Works like Get_inputName_Map but takes the name as an argument and also updates the shop
	/// label.
	/// </summary>
	public void afer_check_inputName_02(string text_content){		
		
		player_name = text_content;
		player_name = second_Insure_playerName(player_name);
		if(Version_is_Danji_or_Net == 1){
			player_name = PlayerPrefs.GetString("ttbcd_PlayerNickName", "Player");  
		}
		wanjia_name_label.text = player_name;
		wanjia_name_label_02_shop.text = player_name;
		
		
		player_Name_once = 1;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_player_Name_once",1);
		
		string temp = WWW.EscapeURL(player_name);
		
		PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName")+  "_player_name",temp);
		PlayerPrefs.Save();
		
		StartCoroutine(set_inputName_text());
		
		
	}
	
	
	
		/// <summary>
		/// Shows the loading panel and switches to the skybox for the chosen map before the load
		/// starts.
		/// </summary>
		public void Action_for_startGame(int current_ShowMap){
		
		
		Panel_loading.SetActiveRecursively(true);
		Panel_loading.GetComponent<Panel_Loading>().contrl_show_on_enter();
		
		contrl_Scene_skybox(current_ShowMap);
	}
		
	
	/// <summary>
	/// Maps a scene number to a skybox index and records it in skybox_type. Scenes 4 and 9 share
	/// index 6, and scenes 8 and 10 share index 8. Numbers outside 1 to 10 leave the skybox
	/// unchanged.
	/// </summary>
	public void contrl_Scene_skybox(int scene_index){
		
		// The integer overload of Random.Range excludes its upper bound, so this returns a value
		// from 1 to 29.
		int random_Num = UnityEngine.Random.Range(1,30);
		
		switch(scene_index){
		case 1:
				// Values 1 to 15 give skybox 1 (15 of 29 cases) and values 16 to 29 give skybox 2
				// (14 of 29 cases).
				if(random_Num <= 15){
					skybox_on_mainCamera.material = Scene_skybox[1];
					skybox_type = 1;
				}else{					
					skybox_on_mainCamera.material = Scene_skybox[2];
					skybox_type = 2;
				}
				break;
			case 2:
				skybox_on_mainCamera.material = Scene_skybox[2];
				skybox_type = 2;
				break;
			case 3:
				skybox_on_mainCamera.material = Scene_skybox[3];
				skybox_type = 3;
				break;
			case 4:				
				skybox_on_mainCamera.material = Scene_skybox[6];
				skybox_type = 6;
				break;
			case 5:
				skybox_on_mainCamera.material = Scene_skybox[4];
				skybox_type = 4;
				break;
			case 6:
				skybox_on_mainCamera.material = Scene_skybox[5];
				skybox_type = 5;
				break;
			case 7:
				skybox_on_mainCamera.material = Scene_skybox[7];
				skybox_type = 7;
				break;
			case 8:
				skybox_on_mainCamera.material = Scene_skybox[8];
				skybox_type = 8;
				break;
			case 9:
				skybox_on_mainCamera.material = Scene_skybox[6];
				skybox_type = 6;
				break;
			case 10:
				skybox_on_mainCamera.material = Scene_skybox[8];
				skybox_type = 8;
				break;
			default:
				break;
		}
		
	}
		
	/// <summary>
	/// Runs a new notice fetch at most once every 30 minutes. Example: 29 minutes after the last
	/// one it does nothing, and at 30 it resets the timer and starts a fetch.
	/// </summary>
	public void handle_show_Notice(){
		timeSpan_Notice = System.DateTime.Now - date_Notice_000 ;
		if(timeSpan_Notice.TotalMinutes >= 30){
			date_Notice_000 = System.DateTime.Now;
			StartCoroutine(handle_show_Notice_02());
		}
	}
	/// <summary>
	/// Waits one second, then fetches through Billboard only if no notice is already showing.
	/// </summary>
	private IEnumerator  handle_show_Notice_02(){
		yield return new WaitForSeconds(1);	
		if(is_showing_notice == true){
		}else{
			gameObject.GetComponent<Billboard>().get_NoticeFromWeb(); 
			is_showing_notice = true;
			StartCoroutine(reset_notice_show());
		}
	}
	
	/// <summary>
	/// Skips the 30-minute check but still respects is_showing_notice, and restarts the 30-minute
	/// timer.
	/// </summary>
	public void notice_show_the_first_time(){
		if(is_showing_notice == true){
			return;
		}else{
			date_Notice_000 = System.DateTime.Now;
			gameObject.GetComponent<Billboard>().get_NoticeFromWeb(); 
			is_showing_notice = true;
			StartCoroutine(reset_notice_show());
		}
	}
	
	
	
	/// <summary>
	/// Lets the next notice fetch go ahead 15 seconds after this one started.
	/// </summary>
	private IEnumerator reset_notice_show(){
		yield return new WaitForSeconds(15);
		is_showing_notice = false;
	}
	
	
	
	/// <summary>
	/// Opens the give-money panel when at least one whole day has passed since playGame_lastTime.
	/// TimeSpan.Days counts only full days, so 23 hours 59 minutes gives 0 and the panel stays
	/// closed.
	/// </summary>
	public void handle_show_give_money(){
		timeSpan_Show_Give_Money = System.DateTime.Now - System.Convert.ToDateTime(playGame_lastTime);
		
		// The condition method returns true in the shown code, so only the elapsed-days test
		// decides.
		if(additional_condition_for_show_give_money() == false){
			return;
		}
		if(timeSpan_Show_Give_Money.Days >= 1 ){
			show_give_money = true;
			Panel_Give_money.SetActiveRecursively(true);
			Panel_Give_money.GetComponent<Panel_give_money>().control_show_on_enter();
			
			chooseCar03.is_showing_2rd_screen = true;
		}
	}
	
		
	/// <summary>
	/// String concatenation formats DateTime.Now in the current culture, and Convert.ToDateTime
	/// parses it back in the current culture, so both must run under the same culture settings.
	/// </summary>
	public void save_the_Date_of_last_GiveMoney_time(){
		playGame_lastTime = string.Empty + System.DateTime.Now;
        PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName")+  "_playGame_lastTime",playGame_lastTime);
		PlayerPrefs.Save();
	}
	
	private bool additional_condition_for_show_give_money(){
		return true;
	}
	
	
	public void hide_Panel_buying(){
	}
	
	
	public void show_Panel_buying(){
	}
		
	
	
	
	
	/// <summary>
	/// Sends a completed purchase to its handler by order index. Indices 0 to 3 become normal shop
	/// items 1 to 4; 4 is the monthly gold; 5 is a skill clip; 6 and 7 are cars; 8 to 11 go to the
	/// auto-charge panel; 12 to 18 go to single gift handlers. Any other index does nothing.
	/// </summary>
	public void handle_total_success(int buy_order_index){
		
		if(buy_order_index >=0 && buy_order_index <=3){
			// The shop uses numbers starting at 1, so index 2 becomes item 3.
			buy_order_index ++ ;
			Panel_shop_scrpit.jifei_point_Normal__success(buy_order_index);
		}else if(buy_order_index == 4){
			Panel_shop_scrpit.handle_gold_month_success();
		}else if(buy_order_index == 5){
			Panel_shop_scrpit.jifei_point_Normal_SkillClip__success(1);
		}else if(buy_order_index >= 6 && buy_order_index <= 7){
			
			
			if(buy_order_index == 6){
				// Order 6 buys car 6 and order 7 buys car 10.
				chooseCar03.instance.handle_sucess_buy_car_RMB(6);
			}else if(buy_order_index == 7){
				chooseCar03.instance.handle_sucess_buy_car_RMB(10);
			}
			
			
			
		}else if(buy_order_index >= 8 && buy_order_index <= 11){
			Panel_auto_jifei_scrpit.handle_total_sure___success();
		}else if(buy_order_index == 12){
			Panel_new_comer_scrpit.handle_suc___new_comer_gift();
		}else if(buy_order_index == 13){
			Panel_shop_scrpit.handle_success__worth_gift();
		}else if(buy_order_index == 14){
			Panel_shop_scrpit.handle_success__ultimate_gift();
		}else if(buy_order_index == 15){
			Panel_firstCharge.instance.handle_total_Suc();
		}else if(buy_order_index == 16){
			Panel_shop_scrpit.handle_btn_01_new_gift();
		}else if(buy_order_index == 17){
			Panel_shop_scrpit.handle_btn_02_new_gift();
		}else if(buy_order_index == 18){
			Panel_shop_scrpit.handle_btn_03_new_gift();
		}
		
		
	}
	
	
	/// <summary>
	/// Earlier mapping: indices 0 to 7 become shop items 1 to 8, and every index from 8 upward goes
	/// to the auto-charge panel.
	/// </summary>
	public void handle_total_success_old(int buy_order_index){
		if(buy_order_index >=0 && buy_order_index <=7){
			buy_order_index ++ ;
			Panel_shop_scrpit.jifei_point_Normal__success(buy_order_index);
		}else if(buy_order_index >= 8 && buy_order_index <= 11){
			Panel_auto_jifei_scrpit.handle_total_sure___success();
		}else if(buy_order_index >= 12){
			Panel_auto_jifei_scrpit.handle_total_sure___success();
		}
	}
	
	
	
	
	/// <summary>
	/// Creates a news notice at Position_for_Notice, then resizes it and places it under the news
	/// panel a moment later.
	/// </summary>
	public void Instantiate_Notice(){
		GameObject notice_obj = (GameObject)Instantiate(updateNotice_prefab, Position_for_Notice.position, Position_for_Notice.rotation);
		StartCoroutine(reset_updateNotice_prefab(notice_obj));
		
		// The collider is destroyed only when the URL equals string.Empty. A null URL, the static
		// default, does not match this test, so the collider stays.
		if(notice_03_URL == string.Empty){
			BoxCollider bc = notice_obj.GetComponent<BoxCollider>();
			Destroy(bc);
		}
	}
	/// <summary>
	/// Assigning transform.parent keeps the world transform, so the scale and position set here
	/// while the object has no parent become world values and are kept after reparenting.
	/// </summary>
	IEnumerator reset_updateNotice_prefab(GameObject obj){
		yield return new WaitForSeconds(0.01f);
		obj.transform.localScale = new Vector3(9.246737f,0.7640179f,1);
		obj.transform.localPosition = new Vector3(0f,340.46f,0);
		obj.transform.parent = Panel_notice_of_news.transform;
	}
	
	
	
	
	/// <summary>
	/// Needs the startMatch component on Panel_gameStart.
	/// </summary>
	public void reset_for_gameStart_countNumber(){
		
		Panel_gameStart.GetComponent<startMatch>().resetParameter();
	}
	
	
		
	
	/// <summary>
	/// Turns the background music AudioSource component on or off according to back_Music.
	/// </summary>
	public void handle_for_backMusic(){
		
		if(back_Music == 1){
			bk_music__Auido.enabled = true;
		}else{
			bk_music__Auido.enabled = false;
		}
		
	}
	/// <summary>
	/// Plays the clip at Camera_NGUI__Posi only when sound effects are on.
	/// </summary>
	public void play_sound_For__NGUI(AudioClip _audio_clip){
		
		if(sound_Effect == 1){
			AudioSource.PlayClipAtPoint(_audio_clip,Camera_NGUI__Posi.position); 
		}
	}
	
	
	
	
	/// <summary>
	/// Marks the result screen as showing a second screen, then opens the auto-charge panel with
	/// the given type and a second argument of 0.
	/// </summary>
	public void auto_jifei_buy_SuperCar_Ask(int _type){
		Panel_result.is_showing_2rd_screen = true;
		Panel_auto_jifei__obj.SetActiveRecursively(true);
		Panel_auto_jifei__obj.GetComponent<Panel_auto_jifei>().contrl_show_on_enter(_type,0); 
	}
	
	
	
	public void show__Panel_game_tutorial(){		
		
		Panel_game_tutorial_obj.SetActiveRecursively(true);
		Panel_game_tutorial_obj.GetComponent<Panel_game_tutorial>().contrl_show_on_enter();		
		
	}
	
	
	
	
	
	public void handle_for__specified_click_btns(){
		Panel_game_tutorial_obj.GetComponent<Panel_game_tutorial>().handle_for__specified_click_btns();
	}
	
	
		
	/// <summary>
	/// Hides the background object and shows it again 0.2 seconds later. The _02 variant uses 0.03
	/// seconds. Both do nothing when the object is null.
	/// </summary>
	public  void delay_show_backGround__for_Camera_bug(){
		if(delay_show__backGround_obj == null){
			return;
		}
		
		delay_show__backGround_obj.SetActive(false);   
		StartCoroutine(delay_show__bkGround(0.2f));
	}
	public  void delay_show_backGround__for_Camera_bug_02(){
		if(delay_show__backGround_obj == null){
			return;
		}
		
		delay_show__backGround_obj.SetActive(false);   
		StartCoroutine(delay_show__bkGround(0.03f));
	}
	
	
			
	/// <summary>
	/// Checks for null again because the object may be destroyed during the wait.
	/// </summary>
	IEnumerator delay_show__bkGround(float _time){
		yield return new WaitForSeconds(_time);
		if(delay_show__backGround_obj != null){
			delay_show__backGround_obj.SetActiveRecursively(true);		
		}
	}
	
	
	public void reset__is_Camera___missile(){
		StartCoroutine(Reset_is_Camera_Missile(2));
	}
	/// <summary>
	/// Waits two seconds, then clears is_Camera___missile.
	/// </summary>
	IEnumerator Reset_is_Camera_Missile(float _time){
		yield return new WaitForSeconds(2);
		is_Camera___missile = false;
	}
	
		
	
	public GameObject SkidmarksManager_obj;
	/// <summary>
	/// GetComponent by type name returns a Component, so the result is cast. The cached reference
	/// is used by clear_SkidMarks.
	/// </summary>
	void assign_skidmark(){	
		Skidmarks_new_script = (Skidmarks_new)SkidmarksManager_obj.GetComponent("Skidmarks_new");		
	}	
	/// <summary>
	/// Relies on assign_skidmark having run in Start; calling this earlier would use a null
	/// reference.
	/// </summary>
	public void clear_SkidMarks(){		
		Skidmarks_new_script.clear_marks();
	}
	
	/// <summary>
	/// Looks up the skidmark component again on each call instead of using the cached field.
	/// </summary>
	public void clear_SkidMarks__old(){		
		
		Skidmarks_new Skidmarks_new_script = (Skidmarks_new)SkidmarksManager_obj.GetComponent("Skidmarks_new");
		Skidmarks_new_script.clear_marks();
	}
	
		
	/// <summary>
	/// Passes the call to the Car_btn_contrl_net component on Panel_gameBtn.
	/// </summary>
	public void decide_things_for_CD(){
		
		
		Panel_gameBtn.GetComponent<Car_btn_contrl_net>().decide_things_for_CD();
	}
		
	
	
	
	/// <summary>
	/// Every Danji_things entry must be assigned. After destroy_Danji_things, later calls to show
	/// or hide would use destroyed objects.
	/// </summary>
	public void show_Danji_things(){
		
		for(int i = 0; i < Danji_things.Length; i++){
			Danji_things[i].SetActive(true);
		}
	}
	
	public void hide_Danji_things(){
		
		for(int i = 0; i < Danji_things.Length; i++){
			Danji_things[i].SetActive(false);
		}
		
	}
	
	public void destroy_Danji_things(){
		
		for(int i = 0; i < Danji_things.Length; i++){
			Destroy(Danji_things[i]);
		}
		
	}
	
	
	
	
	/// <summary>
	/// At tutorial step 5 the scene's cameras are enabled straight away. The step itself appears
	/// after the delay.
	/// </summary>
	public void delay_show_Tutorial(float time){
		
		if(Panel_New_tutorial.current_step == 5){
			scene01_control_net.instance.enable_all_specified_Camera();
		}
		
		StartCoroutine(delay_show_tutor(time));		
		
	}
	IEnumerator delay_show_tutor(float time){
		yield return new WaitForSeconds(time);
		show_New_Tutorial();
	}
	/// <summary>
	/// Shows the current step and then advances the counter, so each delayed call moves the
	/// tutorial forward by exactly one step.
	/// </summary>
	private void show_New_Tutorial(){
		Panel_New_tutorial_script.contrl_show_from_step(Panel_New_tutorial.current_step);
		Panel_New_tutorial.current_step ++;
	}
	
	
	
	/// <summary>
	/// Starts a new month: clears slots 1 to 29 (slot 0 is left alone), records the purchase time
	/// and pays the first day at once.
	/// </summary>
	public void handle_sucess__gold_month(){
		
		for(int i = 1 ; i< 30; i++){			
			gold_month_has_give[i] = 0;
			PlayerPrefs.SetInt("gold_month_has_give"+i,gold_month_has_give[i] );			
		}		
		
		save_the_Date_of_last_gold_month_lastTime();
		
		
		gold_month_each_day();
		
		PlayerPrefs.Save();
		
		
	}
	
		
	/// <summary>
	/// Uses the same culture-formatted string as save_the_Date_of_last_GiveMoney_time;
	/// handle_check_gold_month parses it back.
	/// </summary>
	public void save_the_Date_of_last_gold_month_lastTime(){
		gold_month_lastTime = string.Empty + System.DateTime.Now;
        PlayerPrefs.SetString(PlayerPrefs.GetString("playerLoginName")+  "_gold_month_lastTime",gold_month_lastTime);
		PlayerPrefs.Save();
	}
	
	
	/// <summary>
	/// Adds the daily amount to the balance and saves it straight away. Example: a balance of 1000
	/// becomes 4888.
	/// </summary>
	private void gold_month_each_day(){
		
		your_money = your_money + gold_month_Num_each_day;
		PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName")+  "_your_money",your_money);
		PlayerPrefs.Save();		
	}
	
	
			    
	
	/// <summary>
	/// Pays at most one slot per call: the one whose number equals the whole days since the
	/// purchase, if it is still unpaid. Example: three days after purchase, slot 3 pays once. Days
	/// that pass without a call are never paid.
	/// </summary>
	public void handle_check_gold_month(){
		timeSpan_gold_month = System.DateTime.Now - System.Convert.ToDateTime(gold_month_lastTime)  ;		
		int  show_gold_month_Day = timeSpan_gold_month.Days;
		for(int i = 1 ; i< 30; i++){
			
			// Setting the slot to 1 and saving before the payout stops repeated calls on the same
			// day from paying twice.
			if(show_gold_month_Day == i && gold_month_has_give[i] == 0){
									
				gold_month_has_give[i] = 1;
				PlayerPrefs.SetInt("gold_month_has_give"+i,gold_month_has_give[i] );
				PlayerPrefs.Save();
				
				gold_month_each_day();
			}			
		}
	}
	
	/// <summary>
	/// Turns only the Camera component on or off; the GameObject stays active, so its listener and
	/// follow script keep running.
	/// </summary>
	public void disable_MainCamra(){
		MainCamera.GetComponent<Camera>().enabled = false;
	}
	public void enable_MainCamra(){		
		MainCamera.GetComponent<Camera>().enabled = true;
	}
	
	
	public void disable_Camera_gift(){
	}
	public void enable_Camera_gift(){
	}
	
	
	/// <summary>
	/// A separate camera reference set in the inspector, controlled by the two methods below
	/// independently of MainCamera.
	/// </summary>
	public Camera main_camera_Component;
	
	public void disable_main_camera_Component(){
		main_camera_Component.enabled = false;
	}
	public void enable_main_camera_Component(){
		main_camera_Component.enabled = true;
	}
	
	
	
	void OnGUI(){
	}
	
}
