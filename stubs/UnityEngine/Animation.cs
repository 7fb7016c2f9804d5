// Stands in for Unity's engine: Animation, clips with layers, wrap modes and events, no pose.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		internal readonly List<AnimationState> states = new List<AnimationState>();
		public WrapMode wrapMode = WrapMode.Once;

		public AnimationState this[string name]
		{
			get
			{
				foreach (AnimationState s in states)
					if (s.name == name) return s;
				return null;
			}
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in states)
					if (s.playing) return true;
				return false;
			}
		}

		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }

		/// <summary>Stops the same layer (or every clip); a clip already playing is not rewound.</summary>
		public bool Play(string name, PlayMode mode)
		{
			AnimationState state = this[name];
			if (state == null) return false;
			foreach (AnimationState s in states)
				if (s != state && (mode == PlayMode.StopAll || s.layer == state.layer)) Stop(s);
			if (!state.playing)
			{
				state.playing = true;
				state.time = 0f;
				Fire(state, -1f, 0f);
			}
			return true;
		}

		/// <summary>
		/// CrossFade here plays the clip at once with no blending, unlike Unity, which fades it in
		/// over 0.3 seconds by default.
		/// </summary>
		public void CrossFade(string name) { Play(name); }

		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.playing;
		}

		public void Stop(string name)
		{
			AnimationState s = this[name];
			if (s != null) Stop(s);
		}

		static void Stop(AnimationState s)
		{
			s.playing = false;
			s.time = 0f;
		}

		/// <summary>Moves every playing clip on by dt, sending the events it passes.</summary>
		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.ToArray())
			{
				if (!s.playing) continue;
				WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				float from = s.time, to = from + dt * s.speed;
				if (mode == WrapMode.Loop && s.length > 0f && to >= s.length)
				{
					Fire(s, from, s.length);
					to -= s.length;
					s.time = to;
					Fire(s, -1f, to);
					continue;
				}
				Fire(s, from, to);
				if (to >= s.length && mode != WrapMode.ClampForever && mode != WrapMode.Loop) Stop(s);
				else s.time = mode == WrapMode.ClampForever && to > s.length ? s.length : to;
			}
		}

		void Fire(AnimationState s, float from, float to)
		{
			foreach (KeyValuePair<float, string> e in s.events)
				if (e.Key > from && e.Key <= to && s.playing && !destroyed) gameObject.SendMessage(e.Value);
		}

		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }

		internal override void CopyTo(Component copy)
		{
			var a = (Animation)copy;
			a.wrapMode = wrapMode;
			foreach (AnimationState s in states) a.states.Add(s.Copy());
		}
	}
}
