// The story around the fights: talks, boss finishes, intro and credits, ending, save and continue.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Covers the story flow: talks chosen by a DialogManager key, boss finish talks that wait on the
/// changeLevel kill count, intro and credits typing, the ending pictures, and saving on back and
/// pause. Talks advance with World.Tap on the Dialog or BossFinish objects; while one is open the
/// joystick, attack and special controls and the front wall's collider are expected to be off.
/// </summary>
public class StoryTests
{
	/// <summary>
	/// The key is set before the build completes; a frame then runs so the first line is shown
	/// before the manager is returned.
	/// </summary>
	static DialogManager Talk(int key)
	{
		World.Build(() =>
		{
			GameObject manager = Scenes.GameManager();
			manager.GetComponent<Create>().FrontType = true;
			manager.AddComponent<DialogManager>().CurLevelText = key;
		});
		EngineHost.Frame();
		return GameObject.FindGameObjectWithTag("GameManager").GetComponent<DialogManager>();
	}

	static bool ControlsOn()
	{
		// For the special button only its texture is checked, not whether the script is enabled.
		return World.Control<Joystick>().enabled && World.Control<Joystick>().guiTexture.enabled
			&& World.Control<Attackbutton>().enabled && World.Control<Attackbutton>().guiTexture.enabled
			&& World.Control<SpecialButton>().guiTexture.enabled;
	}

	static Collider FrontWall() { return GameObject.FindGameObjectWithTag("FrontType").transform.FindChild("FrontFront_Col").collider; }

	[Theory]
	[InlineData(2)] [InlineData(4)] [InlineData(8)] [InlineData(12)] [InlineData(14)] [InlineData(16)]
	[InlineData(17)] [InlineData(20)] [InlineData(21)] [InlineData(25)] [InlineData(28)] [InlineData(29)]
	[InlineData(30)] [InlineData(33)] [InlineData(34)] [InlineData(40)] [InlineData(42)]
	public void TalkShowsItsFirstLineFreezesControlsAndItsLastTapRestoresThem(int key)
	{
		DialogManager talk = Talk(key);
		Assert.False(string.IsNullOrEmpty(talk.Dtext));
		Assert.Equal(talk.Dtext, GameObject.FindGameObjectWithTag("Dialog").GetComponentInChildren<TextMesh>().text);
		if (key == 2) Assert.Equal("조금 늦었군.", talk.Dtext);
		Assert.False(ControlsOn());
		Assert.False(FrontWall().enabled);
		int taps = 0;
		// Taps go on until the Dialog window is gone, capped at 20; needing 2 to 19 means the
		// first tap never closes a talk and every talk does end.
		while (GameObject.FindGameObjectWithTag("Dialog") != null && taps < 20)
		{
			World.Tap("Dialog");
			taps++;
		}
		Assert.InRange(taps, 2, 19);
		Assert.True(ControlsOn());
		Assert.True(FrontWall().enabled);
	}

	[Fact]
	public void AKeyWithNoScriptShowsNothingAndNeverEnds()
	{
		// Key 3 has no talk: its text stays empty, five taps leave the window open and the
		// controls frozen.
		DialogManager talk = Talk(3);
		for (int i = 0; i < 5; i++) World.Tap("Dialog");
		Assert.True(string.IsNullOrEmpty(talk.Dtext));
		Assert.NotNull(GameObject.FindGameObjectWithTag("Dialog"));
		Assert.False(ControlsOn());
	}

	public static readonly TheoryData<Type> Finishes = new TheoryData<Type>
	{
		typeof(Boss08FinishText), typeof(Boss16FinishText), typeof(Boss20FinishText), typeof(Boss25FinishText),
		typeof(Boss28FinishText), typeof(Boss33FinishText), typeof(Boss40FinishText), typeof(Boss42FinishText),
	};

	/// <summary>A level with the opening talk of key 2, two kills to make and the boss finish.</summary>
	static void BossLevel(Type finish)
	{
		World.Build(() =>
		{
			GameObject manager = Scenes.GameManager();
			manager.GetComponent<Create>().FrontType = true;
			manager.AddComponent<DialogManager>().CurLevelText = 2;
			// DeadCount 2 is the number of kills the finish waits for.
			manager.GetComponent<changeLevel>().DeadCount = 2;
			GameObject text = new GameObject("BossFinish");
			text.AddComponent<BoxCollider>();
			text.AddComponent(finish);
		});
	}

