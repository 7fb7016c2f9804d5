/*
 * Tracks the baseball-class enemy's hit points and reacts to the player's attack colliders. Start
 * finds the player's AnimationController, PlayerState and Skilltime through tagged objects and
 * loads six effect prefabs. OnTriggerStay picks a reaction from the collider's tag and the
 * player's current clip, plays sounds and effects, lowers EnemyHP and starts EnemyDown or
 * EnemyShock on the linked AIsystemBaseBallClass by name. Update starts Dead on that AI once HP is
 * at or below zero. The objects tagged Player, CameraPivot and GameController must exist when
 * Start runs.
 */
using UnityEngine;

public class EnemyStateBaseBallClass : MonoBehaviour {
	public Animation ai;
	/// <summary>
	/// Coroutines named Dead, EnemyDown and EnemyShock are started on this component by string, so
	/// methods with those names must exist on it.
	/// </summary>
	public AIsystemBaseBallClass Estate;
	AnimationController anictr;
    private Skilltime Stime;
	
	
	public AudioClip punchsound;
	public AudioClip specialsound;
	 
	
	 /// <summary>
	 /// Nothing puts a floor under this value, so it may go negative; Update treats any value at or
	 /// below zero as death.
	 /// </summary>
	 public int EnemyHP=100;	//傷を受けた時減るHP
	public int EnemyEXP=50;	//EXPをくれる

    /// <summary>
    /// The Slur fields hold the prefabs loaded in Start; each paired field only keeps the latest
    /// spawned instance and is overwritten on every hit.
    /// </summary>
    private GameObject SlurPunchFx;//普通攻撃のエフェクト
    private GameObject PunchFx;
    
    
    private PlayerState Pstate;
    private GameObject SlurKickFx;//強攻撃1のエフェクト
    private GameObject KickFx;

    private GameObject SlurKneeFx;//強攻撃2のエフェクト
    private GameObject KneeFx;
	
    private GameObject SlurButtFx;//強攻撃3のエフェクト
    private GameObject ButtFx;
	
    private GameObject SlurSqualFx;//永体必殺技のエフェクト
    private GameObject SqualFx;
	
    private GameObject SlurCrossFx;//回復のエフェクト
    private GameObject CrossFx;


    // Use this for initialization
    void Start () 
	{  
		anictr=GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();
        Pstate = GameObject.FindGameObjectWithTag("CameraPivot").GetComponentInChildren<PlayerState>();
        Stime = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Skilltime>();
        SlurPunchFx = Resources.Load("Prefabs/FXs/PunchFX") as GameObject;//エフェクトの
		SlurKickFx = Resources.Load("Prefabs/FXs/KickFX") as GameObject;		//普通攻撃
		 
		
		SlurKneeFx = Resources.Load("Prefabs/FXs/KneeFX") as GameObject;		//強攻撃の
		SlurButtFx = Resources.Load("Prefabs/FXs/ButtFX") as GameObject;		//強攻撃の
		
		SlurSqualFx = Resources.Load("Prefabs/FXs/SquallFX") as GameObject;	//永体必殺技の
	    SlurCrossFx = Resources.Load("Prefabs/FXs/CrossFX") as GameObject;//回復の
	    
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	    // Runs every frame, so Dead is started again on each Update while HP stays at or below
	    // zero.
	    if (EnemyHP <= 0)	//敵死とその後の
        {
            Estate.StartCoroutine("Dead");						//敵死亡動作に行く

        }
	}
	
