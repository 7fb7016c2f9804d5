/*
 * Plays the closing dialogue after a boss fight. Once changeLevel's DeadEnemy reaches DeadCount,
 * Update plays the player's ceremony animation, hides the on-screen controls, turns off the
 * scene's front colliders and spawns a dialog prefab that shows DialogManager.Dtext. This object's
 * BoxCollider follows the dialog, so each click advances Textcount through BossTypingText. The
 * seventh click calls NextLevelController, which gives control back, destroys this object and asks
 * changeLevel for the next level.
 */
using UnityEngine;

public class Boss40FinishText : MonoBehaviour {

	AnimationController anicon;

	int Textcount = 0;

	Transform PlayerPos;
	changeLevel Clevel;
	GameObject SlurDialog;
	GameObject dialogPre;
	Joystick stick;
	Attackbutton attackbutton;
	SpecialButton Sbutton;
	DialogManager Diatext;
	AnimationController anicn;
	CameraRelativeControl camrel;
	public bool iswindow= false;
	void Start () {
		anicon =GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();
		stick = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Joystick>();
		attackbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Attackbutton>();
		Sbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<SpecialButton>();
		PlayerPos = GameObject.FindGameObjectWithTag("Player").transform;
		Clevel = GameObject.FindGameObjectWithTag("GameManager").GetComponent<changeLevel>();
		SlurDialog = Resources.Load("Prefabs/Dialog") as GameObject;
		Diatext = GameObject.FindGameObjectWithTag("GameManager").GetComponent<DialogManager>();
		anicn = GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();
		camrel= GameObject.FindGameObjectWithTag("Player").GetComponent<CameraRelativeControl>();
		// The collider stays off until Createdialog turns it on, so clicks made before the dialog
		// appears don't advance the text.
		GetComponent<BoxCollider>().enabled = false;
	}

	void Update () {


		if(Clevel.DeadEnemy>=Clevel.DeadCount)
		{
			anicon.animation.Play("PlayerCeremony",PlayMode.StopAll);
			
			// Only NextLevelController sets iswindow, so Createdialog runs again every frame once
			// the kill count is reached; its dialogPre check keeps the prefab to a single copy.
			if(!iswindow)
			{
				Createdialog();
			}
			
			
			if(GameObject.FindGameObjectWithTag("FrontType")!=null)
			{
				GameObject.FindGameObjectWithTag("FrontType").transform.FindChild("FrontFront_Col").collider.enabled = false;
			}
			
			
			if(GameObject.FindGameObjectWithTag("RoomType")!=null)
			{
				GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomFront_Col").collider.enabled = false;
			}
			
			
			if(GameObject.FindGameObjectWithTag("GroundType")!=null)
			{
				GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("SchoolPlaygroundFront_Col").collider.enabled = false;
			}
			
			
		}
		
		// This runs after Createdialog has moved the object to the player, so whenever a
		// Dialog-tagged object exists, the collider ends each frame on the dialog.
		if(GameObject.FindGameObjectWithTag("Dialog") != null)
		{
			transform.position =  GameObject.FindGameObjectWithTag("Dialog").transform.position;
		}
			
	}

	void OnMouseDown()
	{
		// The first click leaves Textcount at 1, which BossTypingText ignores, so the opening line
		// from Createdialog stays shown until the second click.
		Textcount++;
		BossTypingText(Textcount);

	}

	void BossTypingText(int text)
	{
		if(text==2)
		{
			Diatext.Dtext = "호호호~\n방과 후에 데이트 어때요?";
		}
		if(text==3)
		{
			Diatext.Dtext = "호호호~\n그렇게 부끄러워 할 필요가...";
		}
		if(text==4)
		{
			Diatext.Dtext = "학생 회장은 어디에 있습니까?";
		}
		if(text==5)
		{
			Diatext.Dtext = "호호호~\n회장은 신경 끄고 자기 전화 번호는...";
		}
		if(text==6)
		{
			Diatext.Dtext = "......";
		}
		if(text==7)
		{
			NextLevelController();
		}
	}

	void Createdialog()
	{
		attackbutton.enabled = false;
		stick.guiTexture.enabled = false;
		attackbutton.guiTexture.enabled = false;
		Sbutton.enabled = false;
		Sbutton.guiTexture.enabled = false;
		stick.enabled = false;
		anicn.isDown = true;
		camrel.isControl =  true;
		stick.position.x = 0;
		stick.position.y =0;
		transform.position = PlayerPos.position;
		GetComponent<BoxCollider>().enabled = true;
		if(dialogPre == null)
		{
			dialogPre= Instantiate(SlurDialog,transform.position,Quaternion.identity) as GameObject;
			// The prefab's own collider is switched off, leaving this object's BoxCollider to
			// receive OnMouseDown.
			dialogPre.collider.enabled = false;

			Diatext.Dtext = "호호호~\n역시 강하군요. 완전 반했어요~";
		}
		
	}
	void NextLevelController()
	{
		iswindow = true;
		stick.position.x = 0;
		stick.position.y = 0;
		attackbutton.tapCount = 0;
		attackbutton.enabled = true;
		stick.guiTexture.enabled = true;
		attackbutton.guiTexture.enabled = true;
		Sbutton.enabled = true;
		Sbutton.guiTexture.enabled = true;
		stick.enabled = true;
		anicn.isDown = false;
		camrel.isControl = false;
		// Destroy takes effect at the end of the frame, so FrontNextLevel below still runs.
		Destroy(gameObject);
		Clevel.FrontNextLevel();
	}
}
