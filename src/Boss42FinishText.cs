/*
 * Ends a later boss stage with a click-through dialogue. It waits until changeLevel counts enough
 * dead enemies, then freezes the player's input, plays the ceremony animation and opens the shared
 * dialog prefab. It writes each line into DialogManager.Dtext, which the Dialog component
 * displays. This object's BoxCollider rides on the dialog and counts clicks. On the seventh click,
 * NextLevelController re-enables input and moves to the next level.
 */
using UnityEngine;

public class Boss42FinishText : MonoBehaviour {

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
		// Disabled here and enabled in Createdialog, so OnMouseDown can't fire before the dialogue
		// starts.
		GetComponent<BoxCollider>().enabled = false;
	}
	
	void Update () {


		if(Clevel.DeadEnemy>=Clevel.DeadCount)
		{
			anicon.animation.Play("PlayerCeremony",PlayMode.StopAll);
			
			// iswindow only becomes true in NextLevelController, so this call repeats every frame
			// after the enemies are cleared. Within it, only the dialogPre null check keeps the
			// prefab from being instantiated again.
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
		
		// This runs after Createdialog in the same frame, so while a Dialog-tagged object exists,
		// this object's position is taken from the dialog instead of the player.
		if(GameObject.FindGameObjectWithTag("Dialog") != null)
		{

			transform.position =  GameObject.FindGameObjectWithTag("Dialog").transform.position;
		}
	}
	
	void OnMouseDown()
	{
		// Clicks are counted from 1. BossTypingText skips 1, and case 2 writes the same line
		// Createdialog opened with, so that line stays up through the first two clicks. The
		// seventh click ends the scene.
		Textcount++;
		BossTypingText(Textcount);
		
	}
	
	void BossTypingText(int text)
	{
		if(text==2)
		{
			Diatext.Dtext = "교실로 가볼까.";
		}
		if(text==3)
		{
			Diatext.Dtext = "전학생 이것이 끝이라고 생각한다면 너의 오산이야.";
		}
		if(text==4)
		{
			Diatext.Dtext = "다음엔 반드시...";
		}
		if(text==5)
		{
			Diatext.Dtext = "......";
		}
		if(text==6)
		{
			Diatext.Dtext = "이젠 조용히 지낼수 있겠군...... 있을까?";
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
			// The prefab's own collider is disabled, leaving the clicks to this object's
			// BoxCollider.
			dialogPre.collider.enabled = false;

			Diatext.Dtext = "교실로 가볼까.";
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
		// Destroy is deferred to the end of the frame, so the FrontNextLevel call after it still
		// executes.
		Destroy(gameObject);
		Clevel.FrontNextLevel();
	}
}
