// The jobs of the settings screen, Panel_setup (shared/jobs.md 20-24), then the rules they rest on.
using UnityEngine;
using Xunit;

public class SetupTests
{
	/// <summary>
	/// The screen size is set inside the action, so it holds when the scene is built. Ratios
	/// 1280/720 ≈ 1.78, 800/480 ≈ 1.67 and 1024/768 ≈ 1.33 give scales 1.2, 1.15 and 1, and the
	/// shop's left edge moves to -95, -75 and 0.
	/// </summary>
	[Theory]
	[InlineData(1280, 720, 1.2f, -95f)]
	[InlineData(800, 480, 1.15f, -75f)]
	[InlineData(1024, 768, 1f, 0f)]
	public void Job20_Layout_FollowsTheScreenRatio_AsTheShopsDoes(int width, int height, float setupScale, float shopLeft)
	{
		Play.Start(() => { Screen.width = width; Screen.height = height; });
		Panel_setup setup = Play.OpenSetup();
		Assert.Equal(setupScale, setup.Middle__01.transform.localScale.x);
		Assert.Equal(shopLeft, Play.Get<Panel_shop>("Panel_shop").Left_top_01_obj.transform.localPosition.x);
	}

	/// <summary>
	/// Enter type 2 shows the in-game parts at Refer_posi_inGame and hides the cover's. Volume type
	/// 2 lights show_soundVolume[1]. Gravity 1.0887 maps to a scroll value of (108.87 - 20) / 180 ≈
	/// 0.4937. The scale is already at end_localScale because ScaleTo applies the target at once.
	/// </summary>
	[Fact]
	public void Job21_Open_ShowsTheScreenAtItsPlace_WithTheSettingsAsTheyStand()
	{
		Play.Start();
		Panel_setup setup = Play.Get<Panel_setup>("Panel_setup");
		setup.Refer_posi_inGame.position = new Vector3(0, -50, 0);
		totalALL_net.sound_Volume_type = 2;
		totalALL_net.back_Music = 0;
		setup.contrl_show_on_enter(2);
		Assert.True(setup.gameObject.activeSelf);
		Assert.False(setup.total_in_cover.activeSelf);
		Assert.True(setup.total_in_Game_need.activeSelf);
		Assert.Equal(new Vector3(0, -50, 0), setup.total_must_need.transform.position);
		Assert.True(setup.show_soundVolume[1].activeSelf);
		Assert.False(setup.show_soundVolume[2].activeSelf);
		Assert.True(setup.back_music_sign_close.activeSelf);
		Assert.False(setup.back_music_sign_open.activeSelf);
		Assert.Equal((1.0887f * 100f - 20f) / 180f, setup.Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue, 5);
		Assert.Equal(setup.end_localScale, setup.total_itween_obj.transform.localScale);
	}

	/// <summary>
	/// The daily gift is taken first because the toggles ignore clicks while it covers the screen.
	/// The button named show_soundVolume_3 sets volume 0.6 and lights show_soundVolume[2], one
	/// below the number in its name.
	/// </summary>
	[Fact]
	public void Job22_Toggles_SwitchMusicSoundControlEffectsAndVolume()
	{
		totalALL_net total = Play.Start();
		Play.TakeDailyGift();
		Panel_setup setup = Play.OpenSetup();
		Play.Click(setup, "btn_toggel_backMusic");
		Assert.False(total.bk_music__Auido.enabled);
		Assert.True(setup.back_music_sign_close.activeSelf);
		Play.Click(setup, "btn_toggel_sound_effect");
		Assert.Equal(0, totalALL_net.sound_Effect);
		Assert.True(setup.sound_effect_sign_close.activeSelf);
		Play.Click(setup, "handle_soundEffect_for_PlayerCar");
		Assert.All(Play.Get<NewDriving_net>("NewDriving_net").car_sounds, sound => Assert.False(sound.enabled));
		Play.Click(setup, "btn_toggel_manipulate_type");
		Assert.Equal(1, totalALL_net.manipulate_type);
		Assert.False(setup.Car_btn_contrl_net_script.touch_contrl_btns.activeSelf);
		Assert.True(setup.manipulate_gravity.activeSelf);
		setup.set_touch_contrl();
		Assert.True(setup.Car_btn_contrl_net_script.touch_contrl_btns.activeSelf);
		Assert.True(setup.manipulate_touch_contrl.activeSelf);
		Play.Click(setup, "btn_toggle_special_Effect");
		Assert.Equal(1, totalALL_net.SpecialEffects);
		Assert.True(setup.special_Effect_on.activeSelf);
		Assert.False(setup.special_Effect_off.activeSelf);
		Play.Click(setup, "btn_soundVolume", new GameObject("show_soundVolume_3"));
		Assert.Equal(0.6f, AudioListener.volume);
		Assert.True(setup.show_soundVolume[2].activeSelf);
		Assert.False(setup.show_soundVolume[3].activeSelf);
	}

