// The jobs of the controller, totalALL_net (shared/jobs.md 1-19), then the rules they rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ControllerTests
{
	[Fact]
	public void Job01_FreshSave_WritesTheDefaultsAndSaves()
	{
		// Play.Start gives this test a PlayerPrefs file of its own, so every key read below was
		// written by the first frame.
		Play.Start();
		Assert.Equal(1, PlayerPrefs.GetInt("_Car1"));
		Assert.Equal(0, PlayerPrefs.GetInt("_Car2"));
		Assert.Equal(1, PlayerPrefs.GetInt("_Map_has_Bought1"));
		Assert.Equal(1, PlayerPrefs.GetInt("_has_girl1"));
		Assert.Equal(150, PlayerPrefs.GetInt("_your_money"));
		// All ten cars start at volume 3.
		for (int car = 1; car <= 10; car++) Assert.Equal(3, PlayerPrefs.GetInt("_Car_Volume" + car));
		Assert.Equal(0, PlayerPrefs.GetInt("_Car_Torque1"));
		Assert.Equal("ZanWu", PlayerPrefs.GetString("_currentRank_for_each_stage0"));
		Assert.Equal(999999f, PlayerPrefs.GetFloat("_mapbestTime030"));
		Assert.Equal(1.0887f, PlayerPrefs.GetFloat("_gravity_Rate"));
		Assert.Equal("Player", PlayerPrefs.GetString("_player_name"));
		// Reads the raw file instead of PlayerPrefs, so the marker must have reached the disk, not
		// only memory.
		Assert.Contains("\t_has_play_this_gamet195\t1", File.ReadAllText(Play.PrefsFile));
	}

	[Fact]
	public void FreshSave_KeepsTheLargerOfEachDefaultAndTheCarriedValue()
	{
		// The action runs after every static is reset and before the scene is built, so the temp_
		// values stand as values carried in ahead of the first frame. Traced against the defaults:
		// money 500 beats 150, car 2's volume 5 beats 3, car 3's 1 loses to 3, and car 4 and map 2
		// go from 0 to 1.
		Play.Start(() =>
		{
			totalALL_net.temp_your_money = 500;
			totalALL_net.temp_Car_Volume[2] = 5;
			totalALL_net.temp_Car_Volume[3] = 1;
			totalALL_net.temp_yourCar_has_Bought[4] = 1;
			totalALL_net.temp_Map_has_Bought[2] = 1;
		});
		Assert.Equal(500, totalALL_net.your_money);
		Assert.Equal(5, totalALL_net.Car_Volume[2]);
		Assert.Equal(3, totalALL_net.Car_Volume[3]);
		Assert.Equal(1, PlayerPrefs.GetInt("_Car4"));
		Assert.Equal(1, PlayerPrefs.GetInt("_Map_has_Bought2"));
	}

	/// <summary>
	/// The label is set before Get_inputName_Map so the name goes through the save. "a+b%c" holds
	/// characters that escaping changes, so reading it back after Restart, on the same PlayerPrefs
	/// file, proves the load unescapes it. The money and the stored purchase time come from
	/// handle_sucess__gold_month.
	/// </summary>
	[Fact]
	public void Job02_Load_ReadsTheSaveBack_NameUnescapedAndMonthlyCardTimeIncluded()
	{
		totalALL_net total = Play.Start();
		total.wanjia_name_label.text = "a+b%c";
		total.Get_inputName_Map();
		total.handle_sucess__gold_month();
		string bought = totalALL_net.gold_month_lastTime;
		Play.Restart();
		Assert.Equal("a+b%c", totalALL_net.player_name);
		Assert.Equal(150 + 3888, totalALL_net.your_money);
		Assert.Equal(bought, totalALL_net.gold_month_lastTime);
	}

	/// <summary>
	/// jifei_point_01_success pays 68400. After the login name changes, the game starts from the
	/// 150 default, while the bare "_your_money" key still holds 150 + 68400 = 68550. So the new
	/// login's money neither comes from that key nor overwrites it.
	/// </summary>
	[Fact]
	public void Load_KeepsEachLoginsSaveApart()
	{
		Play.Start().Panel_shop_scrpit.jifei_point_01_success();
		PlayerPrefs.SetString("playerLoginName", "bob");
		PlayerPrefs.Save();
		Play.Restart();
		Assert.Equal(150, totalALL_net.your_money);
		Assert.Equal(150 + 68400, PlayerPrefs.GetInt("_your_money"));
	}

	[Fact]
	public void Load_WithoutAStoredGravity_FallsBackTo1_0887()
	{
		Play.Start();
		// Drops only the gravity line and keeps the rest of the save, so only that one key is
		// missing on the next load.
		File.WriteAllLines(Play.PrefsFile, File.ReadAllLines(Play.PrefsFile).Where(line => !line.Contains("\t_gravity_Rate\t")));
		Play.Restart();
		Assert.Equal(1.0887f, totalALL_net.gravity_Rate);
	}

	[Fact]
	public void Job03_StartUp_ShowsTheNameSetsTheSkyboxShowsTheGiftAndFindsTheSkidMarks()
	{
		totalALL_net total = Play.Start();
		Assert.Same(Play.Get<totalALL_net>("totalALL_net"), total);
		Assert.Equal("Player", total.wanjia_name_label.text);
		// Either slot 1 or slot 2 is accepted at start-up.
		Assert.Contains(total.MainCamera.GetComponent<Skybox>().material, new[] { total.Scene_skybox[1], total.Scene_skybox[2] });
		Assert.True(Play.Obj("Panel_give_money").activeSelf);
		Assert.True(chooseCar03.is_showing_2rd_screen);
		// The script field must be the very Skidmarks_new on SkidmarksManager_obj, not some other
		// instance.
		Assert.Same(total.SkidmarksManager_obj.GetComponent<Skidmarks_new>(), total.Skidmarks_new_script);
	}

	/// <summary>
	/// "Tom Smith+1" loses its space but keeps '+', which is stored escaped as "%2B". Typing into
	/// the label is undone in two ways: after 0.1 s of frames the stored name is put back, and
	/// Set_inputName_Map puts it back at once.
	/// </summary>
	[Fact]
	public void Job04_PlayerName_IsCleanedShownStoredEscapedAndShownAgain()
	{
		totalALL_net total = Play.Start();
		total.afer_check_inputName_02("Tom Smith+1");
		Assert.Equal("TomSmith+1", total.wanjia_name_label.text);
		Assert.Equal("TomSmith+1", total.wanjia_name_label_02_shop.text);
		Assert.Equal("TomSmith%2B1", PlayerPrefs.GetString("_player_name"));
		total.wanjia_name_label.text = "typing";
		Engine.Run(0.1);
		Assert.Equal("TomSmith+1", total.wanjia_name_label.text);
		total.wanjia_name_label.text = "typing";
		total.Set_inputName_Map();
		Assert.Equal("TomSmith+1", total.wanjia_name_label.text);
	}

	/// <summary>
	/// The second row has nothing left after cleaning, so the name falls back to lowercase
	/// "player", unlike the "Player" default a fresh save writes.
	/// </summary>
	[Theory]
	[InlineData("a b-c|d,e*f@g&h#i", "abcdefghi")]
	[InlineData("- |,*@&#", "player")]
	public void PlayerName_DropsTheSeparators_AndIsPlayerWhenNothingIsLeft(string typed, string cleaned)
	{
		Assert.Equal(cleaned, Play.Start().second_Insure_playerName(typed));
	}

	[Fact]
	public void Job05_PurchaseResult_GrantsWhatWasBought()
	{
		Play.Start().handle_total_success(6);
		Assert.Equal(1, totalALL_net.yourCar_has_Bought[6]);
		Assert.Equal(1, PlayerPrefs.GetInt("_Car6"));
	}

	/// <summary>
	/// Indices -1 and 19 leave money untouched. Money is tracked across the calls, so each step
	/// checks only what its own index adds: index 3 pays 38888, index 4 pays 3888 but leaves
	/// gold_month_has_give[1] at 0, and index 18 is measured from a fresh reading.
	/// </summary>
	[Fact]
	public void PurchaseRouting_SendsEachIndexToItsHandler_AndIgnoresOthers()
	{
		totalALL_net total = Play.Start();
		int money = totalALL_net.your_money;
		total.handle_total_success(-1);
		total.handle_total_success(19);
		Assert.Equal(money, totalALL_net.your_money);
		total.handle_total_success(3);
		Assert.Equal(money += 38888, totalALL_net.your_money);
		total.handle_total_success(4);
		Assert.Equal(money += 3888, totalALL_net.your_money);
		Assert.Equal(0, totalALL_net.gold_month_has_give[1]);
		total.handle_total_success(5);
		Assert.Equal(1, totalALL_net.all_skill__clip_Num);
		total.handle_total_success(7);
		Assert.Equal(1, totalALL_net.yourCar_has_Bought[10]);
		Panel_result.is_showing_2rd_screen = true;
		total.handle_total_success(11);
		Assert.False(Panel_result.is_showing_2rd_screen);
		total.handle_total_success(12);
		Assert.Equal(1, totalALL_net.has_buy_new_comer_gift);
		Assert.False(Play.Obj("Panel_new_comer").activeSelf);
		total.handle_total_success(13);
		Assert.Equal(10, totalALL_net.missile_inGame_Num);
		total.handle_total_success(14);
		Assert.Equal(1, totalALL_net.yourCar_has_Bought[9]);
		total.handle_total_success(15);
		Assert.Equal(1, totalALL_net.first_charge);
		Assert.False(Play.Obj("Panel_firstCharge").activeSelf);
		total.handle_total_success(16);
		// Index 16 brings the missile count from 10 to 15.
		Assert.Equal(15, totalALL_net.missile_inGame_Num);
		total.handle_total_success(17);
		// The clip count is checked as a running total: 35 after every call from index 5 to 17.
		Assert.Equal(1 + 3 + 8 + 15 + 8, totalALL_net.all_skill__clip_Num);
		money = totalALL_net.your_money;
		total.handle_total_success(18);
		Assert.Equal(money + 16888, totalALL_net.your_money);
	}

	/// <summary>
	/// Index 0 pays 1500. For index 12 the super car panel is opened first with arguments 1 and 0,
	/// and the grant then lands on the blue car.
	/// </summary>
	[Fact]
	public void OldPurchaseRouting_SendsUpTo7ToTheShopAndTheRestToTheSuperCarPanel()
	{
		totalALL_net total = Play.Start();
		int money = totalALL_net.your_money;
		total.handle_total_success_old(0);
		Assert.Equal(money + 1500, totalALL_net.your_money);
		total.Panel_auto_jifei_scrpit.contrl_show_on_enter(1, 0);
		total.handle_total_success_old(12);
		Assert.Equal(1, totalALL_net.super_Car_blue);
	}

	/// <summary>
	/// Buying the card pays 3888 and marks day 0. Day 29 reads 0 again, and the stored time matches
	/// the static. A check on the same day pays nothing more.
	/// </summary>
	[Fact]
	public void Job06_MonthlyCard_ReopensDays1To29_StoresTheTimeAndPays3888()
	{
		totalALL_net total = Play.Start();
		int money = totalALL_net.your_money;
		total.handle_sucess__gold_month();
		Assert.Equal(money + 3888, totalALL_net.your_money);
		Assert.Equal(1, totalALL_net.gold_month_has_give[0]);
		Assert.Equal(0, PlayerPrefs.GetInt("gold_month_has_give29"));
		Assert.Equal(totalALL_net.gold_month_lastTime, PlayerPrefs.GetString("_gold_month_lastTime"));
		total.handle_check_gold_month();
		Assert.Equal(money + 3888, totalALL_net.your_money);
	}

	[Fact]
	public void MonthlyCard_AfterARestart_PaysOnceOnTheDayThatHasPassed()
	{
		Play.Start().handle_sucess__gold_month();
		int money = totalALL_net.your_money;
		// Moving the stored time back by two days and one minute means two days have passed at the
		// restart. The two checks together pay 3888 once and mark day 2, while day 1 stays 0.
		PlayerPrefs.SetString("_gold_month_lastTime", string.Empty + DateTime.Now.AddDays(-2).AddMinutes(-1));
		PlayerPrefs.Save();
		totalALL_net total = Play.Restart();
		total.handle_check_gold_month();
		total.handle_check_gold_month();
		Assert.Equal(money + 3888, totalALL_net.your_money);
		Assert.Equal(1, totalALL_net.gold_month_has_give[2]);
		Assert.Equal(0, totalALL_net.gold_month_has_give[1]);
	}

	/// <summary>
	/// The gift pays 1000 and closes its panel and the second-screen flags. After the restart the
	/// money is still there and the panel stays hidden, so the claim was saved.
	/// </summary>
	[Fact]
	public void Job07_DailyGift_PaysStoresTheTimeAndShowsNoMoreThatDay()
	{
		Play.Start();
		int money = totalALL_net.your_money;
		Play.TakeDailyGift();
		Assert.Equal(money + 1000, totalALL_net.your_money);
		Assert.False(Play.Obj("Panel_give_money").activeSelf);
		Assert.False(totalALL_net.show_give_money);
		Assert.False(chooseCar03.is_showing_2rd_screen);
		Play.Restart();
		Assert.Equal(money + 1000, totalALL_net.your_money);
		Assert.False(Play.Obj("Panel_give_money").activeSelf);
	}

	/// <summary>
	/// Map 4 uses skybox slot 6, the same slot the scene table below gives scene 4. Within 1 s the
	/// loading panel is gone and the camera is enabled again, although it was disabled just before.
	/// </summary>
	[Fact]
	public void Job08_RaceStart_ShowsTheLoadingAndTheMapsSkybox_ThenTheLoadingEnds()
	{
		totalALL_net total = Play.Start();
		total.disable_MainCamra();
		total.Action_for_startGame(4);
		Assert.True(Play.Obj("Panel_Loading").activeSelf);
		Assert.Same(total.Scene_skybox[6], total.MainCamera.GetComponent<Skybox>().material);
		Engine.Run(1);
		Assert.False(Play.Obj("Panel_Loading").activeSelf);
		Assert.True(total.MainCamera.GetComponent<Camera>().enabled);
	}

	[Fact]
	public void SceneSkyboxes_MapScenesToSlots_AndAnUnknownSceneChangesNothing()
	{
		totalALL_net total = Play.Start();
		Skybox sky = total.MainCamera.GetComponent<Skybox>();
		// The table is indexed by scene number, and entries 0 and 1 are never read because the
		// loop starts at 2. Scenes 4 and 9 share slot 6; scenes 8 and 10 share slot 8.
		int[] slot = { 0, 0, 2, 3, 6, 4, 5, 7, 8, 6, 8 };
		for (int scene = 2; scene <= 10; scene++)
		{
			total.contrl_Scene_skybox(scene);
			Assert.Same(total.Scene_skybox[slot[scene]], sky.material);
			Assert.Equal(slot[scene], totalALL_net.skybox_type);
		}
		// Scene 10 set slot 8 last, and scenes 0 and 11 leave it unchanged.
		total.contrl_Scene_skybox(0);
		total.contrl_Scene_skybox(11);
		Assert.Same(total.Scene_skybox[8], sky.material);
		Assert.Equal(8, totalALL_net.skybox_type);
	}

	/// <summary>
	/// Going back to car choice undoes enable_SmoothFollow's distance-10 follow and its (-3500,
	/// 1000, -2000) position: it hides the camera, clears the skybox and returns the position to
	/// the origin.
	/// </summary>
	[Fact]
	public void Job09_Camera_FollowsGoesBackListensAndRedrawsTheBackground()
	{
		totalALL_net total = Play.Start();
		GameObject camera = total.MainCamera;
		SmoothFollow follow = camera.GetComponent<SmoothFollow>();
		total.enable_SmoothFollow();
		Assert.True(follow.enabled);
		Assert.Equal(10, follow.distance);
		Assert.Equal(new Vector3(-3500, 1000, -2000), camera.transform.localPosition);
		total.handle_on__back_ChooseCar();
		Assert.False(camera.activeSelf);
		Assert.False(follow.enabled);
		Assert.Null(camera.GetComponent<Skybox>().material);
		Assert.Equal(new Vector3(0, 0, 0), camera.transform.localPosition);
		total.handle_on__back_ChooseCar__old();
		Assert.True(camera.activeSelf);
		total.control_audio_listener_02();
		Assert.False(camera.GetComponent<AudioListener>().enabled);
		Assert.True(total.Camera_NGUI.GetComponent<AudioListener>().enabled);
		total.disable_main_camera_Component();
		Assert.False(total.main_camera_Component.enabled);
		total.delay_show_backGround__for_Camera_bug();
		Assert.False(total.delay_show__backGround_obj.activeSelf);
		// The background comes back after 0.2 s of frames.
		Engine.Run(0.2);
		Assert.True(total.delay_show__backGround_obj.activeSelf);
		totalALL_net.is_Camera___missile = true;
		total.reset__is_Camera___missile();
		// The missile-camera flag survives 1.9 s and is cleared by 2.0 s.
		Engine.Run(1.9);
		Assert.True(totalALL_net.is_Camera___missile);
		Engine.Run(0.1);
		Assert.False(totalALL_net.is_Camera___missile);
	}

	[Fact]
	public void Job10_Sound_SetsTheVolumeAndMusic_AndPlaysNothingWhileEffectsAreOff()
	{
		totalALL_net total = Play.Start();
		total.control_All_sound(0.3f);
		Assert.Equal(0.3f, AudioListener.volume);
		totalALL_net.back_Music = 0;
		total.handle_for_backMusic();
		Assert.False(total.bk_music__Auido.enabled);
		// Play.Output collects what the sounds print. The finish trigger plays while effects are
		// on. Once sound_Effect is 0, neither the direct call nor play_sound_For__NGUI prints the
		// gold sound.
		string played = Play.Output(() =>
		{
			total.play_audio_finishTrigger();
			totalALL_net.sound_Effect = 0;
			total.play_audio_gold_money___Trigger();
			total.play_sound_For__NGUI(total.audio_gold_money___Trigger);
		});
		Assert.Contains("audio_finishTrigger", played);
		Assert.DoesNotContain("audio_gold_money___Trigger", played);
	}

	/// <summary>
	/// Line one of the body becomes the notice text and line two its link. The text and collider
	/// are in place after one frame, but the parent under Panel_notice_of_news only after a second
	/// frame.
	/// </summary>
	[Fact]
	public void Job11_Notice_IsFetchedAndPlacedUnderTheNewsPanel()
	{
		using Web web = new Web("News\nhttp://127.0.0.1/more");
		totalALL_net total = Play.Start(baseAddress: web.Base);
		total.notice_show_the_first_time();
		Engine.Frame();
		GameObject notice = GameObject.Find("updateNotice_prefab(Clone)");
		Assert.Equal("News", totalALL_net.notice_01);
		Assert.NotNull(notice.GetComponent<BoxCollider>());
		Engine.Frame();
		Assert.Same(total.Panel_notice_of_news.transform, notice.transform.parent);
	}

	/// <summary>
	/// A one-line body leaves the link empty, and the collider is removed. After the 15 s wait, a
	/// fetch from an address where nothing listens keeps the earlier text.
	/// </summary>
	[Fact]
	public void Notice_WithoutALink_LosesItsCollider_AndAnErrorChangesNothing()
	{
		using Web web = new Web("Only text");
		totalALL_net total = Play.Start(baseAddress: web.Base);
		total.notice_show_the_first_time();
		Engine.Frame();
		Assert.Equal(string.Empty, totalALL_net.notice_03_URL);
		Assert.Null(GameObject.Find("updateNotice_prefab(Clone)").GetComponent<BoxCollider>());
		total.GetComponent<Billboard>().notice_URL = Web.Closed;
		Engine.Run(15);
		total.notice_show_the_first_time();
		Engine.Frame();
		Assert.Equal("Only text", totalALL_net.notice_01);
	}

	/// <summary>
	/// Two calls 1.1 s apart, and notice_show_the_first_time right after, send one request in all.
	/// A second request goes out only after 15 s have passed and date_Notice_000 is moved back 30
	/// minutes.
	/// </summary>
	[Fact]
	public void Notice_IsFetchedAtMostOncePer30Minutes_AndNotAgainWithin15Seconds()
	{
		using Web web = new Web("News");
		totalALL_net total = Play.Start(baseAddress: web.Base);
		total.handle_show_Notice();
		Engine.Run(1.1);
		total.handle_show_Notice();
		Engine.Run(1.1);
		Assert.Equal(1, web.Requests);
		total.notice_show_the_first_time();
		Engine.Frame();
		Assert.Equal(1, web.Requests);
		Engine.Run(15);
		total.date_Notice_000 = DateTime.Now.AddMinutes(-30);
		total.handle_show_Notice();
		Engine.Run(1.1);
		Assert.Equal(2, web.Requests);
	}

	/// <summary>
	/// The flag starts opposite to the expected value, so the assert shows that the fetch set it. "
	/// nojifei\n", with its space and newline, still counts as nojifei.
	/// </summary>
	[Theory]
	[InlineData(" nojifei\n", false)]
	[InlineData("jifei", true)]
	public void Job12_PaidItemsSwitch_IsOffOnlyForNojifei(string body, bool paidItems)
	{
		using Web web = new Web(body);
		totalALL_net total = Play.Start(baseAddress: web.Base);
		totalALL_net.has_jifei_from_web = !paidItems;
		total.decide___has_jifei_from_web();
		Engine.Frame();
		Assert.Equal(paidItems, totalALL_net.has_jifei_from_web);
		Assert.Equal("/ttbcd.txt", web.LastPath);
	}

	/// <summary>
	/// With nothing listening, the flag goes from false to true. Once IAPTools.isNoIAPVersion is
	/// false, the request goes to is_can_jifei___URL_Test instead.
	/// </summary>
	[Fact]
	public void PaidItemsSwitch_StaysOnAfterAnError_AndTheTestVersionAsksTheTestAddress()
	{
		totalALL_net total = Play.Start(baseAddress: Web.Closed);
		totalALL_net.has_jifei_from_web = false;
		total.decide___has_jifei_from_web();
		Engine.Frame();
		Assert.True(totalALL_net.has_jifei_from_web);
		using Web web = new Web("nojifei");
		IAPTools.isNoIAPVersion = false;
		total.is_can_jifei___URL_Test = web.Base + "/ttbcd_test.txt";
		total.decide___has_jifei_from_web();
		Engine.Frame();
		Assert.Equal("/ttbcd_test.txt", web.LastPath);
	}

	/// <summary>
	/// Value 2 is handled on the next frame: its panel closes, chooseMap02 shows, and the value
	/// becomes 999. A later frame with 999 leaves a reopened panel alone, so the purchase is
	/// handled once.
	/// </summary>
	[Fact]
	public void Job13_PendingDesignPurchase_IsHandledOnceOnTheNextFrame()
	{
		Play.Start();
		totalALL_net.design_jifei_Value = 2;
		Engine.Frame();
		Assert.Equal(999, totalALL_net.design_jifei_Value);
		Assert.False(Play.Obj("Panel_design_jifei").activeSelf);
		Assert.True(Play.Obj("chooseMap02").activeSelf);
		Play.Obj("Panel_design_jifei").SetActive(true);
		Engine.Frame();
		Assert.True(Play.Obj("Panel_design_jifei").activeSelf);
	}

	/// <summary>
	/// The volume purchase goes to modify_Car's current car: car 2 goes from 3 to 4, in memory and
	/// in PlayerPrefs.
	/// </summary>
	[Fact]
	public void Job14_VolumePurchase_RaisesTheModifiedCarsVolume()
	{
		totalALL_net total = Play.Start();
		Play.Get<modify_Car>("modify_Car").current_Car = 2;
		total.jifei_point_08_success();
		Assert.Equal(4, totalALL_net.Car_Volume[2]);
		Assert.Equal(4, PlayerPrefs.GetInt("_Car_Volume2"));
	}

	/// <summary>
	/// Offer 2 sets the second-screen flag and opens the panel. Success index 9 then grants the
	/// black car, not the blue one, and clears both.
	/// </summary>
	[Fact]
	public void Job15_SuperCarOffer_CoversTheResult_AndItsSuccessGrantsThatCar()
	{
		totalALL_net total = Play.Start();
		total.auto_jifei_buy_SuperCar_Ask(2);
		Assert.True(Panel_result.is_showing_2rd_screen);
		Assert.True(Play.Obj("Panel_auto_jifei").activeSelf);
		total.handle_total_success(9);
		Assert.Equal(1, PlayerPrefs.GetInt("_super_Car_black"));
		Assert.Equal(0, totalALL_net.super_Car_blue);
		Assert.False(Play.Obj("Panel_auto_jifei").activeSelf);
		Assert.False(Panel_result.is_showing_2rd_screen);
	}

	/// <summary>
	/// The first click moves from page 1 to page 2, the second leaves the panel open, and the third
	/// closes it.
	/// </summary>
	[Fact]
	public void Job16_GameTutorial_StepsThroughItsPagesThenCloses()
	{
		totalALL_net total = Play.Start();
		total.show__Panel_game_tutorial();
		Assert.True(Play.Obj("tutorial_pages_1").activeSelf);
		total.handle_for__specified_click_btns();
		Assert.False(Play.Obj("tutorial_pages_1").activeSelf);
		Assert.True(Play.Obj("tutorial_pages_2").activeSelf);
		total.handle_for__specified_click_btns();
		Assert.True(Play.Obj("Panel_game_tutorial").activeSelf);
		total.handle_for__specified_click_btns();
		Assert.False(Play.Obj("Panel_game_tutorial").activeSelf);
	}

	/// <summary>
	/// Before step 5 nothing shows until the 0.5 s delay, and showing page 1 leaves current_step at
	/// 2. At step 5 the small-map camera is enabled at the call, before the delay. Page 5 then
	/// replaces page 1.
	/// </summary>
	[Fact]
	public void Job17_NewTutorial_ShowsTheStepAfterTheDelay_AndAtStep5EnablesTheCamerasFirst()
	{
		totalALL_net total = Play.Start();
		Camera smallMap = total.Camera_small_map.GetComponent<Camera>();
		smallMap.enabled = false;
		total.delay_show_Tutorial(0.5f);
		Assert.False(smallMap.enabled);
		Assert.False(Play.Obj("Panel_New_tutorial").activeSelf);
		Engine.Run(0.5);
		Assert.True(Play.Obj("step_pages_1").activeSelf);
		Assert.Equal(2, Panel_New_tutorial.current_step);
		Panel_New_tutorial.current_step = 5;
		total.delay_show_Tutorial(0.5f);
		Assert.True(smallMap.enabled);
		Engine.Run(0.5);
		Assert.True(Play.Obj("step_pages_5").activeSelf);
		Assert.False(Play.Obj("step_pages_1").activeSelf);
	}

	/// <summary>
	/// The countdown goes back to 3, and missile level 2 gives a 26 s missile cool-down and a 30 s
	/// danqi cool-down. clear_SkidMarks destroys the listed objects, while clear_SkidMarks__old
	/// empties the list.
	/// </summary>
	[Fact]
	public void Job18_InTheRace_CountDownCoolDownsAndSkidMarks()
	{
		totalALL_net total = Play.Start();
		startMatch countDown = Play.Get<startMatch>("startMatch");
		countDown.count_Number = 0;
		total.reset_for_gameStart_countNumber();
		Assert.Equal(3, countDown.count_Number);
		totalALL_net.missile__CD_lv = 2;
		total.decide_things_for_CD();
		Assert.Equal(26f, Play.Get<Car_btn_contrl_net>("Car_btn_contrl_net").missile_CD);
		Assert.Equal(30f, Play.Get<Car_btn_contrl_net>("Car_btn_contrl_net").danqi_CD);
		total.Skidmarks_new_script.marks.Add(new GameObject("mark"));
		total.clear_SkidMarks();
		Assert.Null(GameObject.Find("mark"));
		total.Skidmarks_new_script.marks.Add(new GameObject("mark"));
		total.clear_SkidMarks__old();
		Assert.Empty(total.Skidmarks_new_script.marks);
	}

	/// <summary>
	/// Destroying removes Danji_things_1 from the scene; hiding and showing only switch activeSelf.
	/// </summary>
	[Fact]
	public void Job19_StandaloneOnlyObjects_HideShowAndGo()
	{
		totalALL_net total = Play.Start();
		total.hide_Danji_things();
		Assert.All(total.Danji_things, thing => Assert.False(thing.activeSelf));
		total.show_Danji_things();
		Assert.All(total.Danji_things, thing => Assert.True(thing.activeSelf));
		total.destroy_Danji_things();
		Assert.Null(GameObject.Find("Danji_things_1"));
	}
}
