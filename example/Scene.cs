// The scene that Unity builds from the game's scene files: an object for each public field of the scripts, joined
// as the fields say, with the components that the scripts fetch from those objects. An object that holds a script
// is named after it, any other after the field that holds it, and an array's objects after the field and their
// number from 1 (show_soundVolume_1 .. show_soundVolume_4).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// The host part of every web address in the code. Build swaps only exact matches of this text
	/// for the given base address.
	/// </summary>
	public const string CodeHost = "http://www.gamehost.example";

	// baseAddress, such as http://127.0.0.1:8000, takes the place of the code's host in the web addresses.
	public static void Build(string baseAddress)
	{
		// Holds every script made so far. The field-filling loop below walks this list, and the
		// scripts it creates for empty fields are appended here, so their own fields get filled
		// too.
		List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		// The active flag is set before the script is attached. An inactive panel's Awake
		// therefore waits until something activates it, since Engine.Frame only visits objects
		// active in the hierarchy.
		T Make<T>(string name, bool active = true) where T : MonoBehaviour, new()
		{
			GameObject go = new GameObject(name);
			go.SetActive(active);
			T script = go.AddComponent<T>();
			scripts.Add(script);
			return script;
		}
		// Makes a plain object with one component. It is not added to scripts, so its public
		// fields are left as they are.
		GameObject With<T>(string name) where T : Component, new()
		{
			GameObject go = new GameObject(name);
			go.AddComponent<T>();
			return go;
		}

		totalALL_net total = Make<totalALL_net>("totalALL_net");
		// Attached directly rather than through Make, so it is not in scripts and none of its
		// fields is filled below.
		Billboard billboard = total.gameObject.AddComponent<Billboard>();
		Panel_setup setup = Make<Panel_setup>("Panel_setup", false);
		Panel_shop shop = Make<Panel_shop>("Panel_shop");
		chooseCar03 chooseCar = Make<chooseCar03>("chooseCar03");
		Panel_design_jifei design = Make<Panel_design_jifei>("Panel_design_jifei");
		Car_btn_contrl_net carButtons = Make<Car_btn_contrl_net>("Car_btn_contrl_net");
		GameObject chooseMap = Make<chooseMap02>("chooseMap02", false).gameObject;
		Make<Panel_Cover>("Panel_Cover").Panel_setup_obj = setup.gameObject;
		Make<Panel_firstCharge>("Panel_firstCharge");
		Make<update_label_of_result>("update_label_of_result");
		Make<Panel_test_Ray>("Panel_test_Ray", false);
		Make<IAPTools>("IAPTools").gameObject.tag = "jifei";
		NewDriving_net car = Make<NewDriving_net>("NewDriving_net");
		car.gameObject.tag = "carPlayer";
		// Two empty slots. The loop below fills them with AudioSource objects named car_sounds_1
		// and car_sounds_2, placed under the car.
		car.car_sounds = new AudioSource[2];

		total.MainCamera_parent = new GameObject("MainCamera_parent");
		total.MainCamera = With<Camera>("MainCamera");
		total.MainCamera.AddComponent<Skybox>();
		total.MainCamera.AddComponent<SmoothFollow>();
		total.MainCamera.AddComponent<AudioListener>();
		total.MainCamera.transform.parent = total.MainCamera_parent.transform;
		total.main_camera_Component = total.MainCamera.GetComponent<Camera>();
		total.Camera_NGUI = With<AudioListener>("Camera_NGUI");
		// Disabled so that MainCamera's listener is the only one enabled at start.
		total.Camera_NGUI.GetComponent<AudioListener>().enabled = false;
		total.Camera_NGUI__Posi = total.Camera_NGUI.transform;
		total.Camera_small_map = With<Camera>("Camera_small_map");
		total.Camera_gift_obj = With<Camera>("Camera_gift_obj");
		Make<scene01_control_net>("scene01_control_net").specified_Cameras =
			new Camera[] { total.Camera_small_map.GetComponent<Camera>(), total.Camera_gift_obj.GetComponent<Camera>() };
		total.updateNotice_prefab = With<BoxCollider>("updateNotice_prefab");
		total.Panel_loading = total.Panel_loading_obj = Make<Panel_Loading>("Panel_Loading", false).gameObject;
		total.Panel_Give_money = Make<Panel_give_money>("Panel_give_money", false).gameObject;
		total.Panel_gameStart = Make<startMatch>("startMatch").gameObject;
		total.Panel_Modify_Car = Make<modify_Car>("modify_Car").gameObject;
		total.Panel_gameBtn = carButtons.gameObject;
		total.Panel_auto_jifei_scrpit = Make<Panel_auto_jifei>("Panel_auto_jifei", false);
		total.Panel_auto_jifei__obj = total.Panel_auto_jifei_scrpit.gameObject;
		Panel_game_tutorial gameTutorial = Make<Panel_game_tutorial>("Panel_game_tutorial", false);
		gameTutorial.tutorial_pages = new GameObject[3];
		total.Panel_game_tutorial_obj = gameTutorial.gameObject;
		total.Panel_New_tutorial_script = Make<Panel_New_tutorial>("Panel_New_tutorial", false);
		total.Panel_New_tutorial_script.step_pages = new GameObject[6];
		total.SkidmarksManager_obj = Make<Skidmarks_new>("Skidmarks_new").gameObject;
		total.Panel_result_obj = Make<Panel_result>("Panel_result", false).gameObject;
		total.About_show_CarModels = Make<about_CarModels>("about_CarModels").gameObject;
		total.Panel_new_comer_scrpit = Make<Panel_new_comer>("Panel_new_comer");
		total.Panel_design___jifei = design;
		total.Panel_shop_scrpit = shop;
		total.Panel_setup_obj = setup.gameObject;
		total.Danji_things = new GameObject[2];

		// The shop and totalALL_net share this one label component.
		shop.wanjia_name_label = total.wanjia_name_label_02_shop = With<UILabel>("wanjia_name_label_02_shop").GetComponent<UILabel>();
		shop.page_obj = new GameObject[6];
		setup.total_all_obj = total.gameObject;
		setup.Car_btn_contrl_net_script = carButtons;
		// One map panel is shared by three screens, so opening it from any of them shows the same
		// object.
		setup.Panel_chooseMap = chooseCar.Panel_chooseMap = design.Panel_chooseMap = chooseMap;
		setup.Panel_quit_ask = new GameObject("Panel_quit_ask");
		setup.Panel_quit_ask.SetActive(false);
		setup.Panel_pause_game = new GameObject("Panel_pause_game");
		setup.Panel_pause_game.SetActive(false);
		setup.Garvity_ScrollBar = With<UIScrollBar>("Garvity_ScrollBar");
		// Made a child of the settings panel, so it is active in the hierarchy only while
		// Panel_setup is.
		setup.Garvity_ScrollBar.transform.parent = setup.transform;
		setup.BoxColl_Scroll_bar_gravity = setup.Garvity_ScrollBar.AddComponent<BoxCollider>();
		chooseCar.Panel_up_daoju = Make<Panel_up_daoju>("Panel_up_daoju", false).gameObject;

		// Every field still empty gets an object of its own, under the object of the script that holds it.
		object New(Type type, string name, MonoBehaviour owner)
		{
			// A field of a non-engine type, such as a string, gets null. Value-type fields never
			// reach here, because their value is never null.
			if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) return null;
			// Assets such as Material or AudioClip are made on their own, with no object to hold
			// them.
			if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
				asset.name = name;
				return asset;
			}
			GameObject go = new GameObject(name);
			// Each new object sits under its owner's object, so it is active in the hierarchy only
			// while the owner is.
			go.transform.parent = owner.transform;
			if (type == typeof(GameObject)) return go;
			// A Transform field gets the new object's own Transform rather than a second one.
			if (type == typeof(Transform)) return go.transform;
			// The type is known only at run time, so the generic AddComponent is called through
			// reflection.
			Component c = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
			if (c is MonoBehaviour script) scripts.Add(script);
			return c;
		}
		// An index loop rather than foreach, because New appends to scripts while the loop runs.
		// The loop ends once no new scripts are added.
		for (int s = 0; s < scripts.Count; s++)
			foreach (FieldInfo f in scripts[s].GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.Name == "Skidmarks_new_script") continue; // the controller finds it at start
				// Only arrays that already exist are filled, slot by slot. A null array field
				// falls to the else branch, where New returns null for an array type, so it stays
				// null.
				if (f.FieldType.IsArray && f.GetValue(scripts[s]) is Array items)
				{
					// Slots are named from 1, so slot 0 of tutorial_pages becomes
					// tutorial_pages_1.
					for (int i = 0; i < items.Length; i++)
						if (items.GetValue(i) == null) items.SetValue(New(f.FieldType.GetElementType(), f.Name + "_" + (i + 1), scripts[s]), i);
				}
				else if (f.GetValue(scripts[s]) == null) f.SetValue(scripts[s], New(f.FieldType, f.Name, scripts[s]));
			}

		if (baseAddress != null)
		{
			// A trailing slash is dropped so that the slash before each path is not doubled.
			baseAddress = baseAddress.TrimEnd('/');
			total.is_can_jifei___URL = total.is_can_jifei___URL.Replace(CodeHost, baseAddress);
			total.is_can_jifei___URL_Test = total.is_can_jifei___URL_Test.Replace(CodeHost, baseAddress);
			billboard.notice_URL = billboard.notice_URL.Replace(CodeHost, baseAddress);
		}
	}
}
