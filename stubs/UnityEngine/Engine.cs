// Stand-in for the Unity engine: the player loop that the host drives. Engine.Frame runs one frame as Unity
// does for the live objects: Awake and Start for new scripts, Update, the coroutines that are due, OnGUI;
// then it clears the one-frame input and switches the level if one was asked for. Engine.Reset empties the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public static class Engine
	{
		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float resumeAt;
		}

		private static readonly List<Routine> routines = new List<Routine>();

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps)
		{
			var routine = new Routine { owner = owner, steps = steps };
			if (Step(routine))
				routines.Add(routine);
		}

		// Runs the routine to its next yield; false once it has ended.
		private static bool Step (Routine routine)
		{
			if (!routine.steps.MoveNext())
				return false;
			var wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = Time.time + (wait != null ? wait.seconds : 0);
			return true;
		}

		// Calls the script's method of that name, if it has one; one that returns IEnumerator runs as a coroutine.
		internal static void Call (MonoBehaviour script, string methodName, object value = null)
		{
			var method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (value == null ? 0 : 1));
			if (method == null)
				return;
			var result = method.Invoke(script, value == null ? null : new[] { value });
			if (result is IEnumerator)
				StartCoroutine(script, (IEnumerator) result);
		}

		private static MonoBehaviour[] Scripts ()
		{
			return GameObject.live.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<MonoBehaviour>().ToArray();
		}

		private static bool Runs (MonoBehaviour script) { return script && script.enabled && script.gameObject.activeSelf; }

		public static void Frame (float deltaTime = 1 / 60f)
		{
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;

			foreach (var script in Scripts().Where(s => !s.awoken))
			{
				script.awoken = true;
				Call(script, "Awake");
			}
			foreach (var script in Scripts().Where(s => !s.started && s.enabled))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (var script in Scripts().Where(Runs))
				Call(script, "Update");
			foreach (var routine in routines.ToArray())
			{
				if (!routine.owner || !routine.owner.gameObject.activeSelf || (Time.time >= routine.resumeAt && !Step(routine)))
					routines.Remove(routine);
			}

			GUI.calls.Clear();
			GUI.clickUsed = false;
			foreach (var script in Scripts().Where(Runs))
			{
				GUI.matrix = new Matrix4x4();
				Call(script, "OnGUI");
			}

			Input.mouseDown = Input.mouseUp = false;
			Input.keysDown.Clear();
			Input.keysUp.Clear();
			if (Application.levelToLoad != null)
				LoadLevel();
		}

		private static void LoadLevel ()
		{
			foreach (var go in GameObject.live.ToArray())
				Object.Destroy(go);
			routines.Clear();
			Application.loadedLevelName = Application.levelToLoad;
			Application.loadedLevel = Array.IndexOf(Application.levels, Application.levelToLoad);
			Application.levelToLoad = null;
			Time.timeSinceLevelLoad = 0;
		}

		// A new run: no objects, time and input back to their start, the first level of the list loaded.
		public static void Reset ()
		{
			Application.levelToLoad = Application.levels.FirstOrDefault() ?? "";
			LoadLevel();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.mouseDown = Input.mouseUp = false;
			Input.keysHeld.Clear();
			Input.keysDown.Clear();
			Input.keysUp.Clear();
			Application.quitAsked = false;
			AudioListener.volume = 1;
			GUI.calls.Clear();
		}
	}
}
