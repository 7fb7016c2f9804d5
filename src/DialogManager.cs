/*
 * Runs a scripted conversation for one level. Awake spawns the dialog prefab. Start locks the
 * player's controls and front colliders and sets the opening line. Each later call to dialogchase
 * picks a line from CurLevelText and the line index and stores it in Dtext. Nextdialog counts how
 * far the conversation has gone. When the index passes a level's last line, DelObj undoes the
 * locks, destroys the dialog instance and stops the manager following the camera pivot. Awake runs
 * before Start, so the instance DelObj destroys exists for the whole conversation.
 */
using UnityEngine;

public class DialogManager : MonoBehaviour
{
	/// <summary>
	/// Key that chooses the dialogue set. It matches the case values in FirstTypingText and
	/// dialogchase, and DialogPos passes it back as the level argument. A value with no case leaves
	/// Dtext as it was.
	/// </summary>
	public int CurLevelText;

	/// <summary>
	/// Index of the line reached. DialogPos increments it before each dialogchase call, so the
	/// first click passes 1. Start treats 0 as a fresh conversation and sets the opening line.
	/// </summary>
	public int Nextdialog; // 대사 수

	/// <summary>
	/// Text of the line currently shown. Within this class, only FirstTypingText and dialogchase
	/// write it.
	/// </summary>
	public string Dtext; // 대사 텍스트

	// Normal 변수들
	private GameObject dialogPre;
	/// <summary>
	/// Dialog prefab loaded from Resources and used as the template for dialogPre.
	/// </summary>
	private GameObject SlurDialog;
	/// <summary>
	/// Input and player components found in Start. Start disables or locks each of them, and DelObj
	/// undoes each change.
	/// </summary>
	private Joystick stick;	
	private Attackbutton attackbutton;
	private SpecialButton specialbutton;
	private Transform PlayerPos;
	private AnimationController anicn;
	private CameraRelativeControl camrel;


	/// <summary>
	/// While true, Update keeps the manager at the camera pivot. DelObj clears it.
	/// </summary>
	private bool isFllow; // 카메라 따라감

	// Use this for initialization
	void Awake()
	{
		// The prefab is loaded in Awake, so the instance below exists before any Start call runs,
		// including this object's own.
		SlurDialog = Resources.Load("Prefabs/Dialog") as GameObject;

		// 대화창 프리팹 생성
		if (dialogPre == null)
		{		 
			// dialogPre has not been assigned yet at this point. The instance is spawned at the
			// manager's position with no rotation.
			dialogPre = (GameObject)Instantiate(SlurDialog, transform.position, Quaternion.identity);
		}
	}

	void Start()
	{

		// 상호작용하는 스크립트는 가져옴
		stick = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Joystick>();
		attackbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Attackbutton>();
		specialbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<SpecialButton>();
		PlayerPos = GameObject.FindGameObjectWithTag("CameraPivot").transform;

		SlurDialog = Resources.Load("Prefabs/Dialog") as GameObject;		

		anicn = GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();
		camrel = GameObject.FindGameObjectWithTag("Player").GetComponent<CameraRelativeControl>();
		isFllow = true;

		// 벽 뒤에 문제 때문에 만들어 놓음
		if (GameObject.FindGameObjectWithTag("FrontType") != null)
			GameObject.FindGameObjectWithTag("FrontType").transform.FindChild("FrontFront_Col").collider.enabled = false;
		if (GameObject.FindGameObjectWithTag("RoomType") != null)
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomFront_Col").collider.enabled = false;

		// Only a conversation that starts at index 0 gets its opening line. If Nextdialog is
		// already nonzero, Dtext keeps whatever value it held.
		if (Nextdialog == 0)
		{
			FirstTypingText(CurLevelText);
		}

		// 대화중에는 못움직이게
		stick.position.x = 0;
		stick.position.y = 0;
		attackbutton.enabled = false;
		attackbutton.guiTexture.enabled = false;
		stick.enabled = false;
		stick.guiTexture.enabled = false;
		specialbutton.enabled = false;
		specialbutton.guiTexture.enabled = false;
		anicn.isDown = true;
		camrel.isControl = true;
	}

