using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Runs the player's animation state each frame from the joystick and buttons: a punch combo, a
/// random finisher, a special attack, a lock-out while knocked down, and movement tied to whichever
/// clip is playing.
/// </summary>
public class AnimationController : MonoBehaviour {
	
	/// <summary>공격에 성공했을때 나타나는 히트사운드</summary>
	public AudioClip kihap;
	public AudioClip hitSound;
	/// <summary>일반 공격박스 프리팹</summary>
	public GameObject Shoot;
	
	/// <summary>조이스틱 스크립트</summary>
	private Joystick joystick;
	/// <summary>주먹버튼 스크립트</summary>
	private Attackbutton attackbutton;
	/// <summary>스페셜버튼 스크립트</summary>
	private SpecialButton Specialbutton;
	/// <summary>스킬타임스크립트</summary>
	private Skilltime Stime;
	///<summary>카메라방향스크립트 젖을 컨트롤 하기때문에 공격도중에는 멈춘다.</summary>
	private CameraRelativeControl cameraRel;
	///<summary> 캐릭터 이동을 위한 캐릭터 컨트롤러</summary>
	private CharacterController character;
	///<summary>스페셜공격시 화면흔들기를위한 애니메이션</summary>
	private Animation shakeAni;
	
	private BoxCollider boxcoll;
	///<summary>젖의 레벨에대해 조절해주는 스크립트</summary>
	private PlayerState Pstate;
	///<summary>주인공 애니메이션</summary>
	private Animation animationtarget;
	///<summary>공격이끝난시간</summary>
	private float timeOfLastAttack;
	///<summary>다음공격 사용시간</summary>
	private float nextAttackAllowed;
	///<summary>적과 주인공간 거리의 길이</summary>
	private float Distance;
	///<summary>일반 공격이미지</summary>
	private GameObject DumShoot;
	/// <summary>젖퍼센트에따른 scene정보저장</summary>
	private int SpecialNum;
	/// <summary>일반 공격박스</summary> 
	private GameObject SlurSshoot;
	/// <summary>스페셜 공격박스</summary> 
	private GameObject Sshoot;
	/// <summary>스페셜 공격박스 범위체크에 사용된다.</summary> 
	private GameObject SlurSpin;
	private GameObject Spin;

	private GameObject Slurspinfx;
	private GameObject spinfx;
	
	/// <summary>스페셜 사용시 벽에 남을 자국이미지 </summary>
	private Transform GageA;
	private Transform GageB;
	private Transform GageC;
	/// <summary>공격 시 출력될 이펙트 </summary>
	private GameObject SlurattackFX;
	private GameObject attackFX;
	
	
	///<summary>스페셜공격FX</summary>
	private GameObject SlurSpecialFX;
	private GameObject SpecialFX;
	///<summary>주인공 위치</summary>
	private Transform PlayerPos;
	/// <summary>공격 횟수</summary>
	public int comboCounter;
	
	///<summary>공격횟수간의 시간</summary>
	public float MaxDistance = 1.0f;
	///<summary>다음공격까지의 시간</summary>
	public float attackRate = 0.5f;
	///<summary>공격시간</summary>
	public float betweenAttack = 1.0f;
	/// <summary>공격 종류 숫자</summary>
	public int comboLengh = 3;
	/// <summary>공격이나 다운 시 확인할 bool값 </summary>
	public bool isDown;
	
