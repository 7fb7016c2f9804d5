/*
 * Tracks the last boss's hit points and reacts to player attack triggers. It uses the same Start
 * lookups and Update death check as the other enemy scripts, but a simpler hit rule. Every Shoot
 * hit plays BossHit and the punch effect, then adds the kick effect for the kick, knee, squall or
 * butt animations. SpecialShoot and SpinShoot both deal a flat 10. Unlike the others, this script
 * never starts EnemyDown and never changes Estate's attack timing.
 */
using UnityEngine;

public class EnemyStateLastBoss : MonoBehaviour
{
		public int EnemyHP = 100;
		public int EnemyEXP = 50;
		public Animation ai;
		public AIsystemBoss Estate;
		AnimationController anictr;
		Skilltime Stime;

		public AudioClip punchsound;
		public AudioClip specialsound;

		GameObject SlurPunchFx;
		GameObject PunchFx;
		PlayerState Pstate;

		GameObject SlurKickFx;
		GameObject KickFx;

		// -----------------------------------------------------------------------
		void Start ()
		{	
				anictr = GameObject.FindGameObjectWithTag ("Player").GetComponent<AnimationController> ();
				Pstate = GameObject.FindGameObjectWithTag ("CameraPivot").GetComponentInChildren<PlayerState> ();
				Stime = GameObject.FindGameObjectWithTag ("GameController").GetComponentInChildren<Skilltime> ();
				SlurPunchFx = (GameObject)Resources.Load ("Prefabs/FXs/PunchFX");
				SlurKickFx = (GameObject)Resources.Load ("Prefabs/FXs/KickFX");
		}
		// -----------------------------------------------------------------------
		void Update ()
		{
				if (EnemyHP <= 0) {
						Estate.StartCoroutine ("Dead");
				}	
		}
		// -----------------------------------------------------------------------
		void OnTriggerStay (Collider col)
		{
				// There is no death-animation check here, so BossHit restarts on any Shoot contact
				// and PlayMode.StopAll stops every other clip.
				if (col.gameObject.tag == "Shoot") {
						AudioSource.PlayClipAtPoint (punchsound, transform.position);
						PunchFx = Instantiate (SlurPunchFx, transform.position, transform.rotation) as GameObject;
						ai.animation.Play ("BossHit", PlayMode.StopAll);
		
						if (anictr.animation.IsPlaying ("PlayerKick") || anictr.animation.IsPlaying ("PlayerKnee") || anictr.animation.IsPlaying ("PlayerSquall")) {
								AudioSource.PlayClipAtPoint (specialsound, transform.position);
								KickFx = Instantiate (SlurKickFx, transform.position, transform.rotation) as GameObject;
						}
				
						if (anictr.animation.IsPlaying ("PlayerButt")) {
								AudioSource.PlayClipAtPoint (specialsound, transform.position);
								KickFx = Instantiate (SlurKickFx, transform.position, transform.rotation) as GameObject;
								// Heals by 5, then clamps to MaxHP: CurHp 100 of 100 becomes 105,
								// then 100.
								if (Pstate.CurHp <= Pstate.MaxHP) {
										Pstate.CurHp = Pstate.CurHp + 5;
								}
				
								if (Pstate.CurHp >= Pstate.MaxHP) {
										Pstate.CurHp = Pstate.MaxHP;
								}
				
						}
		
						Destroy (col.gameObject);
		
						// PlayerDamage applies on every Shoot hit, whichever animation is playing.
						EnemyHP -= Pstate.PlayerDamage;
		
						// Stime.Scount increments while it is 7 or less, so it tops out at 8.
						if (Stime.Scount <= 7) {
								Stime.Scount++;
						}
			
			
				} else if (col.gameObject.tag == "SpecialShoot") {
						AudioSource.PlayClipAtPoint (specialsound, transform.position);
						KickFx = Instantiate (SlurKickFx, transform.position, transform.rotation) as GameObject;
						ai.animation.Play ("BossHit", PlayMode.StopAll);
						Destroy (col.gameObject);
						// This flat damage ignores PlayerDamage.
						EnemyHP = EnemyHP - 10;
				} else if (col.gameObject.tag == "SpinShoot") {
						AudioSource.PlayClipAtPoint (specialsound, transform.position);
						KickFx = Instantiate (SlurKickFx, transform.position, transform.rotation) as GameObject;
						ai.animation.Play ("BossHit", PlayMode.StopAll);
						Destroy (col.gameObject);
						EnemyHP = EnemyHP - 10;
				}
		}
}