	[Theory, MemberData(nameof(Finishes))]
	public void BossFinishTalksAfterTheKillsThenLoadsTheNextLevel(Type finish)
	{
		BossLevel(finish);
		// These close the opening talk of key 2.
		World.Tap("Dialog");
		World.Tap("Dialog");
		DialogManager talk = GameObject.FindGameObjectWithTag("GameManager").GetComponent<DialogManager>();
		changeLevel kills = GameObject.FindGameObjectWithTag("GameManager").GetComponent<changeLevel>();

		// Before the kill count the object takes no tap.
		kills.DeadEnemy = 1;
		World.Tap("BossFinish");
		EngineHost.Frame();
		Assert.Null(GameObject.FindGameObjectWithTag("Dialog"));
		Assert.DoesNotContain(GameObject.Find("BossFinish"), EngineHost.Tappable());

		kills.DeadEnemy = 2;
		// Reaching DeadCount starts the finish on the next frame with no tap: ceremony clip, a
		// Dialog window, controls and front wall off.
		EngineHost.Frame();
		Assert.True(World.Playing(World.Player, "PlayerCeremony"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("Dialog"));
		Assert.False(ControlsOn());
		Assert.False(FrontWall().enabled);
		string opening = talk.Dtext;
		Assert.False(string.IsNullOrEmpty(opening));
		// Kept here because the level is left by the end of the loop.
		GUITexture pad = World.Control<Joystick>().guiTexture, attack = World.Control<Attackbutton>().guiTexture, special = World.Control<SpecialButton>().guiTexture;
		int taps = 0;
		// Taps until another scene loads, capped at 30; Boss08FinishText takes 9, its second
		// showing a fixed line.
		while (Application.loadedLevel == Scenes.Level && taps < 30)
		{
			World.Tap("BossFinish");
			taps++;
			if (finish == typeof(Boss08FinishText) && taps == 2) Assert.Equal("무슨 말?", talk.Dtext);
		}
		Assert.Equal(Scenes.Ending, Application.loadedLevel);
		Assert.True(pad.enabled && attack.enabled && special.enabled);
		if (finish == typeof(Boss08FinishText)) Assert.Equal(9, taps);
	}

	[Theory, MemberData(nameof(Finishes))]
	public void AFinishOverAnOpenTalkTurnsOffItsOwnWindowsCollider(Type finish)
	{
		BossLevel(finish);
		GameObject talk = GameObject.FindGameObjectWithTag("Dialog");
		GameObject.FindGameObjectWithTag("GameManager").GetComponent<changeLevel>().DeadEnemy = 2;
		EngineHost.Frame();
		Assert.Contains(GameObject.Find("BossFinish"), EngineHost.Tappable());
		// The finish starts while the opening talk is still up; BossFinish takes taps, but the
		// only tappable Dialog-tagged object is that talk, so the finish's own window takes none.
		foreach (GameObject go in EngineHost.Tappable()) Assert.True(go.tag != "Dialog" || go == talk);
	}

	[Fact]
	public void IntroTypesItsTextThenLoadsScene2AndCreditsTypeOneLetterASecond()
	{
		World.Reset();
		World.Load(Scenes.Intro);
		// After 1 s the intro already shows its opening; 5 s in all is enough for Scenes.Level to
		// load.
		EngineHost.Run(1f);
		TextMesh intro = GameObject.Find("Intro").GetComponent<TextMesh>();
		Assert.StartsWith("고등학생이 되자마자", intro.text);
		EngineHost.Run(4f);
		Assert.Equal(Scenes.Level, Application.loadedLevel);

		World.Load(Scenes.Ending);
		TextMesh credits = GameObject.Find("AutoTyping").GetComponent<TextMesh>();
		// Five seconds give 5 to 7 characters, about one a second, starting with a newline.
		EngineHost.Run(5f);
		Assert.InRange(credits.text.Length, 5, 7);
		Assert.StartsWith("\n기획", credits.text);
	}

	[Fact]
	public void EndingShowsSixPicturesThenTheTitle()
	{
		World.Reset();
		World.Load(Scenes.Ending);
		GameObject photo = GameObject.FindGameObjectWithTag("Photo");
		Assert.Equal("s01", photo.renderer.material.mainTexture.name);
		// s02 shows by 9.1 s and s06 by 45.1 s, when it is scaled to 2 in x and the credits object
		// is gone.
		EngineHost.Run(9.1f);
		Assert.Equal("s02", photo.renderer.material.mainTexture.name);
		EngineHost.Run(36f);
		Assert.Equal("s06", photo.renderer.material.mainTexture.name);
		Assert.Equal(2f, photo.transform.localScale.x);
		Assert.Null(GameObject.Find("AutoTyping"));
		// The title loads between 51.9 and 52.2 s.
		EngineHost.Run(6.8f);
		Assert.Equal(Scenes.Ending, Application.loadedLevel);
		EngineHost.Run(0.3f);
		Assert.Equal(Scenes.Title, Application.loadedLevel);
	}

	[Fact]
	public void BackSavesAndQuitsAndContinueResumesTheLevel()
	{
		World.Reset();
		World.Load(Scenes.Title);
		World.Tap("Continue");
		// With new prefs there is no saved level, so Continue stays on the title.
		Assert.Equal(Scenes.Title, Application.loadedLevel);

		World.Load(Scenes.Level);
		// "back" returns null, sets Quitting and leaves the level saved for the next run.
		Assert.Null(Program.Command(new[] { "back" }));
		Assert.True(EngineHost.Quitting);

		// A new run of the program, with the prefs of the last one.
		string prefs = EngineHost.PrefsFile;
		World.Reset();
		EngineHost.PrefsFile = prefs;
		World.Load(Scenes.Title);
		World.Tap("Continue");
		Assert.Equal(Scenes.Level, Application.loadedLevel);

		// Going to the background saves too.
		World.Reset();
		World.Load(Scenes.Level);
		// Loading a level saves nothing; only Pause writes SaveCurlevel.
		Assert.Equal(0, PlayerPrefs.GetInt("SaveCurlevel"));
		EngineHost.Pause();
		Assert.Equal(Scenes.Level, PlayerPrefs.GetInt("SaveCurlevel"));
	}
}
