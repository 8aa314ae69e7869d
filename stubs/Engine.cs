// Stand-in for the Unity engine's frame loop, which no script calls by name: each frame calls Awake on every
// behaviour of an active object before any Start, Start before that behaviour's first Update, then Update, and
// then resumes the coroutines that are due. Time is simulated: every frame is frameTime seconds long.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const double frameTime = 0.02;
		static int frameCount;
		static List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double resumeAt;
		}

		public static double time { get { return frameCount * frameTime; } }

		// As in Unity, a coroutine runs at once up to its first yield.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Step(routine)) routines.Add(routine);
		}

		// A WWW is waited for when the coroutine reads it on the next frame.
		static bool Step(Routine routine)
		{
			if (!routine.body.MoveNext()) return false;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frameCount;
			routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
			return true;
		}

		public static void Frame()
		{
			frameCount++;
			foreach (MonoBehaviour b in Live(false))
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (MonoBehaviour b in Live(true))
				if (!b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Live(true))
				if (b.started) Call(b, "Update");
			foreach (Routine r in routines.ToArray())
			{
				// A coroutine ends with its object's deactivation or destruction.
				if (r.owner == null || r.owner.gameObject == null || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frameCount && r.resumeAt <= time + 1e-6 && !Step(r)) routines.Remove(r);
			}
		}

		public static void Run(double seconds)
		{
			for (int n = (int)Math.Ceiling(seconds / frameTime - 1e-6); n > 0; n--) Frame();
		}

		static List<MonoBehaviour> Live(bool enabledOnly)
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour b && (b.enabled || !enabledOnly)) live.Add(b);
			return live;
		}

		static void Call(MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
