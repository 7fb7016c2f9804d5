// Test helpers: a fresh engine per test, scenes built as the example's builders build them.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class World
{
	/// <summary>An empty world with the example's scenes registered and prefs of its own.</summary>
	public static void Reset()
	{
		EngineHost.Reset();
		EngineHost.PrefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".prefs");
		UnityEngine.Random.seed = 1;
		Scenes.Register();
	}

	/// <summary>Loads a scene and runs its first frame.</summary>
	public static void Load(int level)
	{
		EngineHost.Load(level);
		EngineHost.Frame();
	}

	/// <summary>A level of the test's own, as a scene builder makes it, loaded at the given index.</summary>
	public static void Build(Action build, int level = Scenes.Level)
	{
		Reset();
		EngineHost.Register(level, build);
		Load(level);
	}

	/// <summary>A level with no opening talk (the controls are live) and, when given, one enemy in front of the player.</summary>
	public static GameObject Fight(Type state = null, Type ai = null, string prefix = "Enemy", string hit = "EnemyHit_rot", float z = 1.2f, float attackTime = 0f)
	{
		GameObject enemy = null;
		Build(() =>
		{
			Scenes.GameManager().GetComponent<changeLevel>().DeadCount = 99;
			if (state == null) return;
			enemy = Scenes.Enemy("Enemy", new Vector3(0, 0, z), state, ai, prefix, hit);
			((AIsystem)enemy.GetComponent(ai)).AttackTime = attackTime;
		});
		return enemy;
	}

	public static GameObject Player { get { return GameObject.FindGameObjectWithTag("Player"); } }
	public static PlayerState State { get { return GameObject.FindGameObjectWithTag("CameraPivot").GetComponent<PlayerState>(); } }

	public static T Control<T>() where T : Component
	{
		return GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<T>();
	}

	public static bool Playing(GameObject go, string clip) { return go.animation.IsPlaying(clip); }

	public static void Tap(string name)
	{
		Assert.Null(Program.Command(new[] { "tap", name }));
	}

	/// <summary>The player, back at the start, plays a clip, with a hit box of the given prefab where its blows land, for one frame.</summary>
	public static void Hit(string playerClip, string shoot = "Shoot")
	{
		Player.transform.position = Vector3.zero;
		Player.animation.Play(playerClip);
		UnityEngine.Object.Instantiate(Resources.Load("prefabs/" + shoot), Player.transform.position, Player.transform.rotation);
		EngineHost.Frame();
	}

	/// <summary>The EnemyHP field of an enemy's EnemyState* script.</summary>
	public static int HP(GameObject enemy, Type state)
	{
		return (int)state.GetField("EnemyHP").GetValue(enemy.GetComponent(state));
	}

	public static void SetHP(GameObject enemy, Type state, int hp)
	{
		state.GetField("EnemyHP").SetValue(enemy.GetComponent(state), hp);
	}
}
