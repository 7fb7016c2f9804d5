/*
 * Handles hits on the baseball boss. OnTriggerStay turns contacts from the player's attack
 * colliders into sound, effects, the BaseBallBossHit animation and HP loss. Update starts the Dead
 * coroutine on the linked AIsystemBaseBallBoss once EnemyHP is at or below zero. No branch starts
 * a knockdown or shock coroutine, and every contact replays the hit animation whatever the player
 * is doing.
 */
using UnityEngine;

public class EnemyStateBaseBallBoss : MonoBehaviour {
	public Animation ai;
	public AIsystemBaseBallBoss Estate;
	AnimationController anictr;
    private Skilltime Stime;
	
	
	public AudioClip punchsound;
	public AudioClip specialsound;
	 
	
	 /// <summary>
	 /// Nothing puts a floor under this value, so it can go negative, and Update still reads that
	 /// as dead.
	 /// </summary>
	 public int EnemyHP=100;	//傷を受けた時減るHP
	public int EnemyEXP=50;	//EXPをくれる

    private GameObject SlurPunchFx;//普通攻撃のエフェクト
    private GameObject PunchFx;
    
    
    private PlayerState Pstate;
    private GameObject SlurKickFx;//強攻撃1のエフェクト
    private GameObject KickFx;


    // Use this for initialization
    void Start () 
	{  
		anictr=GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();
        Pstate = GameObject.FindGameObjectWithTag("CameraPivot").GetComponentInChildren<PlayerState>();
        Stime = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Skilltime>();
        SlurPunchFx = Resources.Load("Prefabs/FXs/PunchFX") as GameObject;//エフェクトの
		SlurKickFx = Resources.Load("Prefabs/FXs/KickFX") as GameObject;		//普通攻撃
	}
	
	// Update is called once per frame
	void Update () 
	{
	    // This check runs each frame, so Dead is started again on every Update while HP stays at
	    // or below zero.
	    if (EnemyHP <= 0)	//敵死とその後の
        {
            Estate.StartCoroutine("Dead");						//敵死亡動作に行く

        }
	}
	
	 void OnTriggerStay (Collider col)	//攻撃を当たったイベント
	{
	
	   // The punch sound, punch effect and hit animation run on every Shoot contact with no check
	   // for a dying clip; the clip checks below only add a second sound and the kick effect.
	   if (col.gameObject.tag == "Shoot")	//普通の攻撃が当たったの
        {
			  
            AudioSource.PlayClipAtPoint(punchsound, transform.position);
			
            PunchFx = Instantiate(SlurPunchFx, transform.position, transform.rotation) as GameObject;      //簡単な攻撃が当たったFX再生					

            ai.animation.Play("BaseBallBossHit", PlayMode.StopAll);
			
            // The kick, knee and squall clips share this branch, and all of them show the kick
            // effect.
            if(anictr.animation.IsPlaying("PlayerKick")||anictr.animation.IsPlaying("PlayerKnee")||anictr.animation.IsPlaying("PlayerSquall"))	//強攻撃１が当たったの
            {

				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				
            	KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject;
                                    
            }
            
           	if (anictr.animation.IsPlaying("PlayerButt"))	//強攻撃２が当たったの
            {

				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				
            
            	KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject;
            	
            	// Heals 5 and then clamps to MaxHP, so 98 of 100 goes to 103 and back down to 100.
            	if(Pstate.CurHp <= Pstate.MaxHP)
            	Pstate.CurHp = Pstate.CurHp + 5;
            	if(Pstate.CurHp >= Pstate.MaxHP)
            	Pstate.CurHp = Pstate.MaxHP;
                                    
            }
			
			
			
			Destroy(col.gameObject);			//攻撃が当たったら対象オブジェクト削除
		
            // Damage is applied on every Shoot contact, whichever player clip is playing.
            EnemyHP = EnemyHP - Pstate.PlayerDamage;			

			// Lets the gauge climb to at most 8: 7 becomes 8, and then this check stops it.
			if(Stime.Scount<=7)		//必殺技ゲイジの値が７以下の場合
			{
				Stime.Scount++;		//必殺技ゲイジの値も増える

			}

        }
		else if(col.gameObject.tag == "SpecialShoot")
		{
		
			AudioSource.PlayClipAtPoint(specialsound, transform.position);
			
            KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject;
				
            ai.animation.Play("BaseBallBossHit", PlayMode.StopAll);
			
			Destroy(col.gameObject);
		
        	// A flat 10 regardless of PlayerDamage; this branch leaves the skill gauge alone.
        	EnemyHP = EnemyHP - 10;	

		}
		else  if(col.gameObject.tag == "SpinShoot")	//永体必殺技が当たったの
        {
		
			AudioSource.PlayClipAtPoint(specialsound, transform.position);
			
            KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject;
				
            ai.animation.Play("BaseBallBossHit", PlayMode.StopAll);
			
            Destroy(col.gameObject);
			
        	// SpinShoot also takes a flat 10 rather than PlayerDamage and gives no gauge.
        	EnemyHP = EnemyHP - 10;	

		}
		
	}
}
