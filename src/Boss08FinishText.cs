using UnityEngine;

// 1~8스테이지보스몹 끝나는 대사문
// 오브젝트에 인식되면 대사가 팔려집니다~
public class Boss08FinishText : MonoBehaviour {
		
	// 캐릭터 애니메이션가져오기
	private AnimationController anicon;
	
	// 카운터
	private int Textcount;
	
	// 플레이어 포지션
	private Transform PlayerPos;
	
	// 레벨스크립트
	private changeLevel Clevel;
	
	// 불리게 될 대사관
	private GameObject SlurDialog;
		
	// 만들어질 대사관프리팹
	private GameObject dialogPre;
	
	// 스틱 조이스틱
	private Joystick stick;
	
	// 공격버튼
	private Attackbutton attackbutton;
	
	// 점프버튼
	private SpecialButton Sbutton;
	
	// 대사관
	private DialogManager Diatext;

	// 죽을때에는 게임컨트롤러 안에잇는걸가져옴
	private AnimationController anicn;
	
	// 카메라 콘트롤러
	private CameraRelativeControl camrel;
	
	// 대사관이 떳는지? 안떳는지?
	public bool iswindow;
	
	/// <summary>
	/// All references are looked up once by tag. Each tagged object must exist when Start runs, or
	/// Update and the dialog methods will fail on a null reference.
	/// </summary>
	void Start () 
	{
		// 조이스틱은 태그는 고유에 태그인 게임컨트롤러에서 가지고옴
		stick = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Joystick>();
		
		// 조이스틱은 태그는 고유에 태그인 게임컨트롤러에서 가지고옴
		attackbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Attackbutton>();
		
		// 조이스틱은 태그는 고유에 태그인 게임컨트롤러에서 가지고옴
		Sbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<SpecialButton>();
		
		// 플레이어 위치
		PlayerPos = GameObject.FindGameObjectWithTag("Player").transform;
			
		// 레벨 스크립트 불러옴
		Clevel = GameObject.FindGameObjectWithTag("GameManager").GetComponent<changeLevel>();
		
		// 불러올 대사관 불러옴
		SlurDialog = Resources.Load("Prefabs/Dialog")as GameObject;
		
		// 대사관
		Diatext = GameObject.FindGameObjectWithTag("GameManager").GetComponent<DialogManager>();
		
		// 캐릭터 애니메이션 불러옴
		anicon = GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();
		
		// 이미 죽기로 되어있지만 인식을 못함으로 불러옴
		anicn = GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();
		
		// 이미 에니메이션이 만들어 질 카메라 조정기를 불러옴
		camrel = GameObject.FindGameObjectWithTag("Player").GetComponent<CameraRelativeControl>();
		
		// 대사문이 뜨기 전까지 콜라이더를 꺼둠
		GetComponent<BoxCollider>().enabled = false;
	}
	
	/// <summary>
	/// Runs every frame. Once DeadEnemy reaches DeadCount, the ceremony animation restarts each
	/// frame, and the dialog is created only while iswindow is false.
	/// </summary>
	void Update () 
	{
		// 죽인 적의 수가 목표 수에 도달하면 만들어짐
		if(Clevel.DeadEnemy >= Clevel.DeadCount)
        	{
			// 캐릭터 세레모니 에니메이션을 실행시킴
			anicon.animation.Play("PlayerCeremony",PlayMode.StopAll);
			
			// 한번만 실행 되야함으로 앞에 not
			if(!iswindow)
			{
				// 대사문을 생성
				Createdialog();	
			}
			
			// 앞에있는 타입만 실행되야됨으로 타입으로 구분짓 콜라이더을 없앰
			if(GameObject.FindGameObjectWithTag("FrontType") != null)
			{
				// 대사문을 마친후 다시 만들기 위하여 없앰
				GameObject.FindGameObjectWithTag("FrontType").transform.FindChild("FrontFront_Col").collider.enabled = false;	
			}
			
			// 앞에있는 타입만 실행되야됨으로 타입으로 구분짓 콜라이더을 없앰
			if(GameObject.FindGameObjectWithTag("RoomType") != null)
			{
				// 대사문을 마친후 다시 만들기 위하여 없앰
				GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomFront_Col").collider.enabled = false;	
			}
			
			// 앞에있는 타입만 실행되야됨으로 타입으로 구분짓 콜라이더을 없앰
			if(GameObject.FindGameObjectWithTag("GroundType") != null)
			{
				// 대사문을 마친후 다시 만들기 위하여 없앰
				GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("SchoolPlaygroundFront_Col").collider.enabled = false;	
			}
		}
		
		// 이 오브젝트의 포지션과 대사문의 포지션이 일치
		if(GameObject.FindGameObjectWithTag("Dialog") != null)
		{
			// The tap collider follows the spawned dialog, so OnMouseDown counts taps on the
			// dialog's area.
			transform.position = GameObject.FindGameObjectWithTag("Dialog").transform.position;
		}
	}

