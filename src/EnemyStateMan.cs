/*
 * Keeps a basic enemy's hit points and turns player attack triggers into damage, effects and state
 * changes. Start finds the player's AnimationController, PlayerState and Skilltime by tag and
 * loads six effect prefabs from Resources. OnTriggerStay branches on the trigger's tag and, for
 * Shoot, on which player animation is playing. Update hands death to Estate's Dead coroutine once
 * EnemyHP reaches zero. Reactions are started by coroutine name on Estate, so EnemyDown,
 * EnemyShock and Dead must exist there.
 */
using UnityEngine;

public class EnemyStateMan : MonoBehaviour
{
		public int EnemyHP = 100;
		public int EnemyEXP = 50;

		public Animation ai;
		public AIsystemMan Estate;
		AnimationController anictr;
		Skilltime Stime;

		public AudioClip punchsound;
		public AudioClip specialsound;

		GameObject SlurPunchFx;
		GameObject PunchFx;
		PlayerState Pstate;

		GameObject SlurKickFx;
		GameObject KickFx;

		GameObject SlurKneeFx;
		GameObject KneeFx;

		GameObject SlurButtFx;
		GameObject ButtFx;
		GameObject SlurSqualFx;
		GameObject SqualFx;
		GameObject SlurCrossFx;
		GameObject CrossFx;

		// --------------------------------------------
		void Start ()
		{	
				// If the Player, CameraPivot or GameController tag is missing, the lookup returns
				// null and Start throws.
				anictr = GameObject.FindGameObjectWithTag ("Player").GetComponent<AnimationController> ();
				Pstate = GameObject.FindGameObjectWithTag ("CameraPivot").GetComponentInChildren<PlayerState> ();
				Stime = GameObject.FindGameObjectWithTag ("GameController").GetComponentInChildren<Skilltime> ();
				SlurPunchFx = (GameObject)Resources.Load ("Prefabs/FXs/PunchFX");
				SlurKickFx = (GameObject)Resources.Load ("Prefabs/FXs/KickFX");
				SlurKneeFx = (GameObject)Resources.Load ("Prefabs/FXs/KneeFX");
				SlurButtFx = (GameObject)Resources.Load ("Prefabs/FXs/ButtFX");
				SlurSqualFx = (GameObject)Resources.Load ("Prefabs/FXs/SquallFX");
				SlurCrossFx = (GameObject)Resources.Load ("Prefabs/FXs/CrossFX");
		}

		// --------------------------------------------
		void Update ()
		{
				// This runs each frame, so Dead is started again on every frame while EnemyHP
				// stays at or below zero.
				if (EnemyHP <= 0) {
						Estate.StartCoroutine ("Dead");
				}	
		}

		// --------------------------------------------
		void OnTriggerStay (Collider col)
		{
				if (col.gameObject.tag == "Shoot") {
						// The EnemyDie test keeps the punch, kick, knee and butt reactions from
						// playing over the death animation. The ifs are independent, so
						// overlapping player animations can trigger several of them.
						if ((anictr.animation.IsPlaying ("PlayerLpunch") || anictr.animation.IsPlaying ("PlayerRpunch")) && !ai.animation.IsPlaying ("EnemyDie")) {
								AudioSource.PlayClipAtPoint (punchsound, transform.position);
								PunchFx = Instantiate (SlurPunchFx, transform.position, transform.rotation) as GameObject;
								ai.animation.Play ("EnemyHit_rot", PlayMode.StopAll);
						}
			
						if (anictr.animation.IsPlaying ("PlayerKick") && !ai.animation.IsPlaying ("EnemyDie")) {
								AudioSource.PlayClipAtPoint (specialsound, transform.position);
								KickFx = Instantiate (SlurKickFx, transform.position, transform.rotation) as GameObject;
								Estate.StartCoroutine ("EnemyDown");

						}
			
						if (anictr.animation.IsPlaying ("PlayerKnee") && !ai.animation.IsPlaying ("EnemyDie")) {
								AudioSource.PlayClipAtPoint (specialsound, transform.position);
								KneeFx = Instantiate (SlurKneeFx, transform.position, transform.rotation) as GameObject;
								Estate.StartCoroutine ("EnemyShock");				
						}
			
						if (anictr.animation.IsPlaying ("PlayerButt") && !ai.animation.IsPlaying ("EnemyDie")) {
								AudioSource.PlayClipAtPoint (specialsound, transform.position);
								ButtFx = Instantiate (SlurButtFx, transform.position, transform.rotation) as GameObject;
								CrossFx = Instantiate (SlurCrossFx, transform.position, transform.rotation) as GameObject;
				
								// Heals by 5, capped at MaxHP: CurHp 97 of 100 becomes 102, then
								// is set to 100.
								if (Pstate.CurHp <= Pstate.MaxHP) {
										Pstate.CurHp = Pstate.CurHp + 5;
								}
				
								if (Pstate.CurHp >= Pstate.MaxHP) {
										Pstate.CurHp = Pstate.MaxHP;
								}
								Estate.StartCoroutine ("EnemyDown");
						}
			
						// Removes col's own object, so the same attack does not hit again.
						Destroy (col.gameObject);
						// Damage is applied after the branches, whichever of them, if any,
						// matched.
						EnemyHP -= Pstate.PlayerDamage;
						// Stime.Scount climbs by one per Shoot hit and stops at 8.
						if (Stime.Scount <= 7) {
								Stime.Scount++;
						}
			
						Estate.isFirstAttack = true;
			
				} else if (col.gameObject.tag == "SpecialShoot") {
						AudioSource.PlayClipAtPoint (specialsound, transform.position);
						PunchFx = Instantiate (SlurPunchFx, transform.position, transform.rotation) as GameObject;
						EnemyHP = EnemyHP - 10;
						Estate.StartCoroutine ("EnemyDown");
						Destroy (col.gameObject);
						// Sets Estate.AttackTime to the current time plus Estate.AttackRepeatTime;
						// the Shoot branch leaves it unchanged.
						Estate.AttackTime = Time.time + Estate.AttackRepeatTime;
						Estate.isFirstAttack = true;
				} else if (col.gameObject.tag == "SpinShoot") {
						AudioSource.PlayClipAtPoint (specialsound, transform.position);
						SqualFx = Instantiate (SlurSqualFx, transform.position, transform.rotation) as GameObject;
						// Unlike SpecialShoot's flat 10, SpinShoot damage follows PlayerDamage.
						EnemyHP -= Pstate.PlayerDamage;
						Estate.StartCoroutine ("EnemyDown");
						Destroy (col.gameObject);
						Estate.AttackTime = Time.time + Estate.AttackRepeatTime;
						Estate.isFirstAttack = true;
				}
		}
}
