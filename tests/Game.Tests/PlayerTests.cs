// The player's jobs: move, attack combo, special attack, knock-down, death, attack effect.
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the player through the on-screen controls: simulated touches on the Joystick, presses of
/// the attack and special buttons through Program.Press, and enemy blows set up by World.Fight,
/// with time advanced by EngineHost. The tests check the player's clips and position, the controls'
/// state, the Skilltime gauge, the saved level and scene loads.
/// </summary>
public class PlayerTests
{
	[Fact]
	public void MoveHoldsRunAndStopsOnRelease()
	{
		World.Reset();
		World.Load(Scenes.Level);
		// The talk that opens the level freezes the controls, so it is tapped through first.
		World.Tap("Dialog");
		World.Tap("Dialog");
		Joystick stick = World.Control<Joystick>();
		Rect r = stick.guiTexture.pixelInset;
		var centre = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		EngineHost.Touches(new Touch(1, centre, TouchPhase.Began));
		EngineHost.Frame();
		// The finger moves half the inset's height up from its centre, to the top edge, which must
		// read as a full 1 on the stick's y.
		EngineHost.Touches(new Touch(1, new Vector2(centre.x, centre.y + r.height / 2), TouchPhase.Moved));
		EngineHost.Run(0.5f);
		Assert.Equal(1f, stick.position.y, 3);
		Assert.True(World.Playing(World.Player, "PlayerRun"));
		Assert.InRange(World.Player.transform.position.z, 1.4f, 2f);

		EngineHost.Touches();
		// z is read after 0.2 s with no touch and must not change over the next 0.3 s.
		EngineHost.Run(0.2f);
		float z = World.Player.transform.position.z;
		EngineHost.Run(0.3f);
		Assert.Equal(0f, stick.position.y);
		Assert.Equal(z, World.Player.transform.position.z);
		Assert.True(World.Playing(World.Player, "PlayerIdle"));
		Assert.False(World.Playing(World.Player, "PlayerRun"));
	}

	[Fact]
	public void TapsInsideTheWindowAddUp()
	{
		World.Fight();
		Attackbutton button = World.Control<Attackbutton>();
		Program.Press(typeof(Attackbutton));
		Program.Press(typeof(Attackbutton));
		Assert.Equal(2, button.tapCount);
		// After 0.4 s with no press the count is back at 0, so the tap window is shorter than
		// that; the next press counts from 1 again.
		EngineHost.Run(0.4f);
		Assert.Equal(0, button.tapCount);
		Program.Press(typeof(Attackbutton));
		Assert.Equal(1, button.tapCount);
	}

	[Fact]
	public void ComboPlaysPunchesThenAFinisherOfTheLevel()
	{
		World.Fight();
		GameObject player = World.Player;
		Program.Press(typeof(Attackbutton));
		Assert.True(World.Playing(player, "PlayerRpunch"));
		Assert.NotNull(GameObject.Find("Shoot(Clone)"));
		EngineHost.Run(0.5f);
		Program.Press(typeof(Attackbutton));
		Assert.True(World.Playing(player, "PlayerLpunch"));
		EngineHost.Run(0.5f);
		Program.Press(typeof(Attackbutton));
		// Level 2 allows the kick alone.
		Assert.True(World.Playing(player, "PlayerKick"));
		Assert.NotNull(GameObject.Find("AttackFX(Clone)"));

		// From level 15 every finisher can come, and the spin spawns its own hit box.
		World.State.TexLevel = 15;
		var seen = new System.Collections.Generic.HashSet<string>();
		// Each round rests 1.2 s so the combo restarts at the right punch, then presses three
		// times 0.5 s apart; all four finishers must appear within twelve rounds.
		for (int i = 0; i < 12; i++)
		{
			EngineHost.Run(1.2f);
			Program.Press(typeof(Attackbutton));
			EngineHost.Run(0.5f);
			Program.Press(typeof(Attackbutton));
			EngineHost.Run(0.5f);
			Program.Press(typeof(Attackbutton));
			foreach (string clip in new[] { "PlayerKick", "PlayerKnee", "PlayerButt", "PlayerSquall" })
				if (World.Playing(player, clip)) seen.Add(clip);
			if (World.Playing(player, "PlayerSquall")) Assert.NotNull(GameObject.Find("SpinShoot(Clone)"));
		}
		Assert.Equal(4, seen.Count);
		Assert.True(GameObject.FindGameObjectWithTag("CameraPivot").transform.FindChild("Offset").FindChild("Camera").FindChild("ChangePos").FindChild("GageS04").gameObject.activeSelf);
	}

