// The jobs of the shop, Panel_shop, and of the result label (shared/jobs.md 25-30), then the rules they rest on,
// and a session through the example, the game's start.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Looks up the shop panel by name on each call, so every test gets the instance made by its
	/// own Play.Start.
	/// </summary>
	static Panel_shop Shop() { return Play.Get<Panel_shop>("Panel_shop"); }

	[Fact]
	public void Job25_Pages_OpenAtTheCurrentPageAndWrapBothWays()
	{
		Play.Start();
		Panel_shop shop = Shop();
		// Opening starts on page index 0, so btn_last_page wraps back to index 5 and btn_next_page
		// from index 5 wraps forward to 0.
		shop.contrl_show_on_enter();
		Assert.True(shop.page_obj[0].activeSelf);
		Play.Click(shop, "btn_last_page");
		Assert.True(shop.page_obj[5].activeSelf);
		Assert.False(shop.page_obj[0].activeSelf);
		Play.Click(shop, "btn_next_page");
		Assert.True(shop.page_obj[0].activeSelf);
		Assert.False(shop.page_obj[5].activeSelf);
	}

	/// <summary>
	/// Each case pairs an enter_from_type value with the screen that return must show again: 1 goes
	/// to about_CarModels, 2 to chooseMap02 and 3 to Panel_up_daoju.
	/// </summary>
	[Theory]
	[InlineData(1, "about_CarModels")]
	[InlineData(2, "chooseMap02")]
	[InlineData(3, "Panel_up_daoju")]
	public void Job26_Return_ClearsTheCoversAndGoesBackWhereTheShopWasEntered(int enteredFrom, string screen)
	{
		Play.Start();
		// The target screen and chooseCar03 are hidden and the second-screen flags are raised
		// first, so the asserts can only pass if return restores them.
		Play.Obj(screen).SetActive(false);
		Play.Obj("chooseCar03").SetActive(false);
		chooseMap02.is_showing_2rd_screen = Panel_daoju_girl.is_showing_2rd_screen = true;
		Panel_shop.enter_from_type = enteredFrom;
		Play.Click(Shop(), "btn_return");
		Assert.False(Shop().gameObject.activeSelf);
		Assert.True(Play.Obj(screen).activeSelf);
		Assert.True(Play.Obj("chooseCar03").activeSelf);
		Assert.False(chooseMap02.is_showing_2rd_screen || Panel_daoju_girl.is_showing_2rd_screen || chooseCar03.is_showing_2rd_screen);
		chooseCar03 chooseCar = Play.Get<chooseCar03>("chooseCar03");
		Assert.Equal(chooseCar.girl_angles_ChooseCar, chooseCar.girl_model.eulerAngles);
	}

	[Fact]
	public void Job27_Buying_TheStoreAnswersUnpaidAndNothingIsGranted()
	{
		Play.Start();
		int money = totalALL_net.your_money;
		Panel_shop shop = Shop();
		// The extra GameObject goes along with the click, and its name picks the pack; the paid
		// test below ties btn_buy_money2 to 8888 coins.
		Play.Click(shop, "btn_buy_money", new GameObject("btn_buy_money2"));
		Play.Click(shop, "btn_buy_skill_clip", new GameObject("btn_buy_skill_clip_Num1"));
		foreach (string button in new[] { "btn_buy_gold_month", "btn_buy_new_comer_gift", "btn_buy_worth_gift",
			"btn_buy_ultimate_gift", "btn_01_new_gift", "btn_02_new_gift", "btn_03_new_gift" })
			Play.Click(shop, button);
		// No paid answer was set, so coins, skill clips and missiles stay unchanged, and
		// isNowBuying is cleared again.
		Assert.Equal(money, totalALL_net.your_money);
		Assert.Equal(0, totalALL_net.all_skill__clip_Num);
		Assert.Equal(0, totalALL_net.missile_inGame_Num);
		Assert.False(IAPTools.isNowBuying);
	}

	[Fact]
	public void Buying_APaidAnswerReachesTheGrant_AndTheTestVersionGrantsAtOnce()
	{
		Play.Start();
		int money = totalALL_net.your_money;
		IAPTools.test_answers_paid = true;
		Play.Click(Shop(), "btn_buy_money", new GameObject("btn_buy_money2"));
		// The += moves the baseline up by 8888, so the later check adds the worth gift's 18888 on
		// top of both grants.
		Assert.Equal(money += 8888, totalALL_net.your_money);
		Play.Click(Shop(), "btn_01_new_gift");
		Assert.Equal(5, totalALL_net.missile_inGame_Num);
		IAPTools.test_answers_paid = false;
		// With paid answers off and isNoIAPVersion false, the asserts below still expect the clip
		// and the 18888 coins to be granted.
		IAPTools.isNoIAPVersion = false;
		Play.Click(Shop(), "btn_buy_skill_clip", new GameObject("btn_buy_skill_clip_Num1"));
		Assert.Equal(1, totalALL_net.all_skill__clip_Num);
		Play.Click(Shop(), "btn_buy_worth_gift");
		Assert.Equal(money + 18888, totalALL_net.your_money);
	}

	[Fact]
	public void Buying_AsksNothingWithPaidItemsOffOrWhileBuying_AndPagesStayWhileBuying()
	{
		Play.Start();
		int money = totalALL_net.your_money;
		IAPTools.test_answers_paid = true;
		// Paid items are switched off here, and later a purchase is marked as already running; the
		// coin check shows that none of the four buy clicks grants anything.
		totalALL_net.has_jifei_from_web = false;
		Play.Click(Shop(), "btn_buy_money", new GameObject("btn_buy_money1"));
		Play.Click(Shop(), "btn_buy_ultimate_gift");
		totalALL_net.has_jifei_from_web = true;
		IAPTools.isNowBuying = true;
		Play.Click(Shop(), "btn_buy_money", new GameObject("btn_buy_money1"));
		Play.Click(Shop(), "btn_buy_new_comer_gift");
		Assert.Equal(money, totalALL_net.your_money);
		Play.Click(Shop(), "btn_next_page");
		Play.Click(Shop(), "btn_last_page");
		Play.Click(Shop(), "btn_return");
		// While isNowBuying is set, the page and return clicks are expected to leave current_page
		// at 1 and the shop open.
		Assert.Equal(1, Panel_shop.current_page);
		Assert.True(Shop().gameObject.activeSelf);
	}

	[Fact]
	public void Job28_FirstCharge_Gives68400TheFirstTimeAnd38000After()
	{
		Play.Start();
		int money = totalALL_net.your_money;
		// The first call adds 68400 and saves it under _your_money, and it stores _first_charge as
		// 1; the second call adds only 38000.
		Shop().jifei_point_01_success();
		Assert.Equal(money + 68400, PlayerPrefs.GetInt("_your_money"));
		Assert.Equal(1, PlayerPrefs.GetInt("_first_charge"));
		Shop().jifei_point_01_success();
		Assert.Equal(money + 68400 + 38000, totalALL_net.your_money);
	}

	[Fact]
	public void Job29_AssignPlayerName_ShowsTheName()
	{
		Play.Start();
		totalALL_net.player_name = "Ann";
		Shop().assign_playerName();
		Assert.Equal("Ann", Shop().wanjia_name_label.text);
	}

	[Fact]
	public void Job30_ResultLabel_ShowsTheSilverCountEachFrame()
	{
		Play.Start();
		update_label_of_result result = Play.Get<update_label_of_result>("update_label_of_result");
		result.assign_sliver_count__value(42, 7);
		// The label only shows 42 after a frame has run, and the second argument never appears in
		// it.
		Engine.Frame();
		Assert.Equal("42", result.ui_label.text);
	}

	[Fact]
	public void Example_PlaysASessionFromStandardInput_AndSavesAtTheEnd()
	{
		Play.NewProcess(true);
		TextReader was = Console.In;
		// Each line names an object and a method, followed by its arguments; "wait 1" and "show"
		// drive frames and print a label. The name Tom Smith comes out as TomSmith.
		Console.SetIn(new StringReader("totalALL_net afer_check_inputName_02 Tom Smith\nPanel_give_money btn_get_money\n"
			+ "Panel_Cover btn_setup\nPanel_setup btn_soundVolume show_soundVolume_2\nwait 1\nshow wanjia_name_label\n"));
		string output;
		// Console.In is restored in finally so that later tests do not read this script.
		try { output = Play.Output(() => Program.Main(new string[0])); } finally { Console.SetIn(was); }
		Assert.Contains("text = TomSmith", output);
		Assert.Equal(2, totalALL_net.sound_Volume_type);
		// The prefs file is expected to hold the name as a key, a tab and the value, written when
		// the session ends.
		Assert.Contains("_player_name\tTomSmith", File.ReadAllText(Play.PrefsFile));
	}
}
