// Stand-in for Unity's player, the one part here that is not Unity's API: the host loads a scene
// and plays it frame by frame, and this calls the scripts' messages as Unity does.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal class Coroutine
		{
			public IEnumerator routine;
			public float resumeAt;
		}

		internal static List<GameObject> made = new List<GameObject>();
		internal static List<GameObject> scene = new List<GameObject>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static float clock;

		/// <summary>
		/// Makes the objects made since the last load the scene, in place of the last one, and
		/// calls each script's Awake.
		/// </summary>
		public static void LoadScene()
		{
			scene = made;
			made = new List<GameObject>();
			coroutines.Clear();
			Application.loadedLevelName = null;
			Application.isQuitting = false;
			foreach (MonoBehaviour script in Scripts())
				Send(script, "Awake");
		}

		/// <summary>
		/// Plays one frame that lasts the given seconds.
		/// </summary>
		public static void Frame(float seconds)
		{
			clock += seconds;
			Input.NextFrame();
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts)
			{
				if (script.started)
					continue;
				script.started = true;
				Send(script, "Main");
				Send(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (script.active)
					Send(script, "Update");
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutine.resumeAt <= clock)
				{
					coroutines.Remove(coroutine);
					Resume(coroutine);
				}
			}
		}

		/// <summary>
		/// Runs a coroutine up to its next yield, and keeps it until its wait has passed.
		/// </summary>
		internal static void Resume(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
				return;
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeAt = clock + (wait == null ? 0 : wait.seconds);
			coroutines.Add(coroutine);
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject gameObject in scene)
			{
				foreach (Component component in gameObject.GetComponents())
				{
					if (component is MonoBehaviour)
						scripts.Add((MonoBehaviour) component);
				}
			}
			return scripts;
		}

		// Messages are found by name, public or not, as Unity finds them.
		static void Send(MonoBehaviour script, string message)
		{
			MethodInfo method = script.GetType().GetMethod(message,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
