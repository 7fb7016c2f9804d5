// Stands in for Unity's engine: Input, the touches and keys the host gives for the current frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}
}
