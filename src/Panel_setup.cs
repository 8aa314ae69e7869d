/*
 * Drives a settings panel. On entry it syncs its toggle icons, volume bars and gravity scroll bar
 * from the static values held in totalALL_net. Its button handlers flip those values and update
 * the icons, and on return they save the gravity and special-effect choices to PlayerPrefs under
 * the player's login name. The static is_showing_2rd_screen flag ties it to the quit-ask dialog:
 * btn_quit__ask sets it, most handlers then do nothing, and contrl_show_on_enter clears it.
 * enter_state picks whether returning goes back to the cover flow or to the in-game pause panel,
 * and on iPhone builds Awake rescales Middle__01 by screen aspect ratio.
 */
using UnityEngine;

public class Panel_setup : MonoBehaviour {
	
/// <summary>
/// Only the value 101 makes btn_return do more than save: it hides the panel and notifies the cover
/// screen. The values 1, 2 and 999 save and stop.
/// </summary>
public static int show_state = 1;  
/// <summary>
/// A value of 1 sends btn_return_total_all to btn_return; any other value goes to
/// btn_return_02_from_GameScence.
/// </summary>
public static int enter_state = 1;
public GameObject Middle__01;
private int phone_type = 999;	// 机型分类

public GameObject total_in_cover;
public GameObject total_in_Game_need;
public GameObject total_must_need;
public Transform Refer_posi_inCover;
public Transform Refer_posi_inGame;
	
public Vector3  begin_localScale = new Vector3(0.7f,0.7f,0.7f);
public Vector3  end_localScale = new Vector3(0.9f,0.9f,0.9f); 
public float	do_iTween_time = 0.5f;
public GameObject total_itween_obj;

	
public GameObject Panel_quit_ask;

/// <summary>
/// Static, so every instance shares it. It is true while the quit-ask dialog is up, and the toggle,
/// quit and return handlers check it and do nothing while it is set.
/// </summary>
public static bool is_showing_2rd_screen = false;
	
public BoxCollider BoxColl_Scroll_bar_gravity;
	
public GameObject back_music_sign_open;
public GameObject back_music_sign_close;	

public GameObject sound_effect_sign_open;
public GameObject sound_effect_sign_close;

public Car_btn_contrl_net Car_btn_contrl_net_script;
public GameObject manipulate_gravity;
public GameObject manipulate_touch_contrl;

public GameObject about_sound_volume;
public GameObject about_special_effect;
public GameObject Panel_chooseMap;
private chooseMap02 ChooseMap02;
public GameObject total_all_obj;
private totalALL_net total_all;

public GameObject Panel_pause_game;

/// <summary>
/// Four volume bars. The first sound_Volume_type of them are shown and the rest hidden.
/// </summary>
public GameObject[] show_soundVolume = new GameObject[4]; 
public GameObject	special_Effect_on;
public GameObject	special_Effect_off;
public GameObject	Garvity_ScrollBar;

	// 判断屏幕分辨率，返回类型分类
	int decide___phone_type(int Screen_width, int Screen_height)
	{
		// Classifies the screen by its width/height ratio. For example, 1920x1080 gives 1.777 and
		// type 1, 800x480 gives 1.666 and type 3, and 1280x854 gives about 1.499 and type 4. A
		// ratio outside every band keeps 999.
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
		
		// Only iPhone builds adjust the layout; other builds keep the scale set in the scene.
		if(totalALL_net.is_iPhone_Version == false)
		{
			return;
		}
		
		int Screen_width = Screen.width;
		int Screen_height = Screen.height;
		
		phone_type = decide___phone_type(Screen_width,Screen_height);
		
		// When the check flag is set, the configured type replaces the one measured from the
		// screen.
		if(totalALL_net.is_check_iPhone_resolution == true )
		{
			phone_type = totalALL_net.check_iPhone_Type;
		}

		
		// Type 1 scales the middle group to 1.2 and types 2 to 5 scale it to 1.15. The value 999,
		// or any other value, leaves the scale as it is.
		switch(phone_type)
		{
			case 1:
				Middle__01.transform.localScale = new Vector3(1.2f,1.2f,1.2f);
				break;
				
			case 2:
				Middle__01.transform.localScale = new Vector3(1.15f,1.15f,1.15f);
				break;	
			
			case 3:
				Middle__01.transform.localScale = new Vector3(1.15f,1.15f,1.15f);
				break;	
			
			case 4:
				Middle__01.transform.localScale = new Vector3(1.15f,1.15f,1.15f);
				break;			
				
			case 5:
				Middle__01.transform.localScale = new Vector3(1.15f,1.15f,1.15f);
				break;						
			
			
		}
		
	}

