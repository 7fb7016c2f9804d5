/*
 * Tracks a regular enemy's hit points and reacts to player projectiles that stay inside its
 * trigger. Start finds the player's AnimationController, PlayerState and Skilltime by tag and
 * loads six effect prefabs. OnTriggerStay uses the projectile tag and the player's current
 * animation to choose a sound, effect prefab and reaction coroutine on Estate, such as EnemyDown
 * or EnemyShock, then applies damage. Update starts Dead once EnemyHP reaches zero or below.
 */
using UnityEngine;

public class EnemyStateOcultClass : MonoBehaviour {
	
	public Animation ai;
	
	public int EnemyHP = 100;
	public int EnemyEXP = 50;
	
	public AIsystemOcultClass Estate;
	private AnimationController anictr;
	private Skilltime Stime;
	
	public AudioClip punchsound;
	public AudioClip specialsound;
	
	private GameObject SlurPunchFx;
	private GameObject PunchFx;
	
	private PlayerState Pstate;
	
	private GameObject SlurKickFx;
	private GameObject KickFx;
	
	private GameObject SlurKneeFx;
	private GameObject KneeFx;
	
	private GameObject SlurButtFx;
	private GameObject ButtFx;
	
	private GameObject SlurSqualFx;
	private GameObject SqualFx;
	
	private GameObject SlurCrossFx;
	private GameObject CrossFx;
	
	
	void Start(){
		
		// Each lookup needs an object with that tag present when Start runs.
		anictr = GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();		
		Pstate = GameObject.FindGameObjectWithTag("CameraPivot").GetComponentInChildren<PlayerState>();
		Stime = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Skilltime>();
		SlurPunchFx = Resources.Load("Prefabs/FXs/PunchFX") as GameObject;
		SlurKickFx = Resources.Load("Prefabs/FXs/KickFX") as GameObject;
		SlurKneeFx = Resources.Load("Prefabs/FXs/KneeFX") as GameObject;
		SlurButtFx = Resources.Load("Prefabs/FXs/ButtFX") as GameObject;
		SlurSqualFx = Resources.Load("Prefabs/FXs/SquallFX") as GameObject;
		SlurCrossFx =Resources.Load("Prefabs/FXs/CrossFX") as GameObject;
	}
	
	void Update () {
		//적체력 0이면 죽어라
		if (EnemyHP <= 0)
		{
			Estate.StartCoroutine("Dead");
		}
	}
	
	void OnTriggerStay(Collider col) {
		
		if(col.gameObject.tag=="Shoot")
		{
			
			// The checks are separate ifs, so several can fire in one call if more than one player
			// clip is playing. The EnemyDie guard skips effects and reactions while the die
			// animation plays, but the damage below still applies.
			if((anictr.animation.IsPlaying("PlayerLpunch") || anictr.animation.IsPlaying("PlayerRpunch")) && !ai.animation.IsPlaying("EnemyDie"))
			{  
				AudioSource.PlayClipAtPoint(punchsound, transform.position);
				PunchFx = Instantiate(SlurPunchFx, transform.position, transform.rotation) as GameObject;
				
				ai.animation.Play("EnemyHit_rot", PlayMode.StopAll);		
			}			

			if(anictr.animation.IsPlaying("PlayerKick") && !ai.animation.IsPlaying("EnemyDie") )
			{
				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject; 
				// Coroutines are started by name, so the string must match a coroutine on the
				// AIsystemOcultClass instance.
				Estate.StartCoroutine("EnemyDown");

			}
			
			if(anictr.animation.IsPlaying("PlayerKnee") && !ai.animation.IsPlaying("EnemyDie"))
			{
				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				KneeFx = Instantiate(SlurKneeFx, transform.position, transform.rotation) as GameObject; 
				Estate.StartCoroutine("EnemyShock");
			}
			
			if(anictr.animation.IsPlaying("PlayerButt") && !ai.animation.IsPlaying("EnemyDie"))
			{
				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				ButtFx = Instantiate(SlurButtFx, transform.position, transform.rotation) as GameObject;
				// Butt is the only move that spawns two effects at once.
				CrossFx = Instantiate(SlurCrossFx, transform.position, transform.rotation) as GameObject;
				
				// Heals 5, then clamps: with MaxHP 100 and CurHp 98 the value becomes 103, then
				// 100.
				if(Pstate.CurHp <= Pstate.MaxHP)
				{
					Pstate.CurHp = Pstate.CurHp + 5.0f;
				}
				
				if(Pstate.CurHp >= Pstate.MaxHP)
				{
					Pstate.CurHp = Pstate.MaxHP;
				}
				Estate.StartCoroutine("EnemyDown");
			}
			// Damage and the Scount step apply to every Shoot hit, even when no animation check
			// matched.
			Destroy(col.gameObject);
			EnemyHP -= Pstate.PlayerDamage;
			
			
			// Scount rises only while at 7 or below, so it tops out at 8.
			if(Stime.Scount<=7){
				Stime.Scount++;}
			
		}
		
		else if (col.gameObject.tag=="SpecialShoot") {

			// SpecialShoot takes a fixed 10 HP and uses the punch effect with the special sound.
			AudioSource.PlayClipAtPoint(specialsound, transform.position);
			PunchFx = Instantiate(SlurPunchFx, transform.position, transform.rotation) as GameObject;
			EnemyHP = EnemyHP - 10;
			
			Estate.StartCoroutine("EnemyDown");
			Destroy(col.gameObject);
		}
		
		else if (col.gameObject.tag=="SpinShoot") {

			AudioSource.PlayClipAtPoint(specialsound, transform.position);
			SqualFx = Instantiate(SlurSqualFx, transform.position, transform.rotation) as GameObject;
			
			// SpinShoot deals PlayerDamage, unlike SpecialShoot's fixed 10, and neither raises
			// Scount.
			EnemyHP -= Pstate.PlayerDamage;
			Estate.StartCoroutine("EnemyDown");
			Destroy(col.gameObject);
		}
	}
}