	// Use this for initialization
	void Start () {
		// Each path must exist under a Resources folder, because Resources.Load returns null for a
		// missing asset.
		Shoot = Resources.Load("prefabs/Shoot") as GameObject;
		SlurSshoot = Resources.Load("prefabs/SpecialShoot") as GameObject;
		SlurattackFX = Resources.Load("prefabs/FXs/AttackFX") as GameObject;
		SlurSpecialFX = Resources.Load("prefabs/FXs/SpecialFX") as GameObject;
		Slurspinfx = Resources.Load("prefabs/FXs/SpinFX") as GameObject;
		SlurSpin = Resources.Load("prefabs/SpinShoot") as GameObject;
		
		
		// The lookups run once, so objects tagged GameController and CameraPivot must already
		// exist with these components under them when Start runs.
		joystick = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Joystick>();
		
		attackbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Attackbutton>();
		
		Specialbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<SpecialButton>();
		
		Stime = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Skilltime>();
		
		Pstate = GameObject.FindGameObjectWithTag("CameraPivot").GetComponentInChildren<PlayerState>();
		
		PlayerPos = GameObject.FindGameObjectWithTag("Player").transform;
		
		//주먹의 콜라이더
		boxcoll = ((BoxCollider)gameObject.GetComponentInChildren<BoxCollider>());
		
		shakeAni = GameObject.FindGameObjectWithTag("CameraPivot").GetComponentInChildren<Animation>();
		
		// The Offset/Camera/ChangePos chain has to match the hierarchy under CameraPivot, because
		// FindChild returns null for a wrong name.
		GageA = GameObject.FindGameObjectWithTag("CameraPivot").transform.FindChild("Offset").transform.FindChild("Camera").transform.FindChild("ChangePos").transform.FindChild("GageS02");
		GageB = GameObject.FindGameObjectWithTag("CameraPivot").transform.FindChild("Offset").transform.FindChild("Camera").transform.FindChild("ChangePos").transform.FindChild("GageS03");
		GageC = GameObject.FindGameObjectWithTag("CameraPivot").transform.FindChild("Offset").transform.FindChild("Camera").transform.FindChild("ChangePos").transform.FindChild("GageS04");
		//캐릭터컨트롤러 가져오는 부분
		character = (CharacterController)GetComponent(typeof(CharacterController));
		
		//주인공 애니메이션
   		animationtarget = (Animation)GetComponent(typeof(Animation));
		
		/*주인공의 카메라가 움직인다.*/
		cameraRel = (CameraRelativeControl)GetComponent(typeof(CameraRelativeControl));
		// Clips default to Once so that attacks end and IsPlaying turns false, and Update relies
		// on that to free movement. Run, idle and ceremony loop, and EnemyDie holds its last pose.
		animationtarget.wrapMode = WrapMode.Once;	
		animationtarget["PlayerRun"].wrapMode = WrapMode.Loop;
		animationtarget["PlayerIdle"].wrapMode = WrapMode.Loop;
		animationtarget["PlayerCeremony"].wrapMode = WrapMode.Loop;
		animationtarget["EnemyDie"].wrapMode = WrapMode.ClampForever;
		
		animationtarget["PlayerRun"].speed = 1.2f;
		animationtarget["EnemyDown01"].speed = 0.8f;
		animationtarget["PlayerRpunch"].speed = 0.8f;

		// A higher layer takes blend weight first. Attacks use 2, the knockdown 3, the hit 4,
		// standing up 5, the ceremony 6, dying 7, and the special and boss knockdown 8, so each
		// one overrides run and idle on layer 0.
		animationtarget["PlayerLpunch"].layer = 2;
		animationtarget["PlayerRpunch"].layer = 2;
		animationtarget["PlayerKick"].layer = 2;
		animationtarget["PlayerKnee"].layer = 2;
		animationtarget["PlayerSquall"].layer = 2;
		animationtarget["PlayerButt"].layer = 2;
		animationtarget["EnemyDown01"].layer = 3;
		animationtarget["PlayerDown02"].layer = 8;
		animationtarget["PlayerHit"].layer = 4;
		animationtarget["PlayerStand"].layer = 5;
		animationtarget["PlayerCeremony"].layer = 6;
		animationtarget["EnemyDie"].layer = 7;
		animationtarget["PlayerSattack"].layer = 8;
		animationtarget["PlayerDown02"].speed = 0.6f;
	}
	
