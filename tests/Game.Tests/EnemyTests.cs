// The enemies' jobs: the ten EnemyState* take hits, the ten AIsystem* fight and die.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs each of ten enemy state and AI pairs through two fights built by World.Fight and advanced
/// with EngineHost frames and runs. The first lands player hits by clip name and checks the enemy's
/// HP, the Skilltime gauge, the clips and which shots remain. The second lets the AI close in,
/// strike on its AttackTime schedule and die, checking the player's HP and the changeLevel kill
/// count. Each row's boss flag switches what is expected of knock-downs, stuns and the player's
/// down clip.
/// </summary>
public class EnemyTests
{
	/// <summary>
	/// Columns: state component, AI component, prefix of the enemy's clip names (prefix + Walk,
	/// Attack, Down, Shock, Die), hit clip, and whether the enemy is a boss.
	/// </summary>
	public static readonly TheoryData<Type, Type, string, string, bool> Enemies = new TheoryData<Type, Type, string, string, bool>
	{
		{ typeof(EnemyState), typeof(AIsystem), "Enemy", "EnemyHit_rot", false },
		{ typeof(EnemyStateMan), typeof(AIsystemMan), "Enemy", "EnemyHit_rot", false },
		{ typeof(EnemyStateKendo), typeof(AIsystemKendo), "KendoClass", "KendoClassHit", false },
		{ typeof(EnemyStateBaseBallClass), typeof(AIsystemBaseBallClass), "BaseBallClass", "BaseBallClassHit", false },
		{ typeof(EnemyStateOcultClass), typeof(AIsystemOcultClass), "Enemy", "EnemyHit_rot", false },
		{ typeof(EnemyStateBoss), typeof(AIsystemClass01Boss), "Class01Boss", "Class01BossHit", true },
		{ typeof(EnemyStateLastBoss), typeof(AIsystemBoss), "Boss", "BossHit", true },
		{ typeof(EnemyStateBaseBallBoss), typeof(AIsystemBaseBallBoss), "BaseBallBoss", "BaseBallBossHit", true },
		{ typeof(EnemyStateClass02Boss), typeof(AIsystemClass02Boss), "Class02Boss", "Class02BossHit", true },
		{ typeof(EnemyStateOcoultBoss), typeof(AIsystemOcoultBoss), "OcoultBoss", "OcoultBossHit", true },
	};

	[Theory, MemberData(nameof(Enemies))]
	public void HitsFollowTheEnemysRules(Type state, Type ai, string prefix, string hitClip, bool boss)
	{
		// attackTime: 1e6f is a time the run never reaches, so the enemy does not strike and only
		// the player's hits change state.
		GameObject enemy = World.Fight(state, ai, prefix, hitClip, attackTime: 1e6f);
		Skilltime gauge = World.Control<Skilltime>();

		// A punch: the player's damage, one step of gauge, the hit clip; the shot that lands goes, one elsewhere stays.
		GameObject spare = Spare("Shoot");
		World.Hit("PlayerRpunch");
		Assert.Equal(90, World.HP(enemy, state));
		Assert.Equal(1, gauge.Scount);
		Assert.True(World.Playing(enemy, hitClip));
		Assert.Same(spare, GameObject.FindGameObjectWithTag("Shoot"));
		UnityEngine.Object.Destroy(spare);
		// The frame lets the destroy be carried out before the tag search, which must then find no
		// Shoot at all.
		EngineHost.Frame();
		Assert.Null(GameObject.FindGameObjectWithTag("Shoot"));

		// The gauge stops at 8.
		gauge.Scount = 8;
		World.Hit("PlayerRpunch");
		Assert.Equal(8, gauge.Scount);

		// The butt heals 5, never past MaxHP.
		World.State.CurHp = 90;
		World.Hit("PlayerButt");
		Assert.Equal(95f, World.State.CurHp);
		// From 98 a butt would give 103, so the expected 100 shows the clamp at MaxHP.
		World.State.CurHp = 98;
		EngineHost.Run(1.2f);
		World.Hit("PlayerButt");
		Assert.Equal(100f, World.State.CurHp);
		EngineHost.Run(1.2f);

		// A kick knocks a common enemy down and a knee stuns it; a boss only shows its hit clip.
		World.Hit("PlayerKick");
		// Equal against !boss checks both ways: a common enemy must play its Down clip and a boss
		// must not.
		Assert.Equal(!boss, World.Playing(enemy, prefix + "Down"));
		if (boss) Assert.True(World.Playing(enemy, hitClip));
		EngineHost.Run(1.2f);
		World.Hit("PlayerKnee");
		Assert.Equal(!boss, World.Playing(enemy, prefix + "Shock"));
		EngineHost.Run(1.2f);
		if (!boss)
		{
			enemy.animation.Play(prefix + "Die");
			World.Hit("PlayerKick");
			Assert.False(World.Playing(enemy, prefix + "Down"));
			Assert.True(World.Playing(enemy, prefix + "Die"));
			World.Hit("PlayerRpunch");
			Assert.True(World.Playing(enemy, prefix + "Die"));
		}

		// A special hit takes a fixed 10, whatever the player's damage, and leaves the gauge.
		World.State.PlayerDamage = 30;
		gauge.Scount = 3;
		int hp = World.HP(enemy, state);
		spare = Spare("SpecialShoot");
		World.Hit("PlayerSattack", "SpecialShoot");
		Assert.Equal(hp - 10, World.HP(enemy, state));
		Assert.Equal(3, gauge.Scount);
		Assert.Same(spare, GameObject.FindGameObjectWithTag("SpecialShoot"));
		spare = Spare("SpinShoot");
		World.Hit("PlayerSquall", "SpinShoot");
		Assert.Same(spare, GameObject.FindGameObjectWithTag("SpinShoot"));
	}

