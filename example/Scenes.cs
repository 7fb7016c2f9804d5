// Stands in for Unity's scenes: each builder makes what the scene file would hold, serialized values
// set as fields. The engine awakens the objects only after the builder returns.
using System;
using UnityEngine;

public static class Scenes
{
	public const int Title = 0, Intro = 1, Level = 2, Ending = 3;

	public static void Register()
	{
		EngineHost.Register(Title, BuildTitle);
		EngineHost.Register(Intro, BuildIntro);
		EngineHost.Register(Level, BuildLevel);
		EngineHost.Register(Ending, BuildEnding);
	}

	static void BuildTitle()
	{
		GameObject button = new GameObject("Continue");
		button.AddComponent<BoxCollider>();
		button.AddComponent<ContinueButton>();
	}

	static void BuildIntro()
	{
		GameObject intro = new GameObject("Intro");
		intro.AddComponent<AutoTyping>().Texmesh = intro.AddComponent<TextMesh>();
	}

	/// <summary>The front of the school: the opening talk, two enemies, and Boss08's lines after both fall.</summary>
	static void BuildLevel()
	{
		GameObject manager = GameManager();
		Create create = manager.GetComponent<Create>();
		create.FrontType = true;
		manager.AddComponent<DialogManager>().CurLevelText = 2;
		manager.GetComponent<changeLevel>().DeadCount = 2;
		manager.AddComponent<FrontBg>();
		manager.AddComponent<FrontCameraLock>();
		foreach (GameObject enemy in new[] {
			Enemy("Enemy1", new Vector3(2, 0, 6), typeof(EnemyState), typeof(AIsystem), "Enemy", "EnemyHit_rot"),
			Enemy("Enemy2", new Vector3(-2, 0, 7), typeof(EnemyState), typeof(AIsystem), "Enemy", "EnemyHit_rot") })
			enemy.GetComponent<AIsystem>().AttackRepeatTime = 3f;
		GameObject finish = new GameObject("BossFinish");
		finish.AddComponent<BoxCollider>();
		finish.AddComponent<Boss08FinishText>();
	}

	/// <summary>A level's GameManager: Create, changeLevel, ContinueSave, ChangeCameraAngle.</summary>
	public static GameObject GameManager()
	{
		GameObject manager = new GameObject("GameManager");
		manager.tag = "GameManager";
		manager.AddComponent<Create>();
		manager.AddComponent<changeLevel>();
		manager.AddComponent<ContinueSave>();
		manager.AddComponent<ChangeCameraAngle>();
		return manager;
	}

	/// <summary>An enemy: its EnemyState* and AIsystem*, an Animation with the prefix's clips, a trigger box.</summary>
	public static GameObject Enemy(string name, Vector3 at, Type state, Type ai, string prefix, string hitClip)
	{
		GameObject enemy = new GameObject(name);
		enemy.transform.position = at;
		Animation anim = enemy.AddComponent<Animation>();
		foreach (string clip in new[] { "Walk", "Attack", "Down", "Shock", "Die" })
			EngineHost.AddClip(anim, prefix + clip, clip == "Die" ? 1.5f : 0.8f);
		EngineHost.AddClip(anim, hitClip, 0.4f);
		BoxCollider box = enemy.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.center = new Vector3(0, 1, 0);
		box.size = new Vector3(1, 2, 1);
		Component brain = enemy.AddComponent(ai);
		Component body = enemy.AddComponent(state);
		state.GetField("ai").SetValue(body, anim);
		state.GetField("Estate").SetValue(body, brain);
		return enemy;
	}

	static void BuildEnding()
	{
		GameObject photo = new GameObject("Photo");
		photo.tag = "Photo";
		photo.AddComponent<Renderer>();
		GameObject credits = new GameObject("AutoTyping");
		credits.AddComponent<AutoEndTyping>().Texmesh = credits.AddComponent<TextMesh>();
		new GameObject("Ending").AddComponent<Ending>();
	}
}
