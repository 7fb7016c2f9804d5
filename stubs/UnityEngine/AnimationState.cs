// Stands in for Unity's engine: AnimationState, one clip of an Animation with its play state.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public readonly string name;
		public readonly float length;
		public WrapMode wrapMode = WrapMode.Default;
		public float speed = 1f;
		public int layer;
		public float time;
		internal bool playing;
		/// <summary>Clip events: a time in the clip and the message sent when it passes.</summary>
		internal readonly List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();

		internal AnimationState(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		internal AnimationState Copy()
		{
			var s = new AnimationState(name, length) { wrapMode = wrapMode, speed = speed, layer = layer };
			s.events.AddRange(events);
			return s;
		}
	}
}
