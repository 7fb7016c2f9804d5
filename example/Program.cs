// The host program: does Unity's part for the scripts. It loads the title, then reads one command a
// line from standard input, turns it into what the phone would give Unity, runs the frames, and
// prints one status line of what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		EngineHost.Load(Scenes.Title);
		EngineHost.Frame();
		Console.WriteLine(Status());
		string line;
		while (!EngineHost.Quitting && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			string error = Command(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			Console.WriteLine(error ?? Status());
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one command; returns an error text, or null.</summary>
	public static string Command(string[] words)
	{
		switch (words[0])
		{
			case "level":
				EngineHost.Load(int.Parse(words[1]));
				EngineHost.Frame();
				return null;
			case "move":
				Move(Number(words[1]), Number(words[2]), Number(words[3]));
				return null;
			case "attack":
				return Press(typeof(Attackbutton));
			case "special":
				return Press(typeof(SpecialButton));
			case "tap":
				foreach (GameObject go in EngineHost.Scene())
					if (go.name == words[1] || go.name == words[1] + "(Clone)")
					{
						EngineHost.Tap(go);
						EngineHost.Frame();
						return null;
					}
				return "no object named " + words[1];
			case "back":
				EngineHost.Key(KeyCode.Escape);
				EngineHost.Frame();
				return null;
			case "pause":
				EngineHost.Pause();
				EngineHost.Frame();
				return null;
			case "wait":
				EngineHost.Run(Number(words[1]));
				return null;
			case "quit":
				Application.Quit();
				return null;
		}
		return "commands: level N, move DX DY S, attack, special, tap NAME, back, pause, wait S, quit";
	}

	/// <summary>The centre of a button's GUITexture on the screen.</summary>
	static Vector2 Centre(GUITexture gui)
	{
		Rect r = gui.pixelInset;
		Vector3 p = gui.transform.position;
		return new Vector2(r.x + r.width / 2 + p.x * Screen.width, r.y + r.height / 2 + p.y * Screen.height);
	}

	/// <summary>Puts a finger on the joystick, drags it towards dx, dy in [-1, 1], holds it some seconds, lifts it.</summary>
	public static void Move(float dx, float dy, float seconds)
	{
		Object[] sticks = Object.FindObjectsOfType(typeof(Joystick));
		if (sticks.Length == 0) { EngineHost.Run(seconds); return; }
		GUITexture gui = ((Joystick)sticks[0]).guiTexture;
		Vector2 centre = Centre(gui);
		Vector2 at = new Vector2(centre.x + dx * gui.pixelInset.width / 2, centre.y + dy * gui.pixelInset.height / 2);
		int frames = Math.Max(2, (int)Math.Round(seconds / EngineHost.Step));
		for (int i = 0; i < frames && !EngineHost.Quitting; i++)
		{
			TouchPhase phase = i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : TouchPhase.Moved;
			EngineHost.Touches(new Touch(1, i == 0 ? centre : at, phase));
			EngineHost.Frame();
		}
		EngineHost.Touches();
		EngineHost.Frame();
	}

	/// <summary>A tap on a button of the controller: a finger down for one frame, then lifted.</summary>
	public static string Press(Type button)
	{
		foreach (Object found in Object.FindObjectsOfType(button))
		{
			if (found.GetType() != button) continue;
			EngineHost.Touches(new Touch(0, Centre(((Component)found).guiTexture), TouchPhase.Began));
			EngineHost.Frame();
			EngineHost.Touches();
			EngineHost.Frame();
			return null;
		}
		return "no " + button.Name + " on the screen";
	}

	/// <summary>One line: level, time, texts, player, gauge, kills, enemies, and what a tap reaches.</summary>
	public static string Status()
	{
		var parts = new List<string>();
		parts.Add(string.Format(CultureInfo.InvariantCulture, "level {0} t={1:0.00}", Application.loadedLevel, Time.time));
		foreach (Object t in Object.FindObjectsOfType(typeof(TextMesh)))
			if (((TextMesh)t).text.Length > 0) parts.Add("text \"" + ((TextMesh)t).text.Replace("\n", " / ") + "\"");
		GameObject photo = GameObject.FindGameObjectWithTag("Photo");
		if (photo != null && photo.renderer.material.mainTexture != null) parts.Add("photo " + photo.renderer.material.mainTexture.name);
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		GameObject pivot = GameObject.FindGameObjectWithTag("CameraPivot");
		if (player != null && pivot != null)
			parts.Add(string.Format(CultureInfo.InvariantCulture, "player {0} hp {1} [{2}]", player.transform.position, pivot.GetComponent<PlayerState>().CurHp, Clips(player.animation)));
		GameObject controller = GameObject.FindGameObjectWithTag("GameController");
		if (controller != null) parts.Add("gauge " + controller.GetComponentInChildren<Skilltime>().Scount);
		GameObject manager = GameObject.FindGameObjectWithTag("GameManager");
		changeLevel kills = manager != null ? manager.GetComponent<changeLevel>() : null;
		if (kills != null) parts.Add("kills " + kills.DeadEnemy + "/" + kills.DeadCount);
		foreach (Object c in Object.FindObjectsOfType(typeof(MonoBehaviour)))
		{
			FieldInfo hp = c.GetType().GetField("EnemyHP");
			GameObject go = ((Component)c).gameObject;
			if (hp != null) parts.Add(go.name + " hp " + hp.GetValue(c) + " [" + Clips(go.animation) + "]");
		}
		var names = new List<string>();
		foreach (GameObject go in EngineHost.Tappable()) names.Add(go.name);
		parts.Add("tap: " + (names.Count > 0 ? string.Join(", ", names) : "-"));
		return string.Join(" | ", parts);
	}

	static string Clips(Animation anim)
	{
		var playing = new List<string>();
		foreach (AnimationState s in anim)
			if (anim.IsPlaying(s.name)) playing.Add(s.name);
		return string.Join(" ", playing);
	}
}