	/// <summary>A shot of the player's far from the fight, made before the one that lands.</summary>
	static GameObject Spare(string shoot)
	{
		// Loaded from Resources at "prefabs/" + shoot and placed 50 back on z with no rotation,
		// out of the fight's reach.
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load("prefabs/" + shoot), new Vector3(0, 0, -50), Quaternion.identity);
	}

	[Theory, MemberData(nameof(Enemies))]
	public void ProvokedItWalksUpStrikesOnItsTimeAndDiesOnce(Type state, Type ai, string prefix, string hitClip, bool boss)
	{
		GameObject enemy = World.Fight(state, ai, prefix, hitClip, z: 6f);
		var brain = (AIsystem)enemy.GetComponent(ai);
		EngineHost.Run(1f);
		Assert.Equal(6f, enemy.transform.position.z);

		brain.isFirstAttack = true;
		EngineHost.Run(0.5f);
		Assert.True(World.Playing(enemy, prefix + "Walk"));
		Assert.True(enemy.transform.position.z < 6f);
		// The loop below waits frame by frame for the first blow, capped at ten simulated seconds
		// so an enemy that never strikes fails the asserts instead of hanging.
		float start = Time.time;
		while (World.State.CurHp == 100f && Time.time < start + 10f) EngineHost.Frame();
		Assert.Equal(95f, World.State.CurHp);
		Assert.True(World.Playing(enemy, prefix + "Attack"));
		EngineHost.Frame();
		Assert.True(World.Playing(World.Player, boss ? "PlayerDown02" : "EnemyDown01"));
		float first = Time.time;
		// The blow landed one frame before first, so AttackTime must be that frame's time plus
		// AttackRepeatTime: with a 0.02 step and first at 3.02, it is 3.00 + AttackRepeatTime, to
		// three places.
		Assert.Equal(first - EngineHost.Step + brain.AttackRepeatTime, brain.AttackTime, 3);
		while (World.State.CurHp == 95f && Time.time < first + 10f) EngineHost.Frame();
		Assert.Equal(90f, World.State.CurHp);
		Assert.True(Time.time - first >= brain.AttackRepeatTime - 0.05f);

		World.SetHP(enemy, state, 0);
		EngineHost.Run(1f);
		changeLevel kills = GameObject.FindGameObjectWithTag("GameManager").GetComponent<changeLevel>();
		Assert.Equal(1, kills.DeadEnemy);
		Assert.True(World.Playing(enemy, prefix + "Die"));
		Assert.Equal(90f, World.State.CurHp);
		EngineHost.Run(1f);
		// Compared with == rather than Assert.Null, since a destroyed Unity object equals null
		// while the reference is still set; DeadEnemy still at 1 shows the death was counted once.
		Assert.True(enemy == null);
		Assert.Equal(1, kills.DeadEnemy);
	}
}
