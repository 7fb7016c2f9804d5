/*
 * Tracks a Kendo enemy's hit points and reacts to player attack triggers. Start looks up the
 * player's AnimationController, PlayerState and Skilltime by tag and loads the effect prefabs.
 * OnTriggerStay picks the damage, effects and Estate coroutines from the trigger's tag and the
 * player's current animation. Update starts Estate's Dead coroutine once EnemyHP is zero or less.
 * Coroutines are started by name, so Estate needs methods named Dead, EnemyDown and EnemyShock.
 */
using UnityEngine;

public class EnemyStateKendo : MonoBehaviour
{
		public int EnemyHP = 100;
		public int EnemyEXP = 50;
		public Animation ai;
		public AIsystemKendo Estate;
		AnimationController anictr;
		Skilltime Stime;

		public AudioClip punchsound;
		public AudioClip specialsound;

		public GameObject SlurPunchFx;
		GameObject PunchFx;
		PlayerState Pstate;

		public GameObject SlurKickFx;
		GameObject KickFx;

		GameObject SlurKneeFx;
		GameObject KneeFx;

		GameObject SlurButtFx;
		GameObject ButtFx;
		GameObject SlurSqualFx;
		GameObject SqualFx;
		GameObject SlurCrossFx;
		GameObject CrossFx;

		// -----------------------------------------------------------------------
		void Start ()
		{	
				// If no object carries one of these tags, FindGameObjectWithTag returns null and
				// the GetComponent call on it throws, ending Start.
				anictr = GameObject.FindGameObjectWithTag ("Player").GetComponent<AnimationController> ();
				Pstate = GameObject.FindGameObjectWithTag ("CameraPivot").GetComponentInChildren<PlayerState> ();
				Stime = GameObject.FindGameObjectWithTag ("GameController").GetComponentInChildren<Skilltime> ();
				// These loads overwrite any prefab assigned to the public SlurPunchFx and
				// SlurKickFx fields in the Inspector.
				SlurPunchFx = (GameObject)Resources.Load ("Prefabs/FXs/PunchFX");
				SlurKickFx = (GameObject)Resources.Load ("Prefabs/FXs/KickFX");
				SlurKneeFx = (GameObject)Resources.Load ("Prefabs/FXs/KneeFX");
				SlurButtFx = (GameObject)Resources.Load ("Prefabs/FXs/ButtFX");
				SlurSqualFx = (GameObject)Resources.Load ("Prefabs/FXs/SquallFX");
				SlurCrossFx = (GameObject)Resources.Load ("Prefabs/FXs/CrossFX");
		}

		// -----------------------------------------------------------------------
		void Update ()
		{
				// This is checked every frame, so Dead is started again on each frame while
				// EnemyHP stays at or below zero.
				if (EnemyHP <= 0) {
						Estate.StartCoroutine ("Dead");
				}	
			

		}

		// -----------------------------------------------------------------------
		void OnTriggerStay (Collider col)
		{
				if (col.gameObject.tag == "Shoot") {
						// Each animation test is its own if, so more than one reaction can fire in
						// a single step. The KendoClassDie test skips the reactions while the
						// death animation plays.
						if ((anictr.animation.IsPlaying ("PlayerLpunch") || anictr.animation.IsPlaying ("PlayerRpunch")) && !ai.animation.IsPlaying ("KendoClassDie")) {
								AudioSource.PlayClipAtPoint (punchsound, transform.position);
								PunchFx = Instantiate (SlurPunchFx, transform.position, transform.rotation) as GameObject;
								ai.animation.Play ("KendoClassHit", PlayMode.StopAll);
						}
			
						if (anictr.animation.IsPlaying ("PlayerKick") && !ai.animation.IsPlaying ("KendoClassDie")) {
								AudioSource.PlayClipAtPoint (specialsound, transform.position);
								KickFx = Instantiate (SlurKickFx, transform.position, transform.rotation) as GameObject;
								Estate.StartCoroutine ("EnemyDown");
						}
			
						if (anictr.animation.IsPlaying ("PlayerKnee") && !ai.animation.IsPlaying ("KendoClassDie")) {
								AudioSource.PlayClipAtPoint (specialsound, transform.position);
								KneeFx = Instantiate (SlurKneeFx, transform.position, transform.rotation) as GameObject;
								Estate.StartCoroutine ("EnemyShock");

						}
			
						if (anictr.animation.IsPlaying ("PlayerButt") && !ai.animation.IsPlaying ("KendoClassDie")) {
								AudioSource.PlayClipAtPoint (specialsound, transform.position);
								ButtFx = Instantiate (SlurButtFx, transform.position, transform.rotation) as GameObject;
								CrossFx = Instantiate (SlurCrossFx, transform.position, transform.rotation) as GameObject;
				
								// Heals by 5, then clamps to MaxHP: CurHp 98 with MaxHP 100
								// becomes 103, then 100.
								if (Pstate.CurHp <= Pstate.MaxHP) {
										Pstate.CurHp = Pstate.CurHp + 5;
								}
				
								if (Pstate.CurHp >= Pstate.MaxHP) {
										Pstate.CurHp = Pstate.MaxHP;
								}
				
								Estate.StartCoroutine ("EnemyDown");
						}
			
						// This removes col's own object, so the same attack does not hit again.
						Destroy (col.gameObject);
			
						// This is subtracted whether or not any branch above matched, including
						// while KendoClassDie plays.
						EnemyHP -= Pstate.PlayerDamage;
			
						// Stime.Scount rises by one per Shoot hit and stops at 8, because 7 still
						// passes the test.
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
						// Only the SpecialShoot and SpinShoot branches reset Estate.AttackTime, to
						// the current time plus Estate.AttackRepeatTime.
						Estate.AttackTime = Time.time + Estate.AttackRepeatTime;
						Estate.isFirstAttack = true;
				} else if (col.gameObject.tag == "SpinShoot") {
						AudioSource.PlayClipAtPoint (specialsound, transform.position);
						SqualFx = Instantiate (SlurSqualFx, transform.position, transform.rotation) as GameObject;
						EnemyHP -= Pstate.PlayerDamage;
						Estate.StartCoroutine ("EnemyDown");
						Destroy (col.gameObject);
						Estate.AttackTime = Time.time + Estate.AttackRepeatTime;
						Estate.isFirstAttack = true;
				}
		}
}