	// Update is called once per frame
	void Update()
	{
		// Follows the camera pivot every frame until DelObj clears isFllow.
		if (isFllow)
		{
			transform.position = PlayerPos.position;
		}

	}

	/// <summary>
	/// Ends the conversation by undoing each lock Start applied: the player flags go back to false,
	/// the controls and textures are re-enabled, and the front colliders are restored. dialogchase
	/// calls it at the index one past each level's last line.
	/// </summary>
	public void DelObj()	
	{
		anicn.isDown = false;
		camrel.isControl = false;
		stick.guiTexture.enabled = true;
		stick.enabled = true;
		attackbutton.enabled = true;
		attackbutton.guiTexture.enabled = true;
		specialbutton.enabled = true;
		specialbutton.guiTexture.enabled = true;
		if (GameObject.FindGameObjectWithTag("FrontType") != null)
			GameObject.FindGameObjectWithTag("FrontType").transform.FindChild("FrontFront_Col").collider.enabled = true;
		if (GameObject.FindGameObjectWithTag("RoomType") != null)
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomFront_Col").collider.enabled = true;
		// The dialog instance is destroyed and following stops, so the manager stays where the
		// pivot last was.
		Destroy(dialogPre.gameObject);

		isFllow = false;
	}

	// 처음 대사 가지고 오는 함수
	private void FirstTypingText(int text)
	{
		switch (text)
		{
			case 2:
				Dtext = "조금 늦었군.";												
				break;
			case 4:							
				attackbutton.tapCount = 0;
				Dtext = "어이 전학생, 짱이 옥상에서 좀 보잔다.";					
				break;
			case 8:
				attackbutton.tapCount = 0;
				Dtext = "네가 전학생이군.\n전 학교에서 좀 놀았다는 소문이 있던데.";		
				break;
			case 12:				
				attackbutton.tapCount = 0;
				Dtext = "이게 누구 신가! 유명한 전학생 아니신가.";					
				break;
			case 14:				
				attackbutton.tapCount = 0;
				Dtext = "1학년 부원을 손봐 줬다지.\n하지만 정식 부원인 우린 호락호락하지 않아.\n덤벼라!!!";
				break;
			case 16:				
				attackbutton.tapCount = 0;
				Dtext = "전학생!!!";
				break;
			case 17:				
				attackbutton.tapCount = 0;
				Dtext = "전학생 굉장한데~~";										
				break;
			// Cases 20 and 25, like case 2, set the line without touching tapCount.
			case 20:
				Dtext = "어이 거기!!!";												
				break;
			case 21:				
				attackbutton.tapCount = 0;
				Dtext = "저기요.";													
				break;
			case 25:
				Dtext = "헉! 돼ㅈ...";												
				break;		
			case 28:				
				attackbutton.tapCount = 0;
				Dtext = "네가 예쁜 내 동생을 귀여워해 줬다고.";					
				break;
			case 29:				
				attackbutton.tapCount = 0;
				Dtext = "전학생, 이야기 들었냐?";									
				break;
			case 30:				
				attackbutton.tapCount = 0;
				Dtext = "왜 안 오지... 늦네.";										
				break;
			case 33:				
				attackbutton.tapCount = 0;
				Dtext =
					"오~ 신이시여~ 시험으로부터 우리를\n해방하소서~\n" +
					"오~ 신이시여~ 우릴 핍박하는 이들에게\n저주를 내리소서~";									
				break;
			case 34:				
				attackbutton.tapCount = 0;
				Dtext = "큰일났어요!\n학생회에서 전학생을 징계하겠대요.";		
				break;
			case 40:				
				attackbutton.tapCount = 0;
				Dtext = "호호호~\n유명한 전학생을 보는군요.";						
				break;
			case 42:				
				attackbutton.tapCount = 0;
				Dtext = "전학생!!!";												
				break;
		}

	}

