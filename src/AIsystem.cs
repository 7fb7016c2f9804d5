using UnityEngine;
using System.Collections;

/// <summary>
/// An enemy's behaviour beside its EnemyState. It stands until a hit provokes it (isFirstAttack) or
/// the player comes near, walks up, and attacks every AttackRepeatTime, knocking the player down.
/// EnemyState starts EnemyDown, EnemyShock and Dead by name. Clips are named Prefix + Walk, Attack,
/// Down, Shock and Die.
/// </summary>
public class AIsystem : MonoBehaviour {
	public bool isFirstAttack;
	public float AttackTime;
	public float AttackRepeatTime = 2.0f;
	public float speed = 1.5f;
	/// <summary>How near the player must come before an unprovoked enemy moves.</summary>
	public float SightDistance = 4.0f;
	/// <summary>How near it must be to strike.</summary>
	public float AttackDistance = 1.2f;
	public float Damage = 5.0f;

	private Transform player;
	private AnimationController anictr;
	private PlayerState Pstate;
	private changeLevel Clevel;
	private Animation ani;
	private bool isBusy;
	private bool isDead;

	/// <summary>The first part of every clip name.</summary>
	protected virtual string Prefix { get { return "Enemy"; } }
	/// <summary>The AnimationController coroutine that knocks the player down.</summary>
	protected virtual string PlayerDown { get { return "CharacterDown"; } }

	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
		anictr = player.GetComponent<AnimationController>();
		Pstate = GameObject.FindGameObjectWithTag("CameraPivot").GetComponentInChildren<PlayerState>();
		Clevel = GameObject.FindGameObjectWithTag("GameManager").GetComponent<changeLevel>();
		ani = (Animation)GetComponent(typeof(Animation));
		ani[Prefix + "Walk"].wrapMode = WrapMode.Loop;
		ani[Prefix + "Die"].wrapMode = WrapMode.ClampForever;
	}

	// Update is called once per frame
	void Update () {
		if (isDead || isBusy)
			return;
		Vector3 toPlayer = player.position - transform.position;
		toPlayer.y = 0;
		float distance = toPlayer.magnitude;
		if (!isFirstAttack && distance > SightDistance)
			return;
		if (distance > 0.01f)
			transform.rotation = Quaternion.LookRotation(toPlayer);
		if (distance > AttackDistance) {
			// Walks unless a hit or attack clip is still playing.
			if (!ani.isPlaying || ani.IsPlaying(Prefix + "Walk")) {
				ani.Play(Prefix + "Walk");
				transform.position = transform.position + toPlayer.normalized * speed * Time.deltaTime;
			}
			return;
		}
		ani.Stop(Prefix + "Walk");
		if (Time.time > AttackTime) {
			ani.Play(Prefix + "Attack", PlayMode.StopAll);
			anictr.StartCoroutine(PlayerDown);
			Pstate.CurHp -= Damage;
			AttackTime = Time.time + AttackRepeatTime;
		}
	}

	IEnumerator EnemyDown () {
		return Stagger(Prefix + "Down", 1.0f);
	}

	IEnumerator EnemyShock () {
		return Stagger(Prefix + "Shock", 0.5f);
	}

	IEnumerator Stagger (string clip, float time) {
		if (isDead)
			yield break;
		isBusy = true;
		ani.Play(clip, PlayMode.StopAll);
		yield return new WaitForSeconds(time);
		isBusy = false;
	}

	/// <summary>Started on every frame while HP is 0 or less, so only the first start acts.</summary>
	IEnumerator Dead () {
		if (isDead)
			yield break;
		isDead = true;
		ani.Play(Prefix + "Die", PlayMode.StopAll);
		Clevel.DeadEnemy++;
		yield return new WaitForSeconds(ani[Prefix + "Die"].length);
		Destroy(gameObject);
	}
}