	// Update is called once per frame
	void Update () {
		//젖의 사이즈로 scene을 알아낸다.
		if(Pstate.TexLevel >= 1 && Pstate.TexLevel <= 4)
		{
			SpecialNum = 2;
		}
		if(Pstate.TexLevel >= 5)
		{
			// This script only switches the wall marks on and never hides them.
			GageA.gameObject.SetActive(true);
			SpecialNum = 3;
		}
		if(Pstate.TexLevel >= 10)
		{
			GageB.gameObject.SetActive(true);
			SpecialNum = 4;
		}
		if(Pstate.TexLevel >= 15)
		{
			GageC.gameObject.SetActive(true);
			SpecialNum = 5;
		}
		//공격도중에는 이동과 일반공격을 할수없도록 하는 부분
		if(isDown == false)
		{
			//조이스틱으로 주인공 이동
			if(joystick.position.x != 0 || joystick.position.y != 0 )
			{
				animationtarget.Play("PlayerRun");
			}
			else
			{
				animationtarget.CrossFade("PlayerIdle");
			}
			
			//공격버튼 누를시 애니메이션 실행
			if(attackbutton.tapCount >= 1 && Time.time > nextAttackAllowed)	
			{
				//맨 첫번째 공격
				if(comboCounter == 0)
				{	
					animationtarget.Play("PlayerRpunch");
					// A hit box is spawned only if the clip actually started.
					if(animationtarget.IsPlaying("PlayerRpunch"))
					{
						//일반공격시 판정되는 함수
						CreateAttackArea();
					}
				}
				//두번쨰 공격
				if(comboCounter == 1)
				{
					animationtarget.Play("PlayerLpunch");
					if(animationtarget.IsPlaying("PlayerLpunch"))
					{
						//일반공격시 판정되는 함수
						CreateAttackArea();
					}
				}
				//세번쨰부터는 랜덤으로 진행된다. 어차피 랜덤이라 콤보를 조절하는게 큰의미가없음
				if(comboCounter == 2)
				{
					//여러 공격액션이 적혀있는 함수 콤보를 마무리하는역활도 갖고 있음.
					RandomAni();
					//조건1 
					if(animationtarget.IsPlaying("PlayerKick") || animationtarget.IsPlaying("PlayerKnee") || animationtarget.IsPlaying("PlayerButt"))
					{
						//일반공격시 판정되는 함수
						CreateAttackArea();
						
						/*kihape을 외치는 소리*/
						AudioSource.PlayClipAtPoint(kihap, transform.position);
						//공격따라 캐릭터 앞에 출력되는 함수
						MoveFx();
					}
					//조건2
					if(animationtarget.IsPlaying("PlayerSquall"))
					{
						//인피니티공격시 판정되는 함수
						CreateSpinAttackArea();
						/*kihape을 외치는 소리*/
						AudioSource.PlayClipAtPoint(kihap, transform.position);
					}
				}
				
				// The counter goes up after every accepted tap, including taps that played
				// nothing, such as a tap while the counter is -1.
				comboCounter++;
				//시간을 측정하여 attackRate이상의 시간이 되면 다시 공격이 가능하다.
				timeOfLastAttack =  Time.time;
				nextAttackAllowed = timeOfLastAttack + attackRate;
			}
			//공격이 다끝나거나 공격중지시간이 간격이 벌어졌을때 콤보수를 조절한다.
			if(comboCounter == comboLengh || Time.time > timeOfLastAttack + betweenAttack)
			{
				comboCounter = 0;
			}
		}
		//만약 다운됬을시에 일시적으로 멈추게 된다.
		if(animationtarget.IsPlaying("EnemyDown01") || animationtarget.IsPlaying("PlayerDown02") || animationtarget.IsPlaying("PlayerStand") || animationtarget.IsPlaying("PlayerHit"))
		{
			// Taps are dropped while down so that presses queued during the knockdown do not fire
			// on recovery.
			attackbutton.tapCount = 0;
			isDown = true;
			//젖을 정지시킨다.
			cameraRel.isControl = true;
		}
		else
		{
			isDown = false;
			cameraRel.isControl = false;
		}
		
		//만약 맞은 상대에 따라서 주인공 캐릭터가 이동하는데 이동한는 거리도 조절한다.
		if(animationtarget.IsPlaying("PlayerDown02"))
		{
			AttackDistance(-6f);
		}
		if(animationtarget.IsPlaying("EnemyDown01") || animationtarget.IsPlaying("EnemyDie"))
		{
			AttackDistance(-3f);
		}
		if(animationtarget.IsPlaying("PlayerHit"))
		{
			AttackDistance(-1f);
		}
		//여러 공격모션에 따라 이동하는데 이동한는 거리도 조절한다.
		if(animationtarget.IsPlaying("PlayerKick") || animationtarget.IsPlaying("PlayerKnee") || animationtarget.IsPlaying("PlayerButt"))
		{
			AttackDistance(3.5f);
		}
		else if(animationtarget.IsPlaying("PlayerLpunch") || animationtarget.IsPlaying("PlayerRpunch") || animationtarget.IsPlaying("PlayerSquall"))
		{
			AttackDistance(1f);
		}
		
		//스킬 게이지가 허용되지 않으면 스킬사용을 할수 없게 만든다.
		if(animationtarget.IsPlaying("EnemyDown01") || animationtarget.IsPlaying("PlayerDown02") || animationtarget.IsPlaying("PlayerHit") || animationtarget.IsPlaying("PlayerStand"))
		{
			Specialbutton.enabled = false;
		}
		else
			Specialbutton.enabled = true;

		//젖을 사용하지 못하게 만드는 부분
		if(animationtarget.IsPlaying("PlayerButt") || animationtarget.IsPlaying("PlayerKick") || animationtarget.IsPlaying("PlayerKnee") || animationtarget.IsPlaying("PlayerSquall") || animationtarget.IsPlaying("PlayerLpunch") || animationtarget.IsPlaying("PlayerRpunch") || animationtarget.IsPlaying("PlayerSattack"))
		{
			cameraRel.speed = 0f;
		}
		else
		{
			cameraRel.speed = 3.5f;
		}
		//스페셜 공격이 사용되는 부분 스킬이 허용되야만 스페셜 공격이 가능하다. 이펙트 재사용 여부와 주인공의 다운체크도 포함
		if((Specialbutton.tapCount >= 1) && (!animationtarget.IsPlaying("PlayerSattack")) && SpecialFX == null && Stime.isSkill && !animationtarget.IsPlaying("PlayerStand") && !animationtarget.IsPlaying("EnemyDie"))
		{
			//스페셜 공격 애니메이션 실행
			animationtarget.Play("PlayerSattack",PlayMode.StopAll);
			
			//애니메이션 실행 이펙트 조합~
			if(SpecialFX == null)
			{
			    SpecialFX = Instantiate(SlurSpecialFX, transform.position, transform.rotation ) as GameObject;
			}
		}
		if(animationtarget.IsPlaying("PlayerSattack"))
		{
			//스페셜 공격 애니메이션 실행중에는 주인공 와 적들을 Collider 시키지 않도록 해준다.
			comboCounter = -1;
			boxcoll.enabled = false;
		}
		else
		{
			boxcoll.enabled = true;
		}
	}
	/// <summary>게임이 끝났을시의 처리</summary>
	void OnEndGame() {
		// don't process controls any more
		this.enabled = false;
	}
	/// <summary>넷게의 공격방식을 결정해준다.</summary>
	void RandomAni(){
		// The integer Range excludes its upper bound. SpecialNum 3 gives 1 or 2 (kick or knee),
		// and only 5 allows case 4 (Squall).
		int randomNum = UnityEngine.Random.Range(1, SpecialNum);
			
		switch (randomNum) {
		case 1:
			animationtarget.Play("PlayerKick", PlayMode.StopAll);
			break;
		case 2:
			animationtarget.Play("PlayerKnee", PlayMode.StopAll);
			break;
		case 3:
			animationtarget.Play("PlayerButt", PlayMode.StopAll);
			break;
		case 4:
			animationtarget.Play("PlayerSquall", PlayMode.StopAll);
			break;
		}
	}
	/// <summary>일반 공격시 이펙트를 출력시킨다.</summary>
	void CreateAttackArea()
	{
		//만약 공격 이펙트가 요구받으면
		if(DumShoot == null)
		{
			//공격이펙트를 지정해준곳에 생성한다.
			DumShoot = Instantiate(Shoot, transform.position, transform.rotation ) as GameObject;
			DumShoot.transform.parent = transform;
			
			
		}	
		//공격이펙트가 0.2초뒤에 사라지게끔 해준다.
		Destroy(DumShoot.gameObject, 0.2f);
	}
	/// <summary>스페셜 공격시 이펙트를 출력시킨다.</summary>
	void CreateSpecialAttackArea()
	{
		//만약 공격 이펙트가 요구받으면
		if(Sshoot == null)
		{
			//스페셜 공격이펙트를 캐릭터 앞에 생성한다.
			Sshoot = Instantiate(SlurSshoot, transform.position, transform.rotation ) as GameObject;
			Sshoot.transform.parent = transform;	
		}	
		//스페셜 애니메이션에 따라 화면흔들리는 효과를 출력시킨다.
		shakeAni.animation.Play("Shake", PlayMode.StopAll);
	}
	