	 /// <summary>
	 /// Runs on each physics step while an attack collider overlaps this trigger, branching on the
	 /// collider's tag.
	 /// </summary>
	 void OnTriggerStay (Collider col)	//攻撃を当たったイベント
	{
	
	   if (col.gameObject.tag == "Shoot")	//普通の攻撃が当たったの
        {
		
            // The clip checks are separate ifs, so more than one can fire on the same contact;
            // each is skipped while BaseBallClassDie plays, and only the punch check plays the hit
            // animation, with StopAll cutting off the current clip.
            if((anictr.animation.IsPlaying("PlayerLpunch")||anictr.animation.IsPlaying("PlayerRpunch"))&&!ai.animation.IsPlaying("BaseBallClassDie"))	
            {			
            
            	AudioSource.PlayClipAtPoint(punchsound, transform.position);
              
				PunchFx = Instantiate(SlurPunchFx, transform.position, transform.rotation) as GameObject;	    //簡単な攻撃が当たったFX再生					

				ai.animation.Play("BaseBallClassHit", PlayMode.StopAll);
				
			}															
			
            if (anictr.animation.IsPlaying("PlayerKick")&&!ai.animation.IsPlaying("BaseBallClassDie"))	//強攻撃１が当たったの
            {

				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				
            	KickFx = Instantiate(SlurKickFx, transform.position, transform.rotation) as GameObject;
            	
				Estate.StartCoroutine("EnemyDown");
				
                                    
            }
            
           	if (anictr.animation.IsPlaying("PlayerKnee")&&!ai.animation.IsPlaying("BaseBallClassDie"))	//強攻撃２が当たったの
            {

				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				
            	KneeFx = Instantiate(SlurKneeFx, transform.position, transform.rotation) as GameObject;
				
				
				// The knee hit starts EnemyShock, while the kick and butt hits start EnemyDown.
				Estate.StartCoroutine("EnemyShock");
				                                    
            }
            
            if (anictr.animation.IsPlaying("PlayerButt")&&!ai.animation.IsPlaying("BaseBallClassDie"))	//強攻撃３が当たったの
            {

				AudioSource.PlayClipAtPoint(specialsound, transform.position);
				
            	ButtFx = Instantiate(SlurButtFx, transform.position, transform.rotation) as GameObject;
            	CrossFx = Instantiate(SlurCrossFx, transform.position, transform.rotation) as GameObject;
            	
            	// Heals 5 and then clamps, so CurHp 97 of MaxHP 100 becomes 102 and is cut back to
            	// 100.
            	if(Pstate.CurHp <= Pstate.MaxHP)
            	Pstate.CurHp = Pstate.CurHp + 5;
            	if(Pstate.CurHp >= Pstate.MaxHP)
            	Pstate.CurHp = Pstate.MaxHP;
            	
				Estate.StartCoroutine("EnemyDown");
				
				
                                    
            }
			
			// Destroys col's own object, so the same attack does not hit again.
			Destroy(col.gameObject);			//攻撃が当たったら対象オブジェクト削除
		
            // Damage is applied on every Shoot contact, even when no clip check matched or the die
            // clip is playing.
            EnemyHP = EnemyHP - Pstate.PlayerDamage;			

			// Lets the gauge reach at most 8: 7 steps up to 8, and from 8 onward nothing changes.
			if(Stime.Scount<=7)		//必殺技ゲイジの値が７以下の場合
			{
				Stime.Scount++;		//必殺技ゲイジの値も増える

			}

        }
		else if(col.gameObject.tag == "SpecialShoot")
		{
		
			AudioSource.PlayClipAtPoint(specialsound, transform.position);
			
			PunchFx = Instantiate(SlurPunchFx, transform.position, transform.rotation) as GameObject;
		
			// A flat 10, independent of PlayerDamage; neither this branch nor SpinShoot writes any
			// attack timer on Estate.
			EnemyHP = EnemyHP - 10;	
			
			Estate.StartCoroutine("EnemyDown");
			
            Destroy(col.gameObject);
			
		
		}
		else  if(col.gameObject.tag == "SpinShoot")	//永体必殺技が当たったの
        {
		
			AudioSource.PlayClipAtPoint(specialsound, transform.position);
			
			SqualFx = Instantiate(SlurSqualFx, transform.position, transform.rotation) as GameObject;
			
        	// Deals PlayerDamage like a Shoot hit but never raises the skill gauge.
        	EnemyHP = EnemyHP - Pstate.PlayerDamage;	
			
			Estate.StartCoroutine("EnemyDown");
			
            Destroy(col.gameObject);

		}
	}
}