	// 마우스 클릭눌렸을때
	void OnMouseDown () 
	{
		// 대사카운터에 대사가 눌릴때마다 증가
		Textcount ++;
			
		// 대사카운터가 증가할때마다 대사글자가 바뀜(스트림)
		BossTypingText(Textcount);
	}

	// 대사글자스트림
	public void BossTypingText(int text)
	{    
		// 대사가 증가 할때마다 대사가 바뀜
		if(text == 2)
		{
				Diatext.Dtext = "무슨 말?";
		}
		if(text == 3)
		{
				Diatext.Dtext = "사실 너에게 아무런 감정이 없어.\n이건 순전히 검도부 주장이 시켜서 \n 저지른 일이라고.";
		}
		if(text == 4)
		{
				Diatext.Dtext = "검도부 주장? 그게 누구야\n난 한 번도 본적이 없는데.";
		}
		if(text == 5)
		{
				Diatext.Dtext = "몰라. 다짜고짜 나에게 찾아와서 널 한번\n시험해 보라고 했다고.";
		}
		if(text == 6)
		{
				Diatext.Dtext = "......";
		}
		if(text == 7)
		{
				Diatext.Dtext = "검도부 주장에게 따지라고~\n난 이제 상관 없는 거야.";
		}
		if(text == 8)
		{
				Diatext.Dtext = "텃세인가. 일단 만나봐야겠군.";
		}
		// Tap 9 ends the dialog. Tap 1 sets no line, so the opening line from Createdialog stays
		// up for two taps. Taps past 9 change nothing because this object is destroyed on the
		// ninth.
		if(text == 9)
		{
				// 다음 레벨로 넘어가는 기능
			NextLevelController();	
		}
	}

	// 대사문을 생성
	void Createdialog()
	{
		// 스틱및 버튼조정기 꺼놓음 
		attackbutton.enabled = false;
		stick.guiTexture.enabled = false;
		attackbutton.guiTexture.enabled = false;
		stick.enabled = false;
		Sbutton.enabled = false;
		Sbutton.guiTexture.enabled = false;
	
		// 캐릭터가 죽는 액션 및 카메라 조정
		anicn.isDown = true;
		camrel.isControl = true;
		
		// 장애물 조이스틱제거
		stick.position.x = 0;
		stick.position.y = 0;

		// 플레이어 위치로 옮기고 콜라이더를 켬
		transform.position = PlayerPos.position;
		// The collider stays off from Start until here, so no taps are counted before the dialog
		// exists.
		GetComponent<BoxCollider>().enabled = true;
			
		// 타입대사문 생성
		if(dialogPre == null)
		{
			//위에 꺼 안 겹치게 하기 위하여 사이드 콜라이더 한번더 확인
			if(GameObject.FindGameObjectWithTag("RoomType") != null)
			{
				// Checked again just before spawning so the room front collider cannot overlap the
				// new dialog.
				GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomFront_Col").collider.enabled = false;
			}

			// 대사문 생성
			dialogPre = Instantiate(SlurDialog, transform.position, Quaternion.identity)as GameObject;
				
			// The dialog's own collider is turned off so that only this object's BoxCollider
			// receives the taps.
			dialogPre.collider.enabled = false;
				
			// 대사글자
			Diatext.Dtext = "어이쿠~ 잠깐만!! 다 말할게 말한다고 ";
		}
	}
		
	// 다음 레벨 컨트롤
	void NextLevelController()
	{
		//대사문이 다 끝났는지 체크
		iswindow = true;

		// 조이스틱 위치와 공격 탭 수 초기화
		stick.position.x = 0;
		stick.position.y = 0;
		// The tap count is cleared so taps made during the dialog do not carry over into attacks.
		attackbutton.tapCount = 0;
		
		// 대사문이 끝나면 스틱및 버튼조정기 원래대로돌림 
		attackbutton.enabled = true;
		stick.guiTexture.enabled = true;
		attackbutton.guiTexture.enabled = true;
		Sbutton.enabled = true;
		Sbutton.guiTexture.enabled = true;
		stick.enabled = true;
		
		// 밑에 움직이는 조작은 다시 시작하기 위하여 무무툭
		anicn.isDown = false;
		camrel.isControl = false;
		
		// 대사문은 더이상 필요 없음으로 제거
		Destroy(this.gameObject);
		
		// 레벨을 올리는 스크립트 작동
		Clevel.FrontNextLevel();
	}
}