	/// <summary>일반 공격시 이펙트를 출력시킨다.</summary>
	void CreateSpinAttackArea()
	{
		//만약 공격 이펙트가 요구받으면
		if(spinfx == null)
		{
			//공격이펙트를 캐릭터 앞에 생성한다.
			spinfx = Instantiate(Slurspinfx, transform.position, transform.rotation ) as GameObject;
		}	
		// The spin effect is re-parented on every call, including when an existing one is reused.
		spinfx.transform.parent = transform;
		
		
		//판정되는 범위를 캐릭터 앞에 생성하고 생성과 동시에 없애준다. 왜냐하면 공격중의 Collider값으로 판정을 체크하기 때문에.
		if(Spin == null)
		{
			Spin = Instantiate(SlurSpin, transform.position, transform.rotation ) as GameObject;
			Spin.transform.parent = transform;
			
			
		}	
		// Like the punch box, the spin hit box exists for at most 0.2 s.
		Destroy(Spin.gameObject, 0.2f);
	}
	/// <summary>공격 모션에 따른 이동거리를 결정하여 이동시키는 함수</summary>
	void AttackDistance(float speed){
		//중력
		float gravity = 20;
		Vector3 move = Vector3.zero;
		
		move = new Vector3(0,0,1);
		move = transform.TransformDirection(move);
		move *= speed;
		/*중력을 준다.*/
    	move.y -= gravity * Time.deltaTime;
		character.Move(move * Time.deltaTime);
	}
	/// <summary>일반 캐릭터 다운</summary>
	IEnumerator CharacterDown(){
		AudioSource.PlayClipAtPoint(hitSound, transform.position);
		animationtarget.Play("EnemyDown01", PlayMode.StopAll);
		yield return new WaitForSeconds(1.0f);
		animationtarget.Play("PlayerStand", PlayMode.StopAll);
	}
	/// <summary>보스 캐릭터 다운</summary>
	IEnumerator BossDown(){
		AudioSource.PlayClipAtPoint(hitSound, transform.position);
		animationtarget.Play("PlayerDown02", PlayMode.StopAll);
		yield return new WaitForSeconds(1.0f);
		animationtarget.Play("PlayerStand", PlayMode.StopAll);
	}
	/// <summary>캐릭터 앞에 이펙트를 출력시킨다.</summary>
	void  MoveFx(){
	
		// Only one attack effect exists at a time, and this method never destroys it.
		if(attackFX == null)
		{
			/*공래시 출력되는 이펙트를 캐릭터 앞에 생성한다.*/
			attackFX = Instantiate(SlurattackFX, transform.position, transform.rotation ) as GameObject;
			//이펙트를 붙여준다.
			attackFX.transform.parent = transform;
						
		}
	}
	
}
