// Stands in for Unity's engine: the host side, which Unity itself and the phone would be.
// The example and the tests drive the scripts through these entries alone.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>The fixed time step of a frame, in seconds.</summary>
		public static float Step { get { return Engine.step; } set { Engine.step = value; } }

		/// <summary>True once Application.Quit was called.</summary>
		public static bool Quitting { get { return Engine.quit; } }

		/// <summary>The file PlayerPrefs keeps its values in.</summary>
		public static string PrefsFile { get { return PlayerPrefs.File; } set { PlayerPrefs.File = value; } }

		public static void Register(int level, Action build) { Engine.builders[level] = build; }

		/// <summary>Loads a level now, as the start of the program does.</summary>
		public static void Load(int level) { Engine.LoadNow(level); }

		public static void Frame() { Engine.Frame(); }

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / Engine.step);
			for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
		}

		/// <summary>A clip on an Animation that a scene holds (prefabs list theirs in their data).</summary>
		public static void AddClip(Animation animation, string name, float length)
		{
			animation.states.Add(new AnimationState(name, length));
		}

		/// <summary>The touches on the screen from the next frame on, until set again.</summary>
		public static void Touches(params Touch[] touches) { Input.touches = touches; }

		/// <summary>A key pressed in the next frame.</summary>
		public static void Key(KeyCode key) { Input.keysDown.Add(key); }

		/// <summary>A tap or click on an object in the next frame.</summary>
		public static void Tap(GameObject target) { Engine.taps.Add(target); }

		/// <summary>The app goes to the background and comes back.</summary>
		public static void Pause()
		{
			Engine.Broadcast("OnApplicationPause", true);
			Engine.Broadcast("OnApplicationPause", false);
		}

		/// <summary>The active objects of the scene, in creation order.</summary>
		public static List<GameObject> Scene()
		{
			return Engine.objects.FindAll(go => go.activeInHierarchy);
		}

		/// <summary>The objects a tap would reach now.</summary>
		public static List<GameObject> Tappable()
		{
			return Engine.objects.FindAll(go => go.activeInHierarchy && go.collider != null && go.collider.enabled
				&& (HasMessage(go, "OnMouseDown") || HasMessage(go, "OnMouseUp")));
		}

		static bool HasMessage(GameObject go, string name)
		{
			foreach (Component c in go.components)
				if (c is MonoBehaviour && Engine.FindMethod(c.GetType(), name) != null) return true;
			return false;
		}

		/// <summary>An empty world at time 0, as a new run of the program.</summary>
		public static void Reset()
		{
			Engine.ClearScene();
			Engine.builders.Clear();
			Engine.quit = false;
			Engine.frame = 0;
			Time.time = 0f;
			Input.touches = new Touch[0];
			Input.keysDown.Clear();
		}
	}
}
