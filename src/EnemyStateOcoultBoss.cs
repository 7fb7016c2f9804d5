/*
 * Tracks a boss's hit points and reacts to player projectiles that stay inside its trigger. Start
 * finds the player's AnimationController, PlayerState and Skilltime by tag and loads the hit
 * effect prefabs, so it must run before any hit is handled. OnTriggerStay picks the sound and
 * effect from the projectile tag and the player's current animation, then lowers EnemyHP and may
 * heal the player. Update starts the Dead coroutine on Estate once EnemyHP falls to zero or below.
 */
using UnityEngine;

public class EnemyStateOcoultBoss : MonoBehaviour {
	
	public Animation ai;
	
	public int EnemyHP = 100;
	public int EnemyEXP = 50;
	
	public AIsystemOcoultBoss Estate;
	private AnimationController anictr;
	private Skilltime Stime;
	
	public AudioClip punchsound;
	public AudioClip specialsound;
	
	private GameObject SlurPunchFx;
	private GameObject PunchFx;
	
	private PlayerState Pstate;
	
	private GameObject SlurKickFx;
	private GameObject KickFx;
	
	
	
	void Start(){
		
		// Each lookup needs an object with that tag present when Start runs.
		anictr = GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();		
		Pstate = GameObject.FindGameObjectWithTag("CameraPivot").GetComponentInChildren<PlayerState>();
		Stime = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Skilltime>();
		SlurPunchFx = Resources.Load("Prefabs/FXs/PunchFX") as GameObject;
		SlurKickFx = Resources.Load("Prefabs/FXs/KickFX") as GameObject;

	}
	
	void Update () {
		//적체력 0이면 죽어라
		if (EnemyHP <= 0)
		{
			Estate.StartCoroutine("Dead");
		}
	}
	
	void OnTriggerStay(Collider col) {
		
		// Every Shoot hit plays the punch sound and the hit animation; kick, knee or squall add
		// the special sound and kick effect on top.
		if(col.gameObject.tag=="Shoot")
		{
			AudioSource.PlayClipAtPoint(punchsound, transform.position);
			PunchFx = Instantiate(SlurPunchFx, transform.position, transform.rotation) as GameObject;
			
			ai.animation.Play("OcoultBossHit", PlayMode.StopAll);
			//강력한 스킬들
			if(anictr.animation.IsPlaying("PlayerKick") || anictr.animation.IsPlaying("PlayerKnee") || anictr.animation.IsPlaying("PlayerSquall"))
			{
				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject; 
				

			}
			
			//버티치는 공격력 약한 대신 체력회복
			if(anictr.animation.IsPlaying("PlayerButt"))
			{
				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject; 
				
				// Heals 5, then clamps: with MaxHP 100 and CurHp 98 the value becomes 103, then
				// 100.
				if(Pstate.CurHp <= Pstate.MaxHP){
					Pstate.CurHp = Pstate.CurHp + 5.0f;
				}
				
				if(Pstate.CurHp >= Pstate.MaxHP)
				{
					Pstate.CurHp = Pstate.MaxHP;
				}
				
			}
			
			// Destroying the projectile ends its contact, so it stops producing OnTriggerStay
			// calls.
			Destroy(col.gameObject);
			EnemyHP -= Pstate.PlayerDamage;
			
			
			// Scount rises only while at 7 or below, so it tops out at 8.
			if(Stime.Scount<=7){
				Stime.Scount++;}
			
		}
		
		else if (col.gameObject.tag=="SpecialShoot") {
			// SpecialShoot and SpinShoot take a fixed 10 HP regardless of PlayerDamage and leave
			// Scount unchanged.
			AudioSource.PlayClipAtPoint(specialsound, transform.position);
			KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject; 
			
			ai.animation.Play("OcoultBossHit", PlayMode.StopAll);
			Destroy(col.gameObject);
			EnemyHP = EnemyHP - 10;
		}
		
		else if (col.gameObject.tag=="SpinShoot") {
			AudioSource.PlayClipAtPoint(specialsound, transform.position);
			KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject; 
			
			ai.animation.Play("OcoultBossHit", PlayMode.StopAll);
			Destroy(col.gameObject);
			EnemyHP = EnemyHP - 10;
		}
	}
}