	/// <summary>
	/// With the gift untaken, the volume click and the effects toggle change nothing: the values
	/// stay 4 and 0. show_state 101 keeps Return from closing. After the gift, the second-screen
	/// flag blocks every toggle, the quit ask and Return.
	/// </summary>
	[Fact]
	public void Toggles_DoNothingWhileTheDailyGiftOrASecondScreenCoversThem()
	{
		Play.Start();
		Panel_setup setup = Play.OpenSetup();
		Play.Click(setup, "btn_soundVolume", new GameObject("show_soundVolume_1"));
		Play.Click(setup, "btn_toggle_special_Effect");
		Assert.Equal(4, totalALL_net.sound_Volume_type);
		Assert.Equal(0, totalALL_net.SpecialEffects);
		Panel_setup.show_state = 101;
		Play.Click(setup, "btn_return_total_all");
		Assert.True(setup.gameObject.activeSelf);
		Play.TakeDailyGift();
		Panel_setup.is_showing_2rd_screen = true;
		Play.Click(setup, "btn_toggel_backMusic");
		Play.Click(setup, "btn_toggel_sound_effect");
		Play.Click(setup, "btn_toggel_manipulate_type");
		Play.Click(setup, "btn_quit__ask");
		Play.Click(setup, "btn_return_total_all");
		Assert.Equal(1, totalALL_net.back_Music);
		Assert.Equal(1, totalALL_net.sound_Effect);
		Assert.Equal(0, totalALL_net.manipulate_type);
		Assert.False(setup.Panel_quit_ask.activeSelf);
		Assert.True(setup.gameObject.activeSelf);
	}

	/// <summary>
	/// Gravity is the scroll value × 1.8 + 0.2, so 0.5 gives 1.1 and 0 gives 0.2. Opened from the
	/// cover, Return reopens the cover; with enter_state 2 it opens the pause panel.
	/// </summary>
	[Fact]
	public void Job23_Return_SavesGravityAndEffects_AndGoesBackWhereItCameFrom()
	{
		Play.Start();
		Play.TakeDailyGift();
		Play.Click(Play.Get<Panel_Cover>("Panel_Cover"), "btn_setup");
		Panel_setup setup = Play.Get<Panel_setup>("Panel_setup");
		Assert.False(Play.Obj("Panel_Cover").activeSelf);
		Assert.True(setup.gameObject.activeSelf);
		setup.Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue = 0.5f;
		totalALL_net.SpecialEffects = 1;
		Play.Click(setup, "btn_return_total_all");
		Assert.Equal(1.1f, PlayerPrefs.GetFloat("_gravity_Rate"), 5);
		Assert.Equal(1, PlayerPrefs.GetInt("_SpecialEffects"));
		Assert.False(setup.gameObject.activeSelf);
		Assert.True(Play.Obj("Panel_Cover").activeSelf);
		Play.OpenSetup(2);
		Panel_setup.enter_state = 2;
		setup.Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue = 0f;
		Play.Click(setup, "btn_return_total_all");
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("_gravity_Rate"), 5);
		Assert.True(setup.Panel_pause_game.activeSelf);
		Assert.False(setup.gameObject.activeSelf);
	}

	/// <summary>
	/// Scroll 0.25 saves gravity 0.65, which maps back to 0.25 after the restart.
	/// </summary>
	[Fact]
	public void Gravity_ComesBackToTheBarAfterARestart()
	{
		Play.Start();
		Play.TakeDailyGift();
		Panel_setup setup = Play.OpenSetup();
		setup.Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue = 0.25f;
		Play.Click(setup, "btn_return_total_all");
		Play.Restart();
		setup = Play.OpenSetup();
		Assert.Equal(0.25f, setup.Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue, 5);
	}

	/// <summary>
	/// The quit ask sets the second-screen flag and turns off the gravity bar's collider until
	/// enable_Scroll_bar_script turns it on.
	/// </summary>
	[Fact]
	public void Job24_QuitAsk_CoversTheScreenAndStopsTheGravityBar()
	{
		Play.Start();
		Panel_setup setup = Play.OpenSetup();
		Play.Click(setup, "btn_quit__ask");
		Assert.True(setup.Panel_quit_ask.activeSelf);
		Assert.True(Panel_setup.is_showing_2rd_screen);
		Assert.False(setup.BoxColl_Scroll_bar_gravity.enabled);
		setup.enable_Scroll_bar_script();
		Assert.True(setup.BoxColl_Scroll_bar_gravity.enabled);
	}
}