	public void dialogchase(int level, int text)
	{
		// Each case value is one below the level number in its comment, as with case 2 for level
		// 3.
		switch (level)
		{
			// This is the shortest set: one line, then DelObj at index 2.
			case 2: // 레벨 3					
				if (text == 1)
				{
					Dtext = "들어가 볼까...";
				}
				if (text == 2)				
					DelObj();
				break;
			case 4: // 레벨 5					
				if (text == 1)
				{
					Dtext = "어이 전학생, 짱이 옥상에서 좀 보잔다.";
					
				}
				if (text == 2)
				{
					Dtext = "무슨 일로?";					
				}
				if (text == 3)
				{
					Dtext = "잔말 말고 이곳에 왔으면 이곳 법을 따라야지.";				
				}
				if (text == 4)
				{
					Dtext = "......";
				}
				if (text == 5)
				{
					Dtext = "아마 좀 험란 할꺼야.";
				}
				if (text == 6)
				{
					DelObj();
				}
				break;
			// As in every set, the index one past the last line ends the conversation instead of
			// setting text.
			case 8: // 레벨 9					
				if (text == 1)
				{
					Dtext = "네가 전학생이군.\n전 학교에서 좀 놀았다는 소문이 있던데.";
				}
				if (text == 2)
				{
					Dtext = "소문? 입학과 동시에 전학을 왔다고, 그럴 시간이...";
				}
				if (text == 3)
				{
					Dtext = "어디 놀던 실력 한번 볼까.";
				}
				if (text == 4)
				{
					DelObj();
				}
					break;
			case 12: // 레벨 13					
				if (text == 1)
				{
					Dtext = "검도부 주장을 만나고 싶은데.";
				}
				if (text == 2)
				{
					Dtext = "헐~ 주장이 개나 소나 보는 그런 분인 줄 아나.";
				}
				if (text == 3)
				{
					Dtext = "개나 소? 지금 시비 거는 거지.";
				}
				if (text == 4)
				{
					Dtext = "알아들었으면 덤벼!!!";
				}
				if (text == 5)
				{
					DelObj();
				}
					break;
			case 14: // 레벨 15					
				if (text == 1)
				{
					Dtext = "난 단지 검도부 주장만 보면 되는데...";
				}
				if (text == 2)
				{
					Dtext = "우릴 넘어선다면 만나게 해 주지.";
				}
				if (text == 3)
				{
					Dtext = "할 수 없군.";
				}
				if (text == 4)					
					DelObj();
				break;
			// Nine lines, with DelObj at index 10.
			case 16: // 레벨 17					
				if (text == 1)
				{
					Dtext = "전학생!!!";
				}
				if (text == 2)
				{
					Dtext = "기대 이상이야.\n빠른 스텝, 넘치는 파워, 뛰어난 동체 시력,\n거기에 두둑한 배짱까지 발군이야~";
				}
				if (text == 3)
				{
					Dtext = "뒤에서 일을 꾸민 사람이 부장입니까?";
				}
				if (text == 4)
				{
					Dtext = "잠깐 시험한 거뿐이니 너무 기분나빠 하지 말라고.";
				}
				if (text == 5)
				{
					Dtext = "넌 검도를 위해 태어난 거나 마찬가지라고.\n어때, 우리와 검도를 해보지 않겠나? ";
				}
				if (text == 6)
				{
					Dtext = "전 그냥 평범한 학창 생활을 하고 싶습니다.";
				}
				if (text == 7)
				{
					Dtext = "평범? 그런 건 개나 주고\n나와 함께 검의 길을 가보자고.";
				}
				if (text == 8)
				{
					Dtext = "또 개! 싫습니다.";
				}
				if (text == 9)
				{
					Dtext = "흠... 그럼 어쩔 수 없군. 남자는 오직 실력!\n덤벼라!!!";
				}
				if (text == 10)					
					DelObj();
				break;
			case 17: // 레벨 18					
				if (text == 1)
				{
					Dtext = "전학생 굉장한데~~";
				}
				if (text == 2)
				{
					Dtext = "누구?";
				}
				if (text == 3)
				{
					Dtext = "나? 같은반 오 덕후.\n요즘 주변에 네 이야기뿐이야.\n단신으로 검도부를 박살을 냈다며.\n정말 대단해!";
				}
				if (text == 4)
				{
					Dtext = "막대기 들고 설치는 무식한 녀석들하고\n어울릴 필요 없지. 잘한 일이야.";
				}
				if (text == 5)
				{
					Dtext = "그건 그렇고 어때, 방과 후에 시간 있어?\n게임이나 한판 하자고.\n근처 오락실에서 기다릴게. 꼭 오라고.";
				}
				if (text == 6)
				{
					Dtext = "아참! 1학년 패거리들이 벼르고 있다고\n하닌가 조심해. 그럼 방과 후에 보자고~~";
				}
				if (text == 7)
				{
					Dtext = "난 저녁에 약속이...";
				}
				if (text == 8)					
					DelObj();
				break;
			case 20: // 레벨 21					
				if (text == 1)
				{
					Dtext = "어이 거기!!!";
				}
				if (text == 2)
				{
					Dtext = "???";
				}
				if (text == 3)
				{
					Dtext = "1학년들이 신세 좀 졌다고 하더군.\n그냥 가면 섭섭하지.";
				}
				if (text == 4)
				{
					Dtext = "바빠서...";
				}
				if (text == 5)
				{
					Dtext = "이거 왜 이러시나 섭섭하게.\n대접을 받았으면 그만큼 베풀어야\n인지상정 아니겠어.";
				}
				if (text == 6)
				{
					Dtext = "이거 자꾸 꼬이는데...";
				}
				if (text == 7)					
					DelObj();
				break;
			// Ten lines, with DelObj at index 11.
			case 21: // 레벨 22					
				if (text == 1)
				{
					Dtext = "저기요.";
				}
				if (text == 2)
				{
					Dtext = "여학생이다!!! 그런데 누구?";
				}
				if (text == 3)
				{
					Dtext = "당신이 전학생인가요?";
				}
				if (text == 4)
				{
					Dtext = "맞긴 한데... 무슨 일이신지.";
				}
				if (text == 5)
				{
					Dtext = "저희 반에 문제가 좀 있어요. 도와주세요!";
				}
				if (text == 6)
				{
					Dtext = "안타까운 일이지만 여자들 문제는\n여자끼리 푸는 게...";
				}
				if (text == 7)
				{
					Dtext = "우리끼리 해결하기에는 도를 넘어섰어요.\n선생님은 방관만 하세요.\n제발 도와주세요.";
				}
				if (text == 8)
				{
					Dtext = "이거 곤란한데.";
				}
				if (text == 9)
				{
					Dtext = "제발...";
				}
				if (text == 10)
				{
					Dtext = "일단 가보죠.";
				}
				if (text == 11)					
					DelObj();
				break;
			case 25: // 레벨 26					
				if (text == 1)
				{
					Dtext = "헉! 돼ㅈ...";
				}
				if (text == 2)
				{
					Dtext = "넌 뭐냐!";
				}
				if (text == 3)
				{
					Dtext = "간섭하고 싶진 않지만, 너로 인해 급우들의\n불만이 상당하다고 들었는데.";
				}
				if (text == 4)
				{
					Dtext = "닥쳐!!!!!!!!!!\n이씨XXXXXXXXX아!!! 니가 뭔데 \n지XXXXXXX야!!!\n이 개XXXXXXXXXXX!!!!!";
				}
				if (text == 5)
				{
					Dtext = "입에 걸레를 물었군.";
				}
				if (text == 6)
				{					
					Dtext = "오호라~ 꼴에 남자라고 힘 좀 써 보시겠다.\n그냥 찌그러져!!!";
				}
				if (text == 7)
				{					
					Dtext = "웬만하면 사이좋게...";
				}
				if (text == 8)
				{					
					Dtext = "닥쳐!!!!!!!!!!!!!!!!!!!!!!!!!!!!!";
				}
				if (text == 9)					
					DelObj();
				break;
			case 28: // 레벨 29					
				if (text == 1)
				{
					Dtext = "네가 예쁜 내 동생을 귀여워해 줬다고.";
				}
				if (text == 2)
				{
					Dtext = "사정을 들어보시면 아실...";
				}
				if (text == 3)
				{
					Dtext = "닥쳐! 귀여워해 줬으면 책임을 져야지.";
				}
				if (text == 4)
				{
					Dtext = "무슨 책임?";
				}
				if (text == 5)
				{
					Dtext = "호오라 책임을 회피하시겠다~~";
				}
				if (text == 6)
				{
					Dtext = "그러니까 어떤 책임???";
				}
				if (text == 7)
				{
					Dtext = "남자로서 부끄럽지도 않나?\n아무래도 형님으로서 훈계가 필요하겠군.\n준비는 되었겠지.";
				}
				if (text == 8)
				{
					Dtext = "정말 왜들 이러시나......";
				}
				if (text == 9)					
					DelObj();
				break;
			case 29: // 레벨 30					
				if (text == 1)
				{
					Dtext = "전학생, 이야기 들었냐?";
				}
				if (text == 2)
				{
					Dtext = "어떤 이야기?";
				}
				if (text == 3)
				{
					Dtext = "밤에 폐쇄된 구건물에서 귀신이 나온대.";
				}
				if (text == 4)
				{
					Dtext = "말도 안 되는 소리.";
				}
				if (text == 5)
				{
					Dtext = "목격자도 여럿 있어.\n정말 귀신이 존재 하나 봐.";
				}
				if (text == 6)
				{
					Dtext = "그래서 말인데 우리 확인해보지 않을래?";
				}
				if (text == 7)
				{
					Dtext = "귀찮아.";
				}
				if (text == 8)
				{
					Dtext = "그게 아닌 거 같은데... 혹시 무서운 거 아냐?\n허~~ 천하의 전학생이 귀신을 무서워하다니.";
				}
				if (text == 9)
				{
					Dtext = "그냥 귀찮아!";
				}
				if (text == 10)
				{
					Dtext = "그러지 말고 확인해보자.\n밤 12시 교문 앞에서 보자 알았지. 꼭!";
				}
				if (text == 11)
				{
					Dtext = "귀찮은데...";
				}
				if (text == 12)					
					DelObj();
				break;
			case 30: // 레벨 31					
				if (text == 1)
				{
					Dtext = "왜 안 오지... 늦네.";
				}
				if (text == 2)
				{
					Dtext = "(통화)\n어이쿠, 이럴 어쩌지 급한 볼일이 생겼어.\n미안해! 내일 점심 쏠게. 정말 미안~~\n 삐~~~~~~~~~";
				}
				if (text == 3)
				{
					Dtext = "밤 12시에 급한 볼일? 거참.";
				}
				if (text == 4)
				{
					Dtext = "온 김에 확인이나 해볼까?";
				}
				if (text == 5)					
					DelObj();
				break;
			case 33: // 레벨 34					
				if (text == 1)
				{
					Dtext =
						"오~ 신이시여~ 시험으로부터 우리를\n해방하소서~\n" +
						"오~ 신이시여~ 우릴 핍박하는 이들에게\n저주를 내리소서~";
				}
				if (text == 2)
				{
					Dtext = "뭐 하는 거지?";
				}
				if (text == 3)
				{
					Dtext = "우리 오컬트 부의 신성한 의식을 방해하는\n넌 누구냐?";
				}
				if (text == 4)
				{
					Dtext = "이게 한밤 귀신의 정체?\n시시하군... 가야겠어.";
				}
				if (text == 5)
				{
					Dtext = "어딜 가려고! 의식을 방해하고도 무사히\n넘어갈 줄 알았나.";
				}
				if (text == 6)
				{
					Dtext = "......";
				}
				if (text == 7)
				{
					Dtext = "의식을 방해했으니 신을 달랠 제물이 필요한 법.\n가지고 있는 제물을 모두 놓고 가라~~";
				}
				if (text == 8)
				{
					Dtext = "허~ 갈취 방법도 여러 가지군. 싫다면.";
				}
				if (text == 9)
				{
					Dtext = "저주다!!!! 저주다!!!";
				}
				if (text == 10)					
					DelObj();
				break;
			// This is the longest set: sixteen lines, then DelObj at index 17.
			case 34: // 레벨 35					
				if (text == 1)
				{
					Dtext = "큰일났어요!\n학생회에서 전학생을 징계하겠대요.";
				}
				if (text == 2)
				{
					Dtext = "내가 뭘 잘못했다고.";
				}
				if (text == 3)
				{
					Dtext = "너 혹시 오컬트 부장이랑 부딪친 적 있는 거야?";
				}
				if (text == 4)
				{
					Dtext = "아~ 그 가짜 귀신~~";
				}
				if (text == 5)
				{
					Dtext = "젠장!!!";
				}
				if (text == 6)
				{
					Dtext = "관련이 있는 건가?";
				}
				if (text == 7)
				{
					Dtext = "오컬트 부장은 학생회 소속이에요.\n그리고 무척 아끼죠.";
				}
				if (text == 8)
				{
					Dtext = "거기다 학생회장은 보기보다 포악하고\n뒤끝작열이래.";
				}
				if (text == 9)
				{
					Dtext = "무슨 일이야 있겠어?";
				}
				if (text == 10)
				{
					Dtext = "걱정 좀 해라!!!!!!!\n걱정 좀 하세욧!!!!!!";
				}
				if (text == 11)
				{
					Dtext = "(교내 방송)\n알림니다. 지금 곧 전학생은 학생회\n별관으로 오시기 바랍니다.";
				}
				if (text == 12)
				{
					Dtext = "왔다!!!!!!\n어떻게!!!!!!";
				}
				if (text == 13)
				{
					Dtext = "별일이야 있겠어.";
				}
				if (text == 14)
				{
					Dtext = "가는 길을 조심해야 할 꺼야. 학생회가\n가만있진 않을 거니까.";
				}
				if (text == 15)
				{
					Dtext = "조심해요.";
				}
				if (text == 16)
				{
					Dtext = "가볼까나...";
				}
				if (text == 17)					
					DelObj();
				break;
			case 40: // 레벨 41					
				if (text == 1)
				{
					Dtext = "호호호~\n유명한 전학생을 보는군요.";
				}
				if (text == 2)
				{
					Dtext = "부회장에겐 볼 일이 없습니다.";
				}
				if (text == 3)
				{
					Dtext = "호호호~\n그럴 수는 없죠.\n손님이 왔는데 접대는 해야죠.";
				}
				if (text == 4)
				{
					Dtext = "......";
				}
				if (text == 5)
				{
					Dtext = "호호호~\n흔한 기회가 아닙니다. 영광으로 아세욧!!!";
				}
				if (text == 6)					
					DelObj();
				break;
			// This is the last set in the switch. Index 8 ends it.
			case 42: // 레벨 43					
				if (text == 1)
				{
					Dtext = "전학생!!!";
				}
				if (text == 2)
				{
					Dtext = "조용히 넘어가면 안 될까요?";
				}
				if (text == 3)
				{
					Dtext = "요즘 학교가 너무 시끄러웠어.";
				}
				if (text == 4)
				{
					Dtext = "원인 제공은 제가 아닙니다.";
				}
				if (text == 5)
				{
					Dtext = "하지만 사건의 중심엔 항상 네가 있더군.";
				}
				if (text == 6)
				{
					Dtext = "변명의 여지가 없군요.";
				}
				if (text == 7)
				{
					Dtext = "가벼운 징계가 필요한 시기야. 각오는 되었겠지.";
				}
				if (text == 8)					
					DelObj();

				break;
		}
	}
}