	// Use this for initialization
	void Start () {

		 // Components are looked up here, so Panel_chooseMap and total_all_obj must be assigned
		 // before Start. btn_soundVolume relies on total_all.
		 ChooseMap02 = Panel_chooseMap.GetComponent<chooseMap02>();
		 
		 total_all = total_all_obj.GetComponent<totalALL_net>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	
	// 根据进入类型，做相应的事情。
void decide_things_from_enter_type( int _enter_type )
{
	
	// 1 is the cover layout and 2 the in-game layout. Both move all three groups to the same
	// reference point so they stay aligned; any other value changes nothing.
	switch(_enter_type)
	{
		case 1:
		
			total_in_cover.SetActive (true);
			total_in_Game_need.SetActive (false);
			
			total_must_need.transform.position = Refer_posi_inCover.position;
			total_in_cover.transform.position = Refer_posi_inCover.position;
			total_in_Game_need.transform.position = Refer_posi_inCover.position;
				
			break;
		
		
		case 2:
			
			total_in_cover.SetActive (false);
			total_in_Game_need.SetActive (true);
			
			total_must_need.transform.position = Refer_posi_inGame.position;
			total_in_cover.transform.position = Refer_posi_inGame.position;
			total_in_Game_need.transform.position = Refer_posi_inGame.position;
		  
			break;
		
	}
	
}	
	
	
	
	
// 开始做ｉＴｗｅｅｎ展现，每个字符对话框都要做这个，这是展现类型
void do_iTween_for_enter_Show()
{
		
		// Resets to the small scale first, so every entry tweens from begin_localScale up to
		// end_localScale over do_iTween_time seconds.
		total_itween_obj.transform.localScale = begin_localScale;
	
		start_iTween();
}	
	
// 开始做ｉＴｗｅｅｎ展现，每个字符对话框都要做这个，这是展现类型
public void start_iTween()
{
		
		iTween.ScaleTo(total_itween_obj,end_localScale,do_iTween_time);

}	
	

	
void btn_quit__ask()
{
	// Ignored while the dialog is already up, so a second press does not reopen it.
	if(is_showing_2rd_screen == true)
	{
		return;
	}
	
	// Disabling the gravity scroll bar's collider stops it taking input behind the dialog.
	// enable_Scroll_bar_script turns it back on.
	disable_Scroll_bar_script();
				
	is_showing_2rd_screen = true;
	Panel_quit_ask.SetActiveRecursively (true);


}

public void disable_Scroll_bar_script()
{
	BoxColl_Scroll_bar_gravity.enabled = false;

}

public void enable_Scroll_bar_script()
{
	
	BoxColl_Scroll_bar_gravity.enabled = true;


}

void btn_return(  )
{
	if(is_showing_2rd_screen == true)
	{
		return;
	}
	
	// Also ignored while totalALL_net.show_give_money is set.
	if(totalALL_net.show_give_money == true)
	{
		return;
	}
	
	// Maps the scroll value 0..1 to a gravity rate of 0.2..2.0. For example, 0.5 gives (90 + 20) /
	// 100 = 1.1; contrl_show_on_enter applies the inverse.
	totalALL_net.gravity_Rate = (Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue *180f + 20f )/100f;
	
	// Keys are prefixed with the stored login name so each player keeps separate settings. Save
	// writes them out before any panel change below.
	PlayerPrefs.SetFloat(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_gravity_Rate",  totalALL_net.gravity_Rate  );
	PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_SpecialEffects",  totalALL_net.SpecialEffects );
	PlayerPrefs.Save();
	
	switch(show_state)
	{
		case 1:
			break;
			
		case 2:
			break;
			
		case 101:
			// Hides this panel first, then lets the cover screen react to the return.
			handle___btn_return__new();
			Panel_Cover.instance.handle_on_Return_from_other_Screen();
			break;
		
		
		case 999:
			break;
			
	}
	
}

void handle___btn_return__new()
{
	this.gameObject.SetActive (false);
}



void btn_toggel_backMusic()
{
	
	if(is_showing_2rd_screen == true)
	{
		return;
	}
	
	// Any value other than 1 becomes 1, so after one press the setting is always 0 or 1.
	if(totalALL_net.back_Music == 1)
	{
		totalALL_net.back_Music = 0;	
	}
	else
	{
		totalALL_net.back_Music = 1;	
	}
	
	// Updates the icons before asking totalALL_net to apply the new music state.
	decide_show_backMusic( totalALL_net.back_Music );

	totalALL_net.instance.handle_for_backMusic();
	
}

void decide_show_backMusic( int _type )
{
	
	switch(_type)
	{
		case 1:
		
			back_music_sign_open.SetActiveRecursively(true);
			back_music_sign_close.SetActiveRecursively(false);
		
			break;
		
		
		case 0:

			back_music_sign_open.SetActiveRecursively(false);
			back_music_sign_close.SetActiveRecursively(true);
			break;
		
	}
	
}

void btn_toggel_sound_effect()
{
	
	if(is_showing_2rd_screen == true)
	{
		return;
	}
	
	if(totalALL_net.sound_Effect == 1)
	{
		totalALL_net.sound_Effect = 0;	
	}
	else
	{
		totalALL_net.sound_Effect = 1;	
	}
	
	// Unlike the music toggle, this only changes the icons; no other component is notified.
	decide_show_sound_effect( totalALL_net.sound_Effect );

	
}

void decide_show_sound_effect( int _type )
{
	
	switch(_type)
	{
		case 1:
		
			sound_effect_sign_open.SetActiveRecursively(true);
			sound_effect_sign_close.SetActiveRecursively(false);
		
			break;
		
		
		case 0:

			sound_effect_sign_open.SetActiveRecursively(false);
			sound_effect_sign_close.SetActiveRecursively(true);
			break;
		
	}
	
}






void handle_soundEffect_for_PlayerCar()
{
    // Looks the car up by tag and does nothing when no such object exists. When one is found, it
    // is expected to carry a NewDriving_net component.
    GameObject player_car = GameObject.FindWithTag("carPlayer");

    if (player_car != null)
    {
		NewDriving_net NewDriving_net_script = player_car.GetComponent<NewDriving_net>(); 
		NewDriving_net_script.handle_for__soundeffect();
    }    
	
}






void btn_toggel_manipulate_type()
{
    if (is_showing_2rd_screen == true)
    {
        return;
    }

    if (totalALL_net.manipulate_type == 1)
    {
        totalALL_net.manipulate_type = 0;
    }
    else
    {
        totalALL_net.manipulate_type = 1;
    }

    decide_show_manipulate_type(totalALL_net.manipulate_type);
	
	// After manipulate_type is flipped, the car controls are told to switch to the matching
	// scheme.
	Car_btn_contrl_net_script.btn_toggle_Manipulate_from_Setup();

}

public void set_touch_contrl()
{	
	// Forces touch control (0) whatever the current value, then updates the icons and the car
	// controls the same way the toggle does.
	totalALL_net.manipulate_type = 0;
	decide_show_manipulate_type(totalALL_net.manipulate_type);	
	Car_btn_contrl_net_script.btn_toggle_Manipulate_from_Setup();
}



void decide_show_manipulate_type(int _type)
{

    switch (_type)
    {
        case 1:

            manipulate_gravity.SetActiveRecursively(true);
            manipulate_touch_contrl.SetActiveRecursively(false);

            break;


        case 0:

            manipulate_gravity.SetActiveRecursively(false);
            manipulate_touch_contrl.SetActiveRecursively(true);
            break;

    }
}






public void contrl_show_on_enter(int enter_type)
{

	// Activates the panel and its children before they are positioned and tweened.
	this.gameObject.SetActiveRecursively (true);
		
	decide_things_from_enter_type(enter_type);


	// 开始做ｉＴｗｅｅｎ
	do_iTween_for_enter_Show();

	// Clears the flag so the buttons respond again after the quit dialog.
	is_showing_2rd_screen = false;
		
		
		// 由于有４个阶段，所以要有４个不同的时刻循环
		for(int i = 0; i < show_soundVolume.Length; i++)
		{
			// With sound_Volume_type 2, bars 0 and 1 show and bars 2 and 3 hide; a type of 0 hides
			// all four.
			if(i <= totalALL_net.sound_Volume_type-1)
			{
				show_soundVolume[i].SetActive(true);
			}
			else
			{
				show_soundVolume[i].SetActive(false);
			}
		}
		
		about_special_effect.SetActiveRecursively(false);
		
		decide_show_backMusic(totalALL_net.back_Music);
		
		decide_show_sound_effect(totalALL_net.sound_Effect);
		
		decide_show_manipulate_type(totalALL_net.manipulate_type);
		
		// Inverse of the mapping in btn_return: a rate of 1.1 gives (110 - 20) / 180 = 0.5.
		Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue = (totalALL_net.gravity_Rate * 100f - 20f)/180f;
		
}


	
	
	
	
void btn_return_total_all(  )
{
	if(enter_state == 1)
	{
		btn_return();
	}
	else
	{	
		btn_return_02_from_GameScence();
	}

}


void btn_return_02_from_GameScence()
{
	// Shows the pause panel and hides this one, then saves the same gravity and special-effect
	// values as btn_return.
	Panel_pause_game.SetActive(true);
	this.gameObject.SetActiveRecursively(false);	
	
	totalALL_net.gravity_Rate = (Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue *180f + 20f )/100f;
	
	PlayerPrefs.SetFloat(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_gravity_Rate",  totalALL_net.gravity_Rate  );
	PlayerPrefs.SetInt(  PlayerPrefs.GetString("playerLoginName",string.Empty)  + "_SpecialEffects",  totalALL_net.SpecialEffects );	
	PlayerPrefs.Save();

}




// 音量调节．
void btn_soundVolume( GameObject obj )
{
	if(totalALL_net.show_give_money == true)
	{
		return;
	}
	
	string obj_name = obj.name;
	
	// The button's name carries its level after the first 17 characters. int.Parse throws if that
	// remainder is not a number.
	int index = int.Parse(obj_name.Substring(17));
	
	// Levels 1 to 4 map to volumes 0, 0.3, 0.6 and 1. Any other level leaves both values
	// unchanged.
	switch(index)
	{
		case 1:
			totalALL_net.sound_Volume_size = 0f;
			totalALL_net.sound_Volume_type = 1;
			break;
			
		case 2:
			totalALL_net.sound_Volume_size = 0.3f;
			totalALL_net.sound_Volume_type = 2;
			break;	
		
		case 3:
			totalALL_net.sound_Volume_size = 0.6f;
			totalALL_net.sound_Volume_type = 3;
			break;		
		
		case 4:
			totalALL_net.sound_Volume_size = 1f;
			totalALL_net.sound_Volume_type = 4;
			break;						
			
	}
	
	// Applies the current volume size to all sound, even when the level was out of range.
	total_all.control_All_sound(totalALL_net.sound_Volume_size);
	
	
	// The bars follow the pressed level: pressing level 3 shows bars 0 to 2 and hides bar 3.
	for(int i = 0; i < show_soundVolume.Length; i++)
	{
		if(i <= index-1)
		{
			show_soundVolume[i].SetActive(true);
		}
		else
		{
			show_soundVolume[i].SetActive(false);
		}
	}
	
	
}


// 特效． 
void btn_toggle_special_Effect()
{
	if(totalALL_net.show_give_money == true)
	{
		return;
	}

	// Flips between 1 and 0 and swaps the on/off icons. The value is only written to PlayerPrefs
	// when the panel returns.
	if(totalALL_net.SpecialEffects == 1)
	{
		totalALL_net.SpecialEffects = 0;
		
		special_Effect_on.SetActive(false);
		special_Effect_off.SetActive(true);
	}
	else
	{
		totalALL_net.SpecialEffects = 1;
		
		special_Effect_on.SetActive(true);
		special_Effect_off.SetActive(false);
	}
	
	
}
	


void OnGUI()
{

}

}
