// Starts the game as the example does: fresh statics and a fresh scene, as a new process has, a PlayerPrefs file of
// the test's own, and the first frame. The scripts keep their state in statics, so tests don't run in parallel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	static List<(FieldInfo field, object value)> initial;
	public static string PrefsFile;

	public static totalALL_net Start(Action before = null, string baseAddress = null)
	{
		NewProcess(true);
		before?.Invoke();
		Scene.Build(baseAddress);
		Engine.Frame();
		return totalALL_net.instance;
	}

	// The game started again on the same PlayerPrefs file.
	public static totalALL_net Restart()
	{
		NewProcess(false);
		Scene.Build(null);
		Engine.Frame();
		return totalALL_net.instance;
	}

	// What a new process of the game has: every static at its first value, the engine's among them.
	public static void NewProcess(bool newSave)
	{
		if (newSave) PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
		initial ??= typeof(totalALL_net).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, Copy(f.GetValue(null)))).ToList();
		foreach ((FieldInfo field, object value) in initial) field.SetValue(null, Copy(value));
	}

	static object Copy(object value)
	{
		return value is Array array ? array.Clone() : value is IList ? Activator.CreateInstance(value.GetType()) : value;
	}

	public static GameObject Obj(string name) { return GameObject.Find(name); }
	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	// A click on a button, or a call from another screen, then a frame.
	public static void Click(Component script, string method, params object[] args)
	{
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		Engine.Frame();
	}

	public static void TakeDailyGift() { Click(Get<Panel_give_money>("Panel_give_money"), "btn_get_money"); }

	public static Panel_setup OpenSetup(int enterType = 1)
	{
		Panel_setup setup = Get<Panel_setup>("Panel_setup");
		Click(setup, "contrl_show_on_enter", enterType);
		return setup;
	}

	public static string Output(Action action)
	{
		TextWriter was = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); } finally { Console.SetOut(was); }
		return output.ToString();
	}
}

// A web server on 127.0.0.1 that answers every GET with the same body and counts the requests.
sealed class Web : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	public readonly string Base = "http://127.0.0.1:" + FreePort();
	public int Requests;
	public string LastPath;

	public Web(string body)
	{
		listener.Prefixes.Add(Base + "/");
		listener.Start();
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					HttpListenerContext c = listener.GetContext();
					LastPath = c.Request.Url.AbsolutePath;
					Interlocked.Increment(ref Requests);
					c.Response.OutputStream.Write(Encoding.UTF8.GetBytes(body));
					c.Response.Close();
				}
			}
			catch (Exception) { }
		}) { IsBackground = true }.Start();
	}

	// An address where nothing listens.
	public static string Closed { get { return "http://127.0.0.1:" + FreePort(); } }

	static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	public void Dispose() { listener.Close(); }
}