	[Fact]
	public void SpecialNeedsAFullGaugeSpendsItAndHitsForTen()
	{
		GameObject enemy = World.Fight(typeof(EnemyState), typeof(AIsystem), attackTime: 1e6f);
		Skilltime gauge = World.Control<Skilltime>();
		// Each punch adds one to the gauge, so seven leave it one short of 8 and the press 1 s
		// later plays no special.
		for (int i = 0; i < 7; i++) World.Hit("PlayerRpunch");
		EngineHost.Run(1f);
		Program.Press(typeof(SpecialButton));
		EngineHost.Run(0.4f);
		Assert.False(World.Playing(World.Player, "PlayerSattack"));

		World.Hit("PlayerRpunch");
		EngineHost.Frame();
		Assert.Equal(8, gauge.Scount);
		Assert.True(gauge.isSkill);
		for (int round = 0; round < 2; round++)
		{
			int hp = World.HP(enemy, typeof(EnemyState));
			Program.Press(typeof(SpecialButton));
			Assert.True(World.Playing(World.Player, "PlayerSattack"));
			Assert.NotNull(GameObject.Find("SpecialFX(Clone)"));
			Assert.Equal(0, gauge.Scount);
			EngineHost.Run(1f);
			Assert.Equal(hp - 10, World.HP(enemy, typeof(EnemyState)));
			Assert.True(World.Playing(GameObject.FindGameObjectWithTag("CameraPivot"), "Shake"));
			// The hit put the enemy's next blow off by its repeat time; keep it off for the next round.
			AIsystem ai = enemy.GetComponent<AIsystem>();
			Assert.InRange(ai.AttackTime, Time.time + 1.5f, Time.time + 2f);
			ai.AttackTime = 1e6f;
			EngineHost.Run(2f);
			// Refilling to 8 and running a frame readies the second round, which must cost and hit
			// the same.
			gauge.Scount = 8;
			EngineHost.Frame();
		}
	}

	[Theory]
	[InlineData(typeof(EnemyState), typeof(AIsystem), "Enemy", "EnemyHit_rot", "EnemyDown01")]
	[InlineData(typeof(EnemyStateBoss), typeof(AIsystemClass01Boss), "Class01Boss", "Class01BossHit", "PlayerDown02")]
	public void KnockedDownThePlayerSlidesBackAndTakesNoControl(System.Type state, System.Type ai, string prefix, string hitClip, string down)
	{
		// No attackTime is given, so the blow has landed by the first frame and the player is
		// down.
		GameObject enemy = World.Fight(state, ai, prefix, hitClip);
		EngineHost.Frame();
		GameObject player = World.Player;
		Assert.True(World.Playing(player, down));
		float z = player.transform.position.z;
		// Pushing the stick up for 0.2 s neither runs nor moves the player forward; z still falls
		// while down.
		Program.Move(0, 1, 0.2f);
		Assert.False(World.Playing(player, "PlayerRun"));
		Assert.True(player.transform.position.z < z);
		Assert.False(World.Control<SpecialButton>().enabled);
		Program.Press(typeof(Attackbutton));
		Assert.Equal(0, World.Control<Attackbutton>().tapCount);
		Assert.False(World.Playing(player, "PlayerRpunch"));
		EngineHost.Run(2f);
		Assert.True(World.Control<SpecialButton>().enabled);
	}

	[Fact]
	public void DeathPlaysTheDieClipSavesAndGoesToTheTitle()
	{
		World.Fight();
		// Zeroing CurHp is enough: the next frame plays the die clip, named EnemyDie here, turns
		// off AnimationController and stores the level in SaveCurlevel.
		World.State.CurHp = 0;
		EngineHost.Frame();
		Assert.True(World.Playing(World.Player, "EnemyDie"));
		Assert.False(World.Player.GetComponent<AnimationController>().enabled);
		Assert.Equal(Scenes.Level, PlayerPrefs.GetInt("SaveCurlevel"));
		// The title loads between 1.5 and 2.1 s after death.
		EngineHost.Run(1.5f);
		Assert.Equal(Scenes.Level, Application.loadedLevel);
		EngineHost.Run(0.6f);
		Assert.Equal(Scenes.Title, Application.loadedLevel);
	}

	[Fact]
	public void AttackEffectSitsBehindThePlayerTurnedAround()
	{
		World.Fight();
		// Three presses 0.5 s apart reach the finisher, which at the starting level is the kick
		// that spawns AttackFX.
		for (int i = 0; i < 3; i++)
		{
			EngineHost.Run(0.5f);
			Program.Press(typeof(Attackbutton));
		}
		EngineHost.Frame();
		GameObject fx = GameObject.Find("AttackFX(Clone)");
		Assert.Same(World.Player.transform, fx.transform.parent);
		// The effect is a child of the player, 0.7 up and 0.5 behind, with its forward along world
		// -z.
		Assert.Equal(0.7f, fx.transform.localPosition.y, 3);
		Assert.Equal(-0.5f, fx.transform.localPosition.z, 3);
		Assert.Equal(-1f, fx.transform.TransformDirection(Vector3.forward).z, 3);
	}
}
