// The start: a console program that plays Unity's part and no more. It builds the scene, runs the first frame, then
// reads lines from standard input, and runs a frame after each call, as the engine does after a click:
//   OBJECT METHOD [ARG...]  calls METHOD, public or not, on the component of the object named OBJECT that has it,
//                           as NGUI's buttons and the other screens do
//   wait SECONDS            runs frames for that much simulated time
//   show OBJECT             prints whether the object is active, and its components' public fields
// Blank lines and lines that start with # are skipped. An optional first argument, a base address such as
// http://127.0.0.1:8000, takes the place of the code's web host. At the end of its input it saves PlayerPrefs, as
// quitting the game does.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scene.Build(args.Length > 0 ? args[0] : null);
		Engine.Frame();
		for (string line; (line = Console.ReadLine()) != null; )
		{
			string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			try
			{
				if (words.Length < 2) Console.WriteLine("unknown line: " + line);
				else if (words[0] == "wait") Engine.Run(double.Parse(words[1], CultureInfo.InvariantCulture));
				else if (words[0] == "show") Show(words[1]);
				else if (Call(words[0], words[1], words.Length > 2 ? words[2] : string.Empty)) Engine.Frame();
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
			}
		}
		PlayerPrefs.Save();
	}

	static bool Call(string objectName, string method, string rest)
	{
		GameObject target = GameObject.Find(objectName);
		if (target == null)
		{
			Console.WriteLine("no object named " + objectName);
			return false;
		}
		foreach (Component c in target.components)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) continue;
			ParameterInfo[] parameters = m.GetParameters();
			string[] values = parameters.Length == 1 && parameters[0].ParameterType == typeof(string)
				? new[] { rest } : rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (values.Length < parameters.Length)
			{
				Console.WriteLine(method + " takes " + parameters.Length + " argument(s)");
				return false;
			}
			object[] arguments = parameters.Select((p, i) => Argument(values[i], p.ParameterType)).ToArray();
			m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			return true;
		}
		Console.WriteLine(objectName + " has no method " + method);
		return false;
	}

	// A button passes itself: a GameObject argument is the object of that name, made if there is none.
	static object Argument(string value, Type type)
	{
		if (type == typeof(GameObject)) return GameObject.Find(value) ?? new GameObject(value);
		if (typeof(UnityEngine.Object).IsAssignableFrom(type))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = value;
			return asset;
		}
		return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	static void Show(string objectName)
	{
		GameObject go = GameObject.Find(objectName);
		if (go == null)
		{
			Console.WriteLine("no object named " + objectName);
			return;
		}
		Console.WriteLine(go.name + (go.activeSelf ? " (active)" : " (inactive)"));
		foreach (Component c in go.components)
		{
			Console.WriteLine("  " + c.GetType().Name);
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.DeclaringType != typeof(UnityEngine.Object)) Console.WriteLine("    " + f.Name + " = " + Text(f.GetValue(c)));
		}
	}

	static string Text(object value)
	{
		if (value is Component c) return c == null ? "null" : c.gameObject.name;
		if (value is UnityEngine.Object o) return o == null ? "null" : o.name;
		if (value == null) return "null";
		if (value is string s) return s;
		if (value is IEnumerable items) return "[" + string.Join(", ", items.Cast<object>().Select(Text)) + "]";
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
