/*
 * Plays a boss's closing dialog when changeLevel's DeadEnemy reaches DeadCount, and also
 * repositions the scene's Dialog-tagged object through its DialogPos component. Start places that
 * object and sets isground. From then on Update runs the ceremony animation and Createdialog,
 * which freezes controls, spawns one dialog with the first line and moves the dialog's Offset
 * child. Taps on this object advance Textcount and clear isground. The third tap restores
 * controls, destroys this object and calls FrontNextLevel.
 */
using UnityEngine;

public class Boss28FinishText : MonoBehaviour {

	private AnimationController anicon;

	private int Textcount;
	private Transform PlayerPos;

	private changeLevel Clevel;
	private GameObject SlurDialog;
	private GameObject dialogPre;
	Joystick stick;
	Attackbutton attackbutton;
	SpecialButton Sbutton;
	private DialogManager Diatext;

	
	private AnimationController anicn;
	private CameraRelativeControl camrel;

	public bool iswindow = false;

	private Transform diaPos;
	private Transform dialogTrs;
	/// <summary>
	/// This is the DialogPos of the first Dialog-tagged object, captured in Start and reused by
	/// OnMouseDown.
	/// </summary>
	private DialogPos DPos;

	// Use this for initialization
	void Start () {

		anicon = GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();
		stick = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Joystick>();
		attackbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Attackbutton>();
		Sbutton = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<SpecialButton>();

		PlayerPos = GameObject.FindGameObjectWithTag("Player").transform;
		
		Clevel = GameObject.FindGameObjectWithTag("GameManager").GetComponent<changeLevel>();
		
		SlurDialog = Resources.Load("Prefabs/Dialog") as GameObject;
		
		Diatext = GameObject.FindGameObjectWithTag("GameManager").GetComponent<DialogManager>();
		
		anicn = GameObject.FindGameObjectWithTag("Player").GetComponent<AnimationController>();
		camrel = GameObject.FindGameObjectWithTag("Player").GetComponent<CameraRelativeControl>();
		
		// Kept off until the dialog opens, so taps during the fight do nothing.
		GetComponent<BoxCollider>().enabled = false;
		// Start expects an object tagged Dialog to exist already, since both this lookup and the
		// next one use it.
		DPos = GameObject.FindGameObjectWithTag("Dialog").GetComponent<DialogPos>();
		dialogTrs = GameObject.FindGameObjectWithTag("Dialog").transform;
		DPos.isground = true;
		if (DPos)
		{
			// These are the start-time placement and tilt of the Dialog object. Createdialog later
			// moves its Offset child separately.
			dialogTrs.localPosition = new Vector3(0.0f, 1f, -1.78f);
			dialogTrs.localRotation = Quaternion.Euler(25.0f, 0.0f, 0.0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Rechecked every frame, so this block and Createdialog keep running until the object is
		// destroyed.
		if (Clevel.DeadEnemy >= Clevel.DeadCount)
		{
			anicon.animation.Play("PlayerCeremony", PlayMode.StopAll);
			if (!iswindow)
			{
				Createdialog();
			}
			if (GameObject.FindGameObjectWithTag("FrontType") != null)
			{
				GameObject.FindGameObjectWithTag("FrontType").transform.FindChild("FrontFront_Col").collider.enabled = false;
			}
			if (GameObject.FindGameObjectWithTag("RoomType") != null)
			{
				GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomFront_Col").collider.enabled = false;
			}
			if (GameObject.FindGameObjectWithTag("GroundType") != null)
			{
				GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("SchoolPlaygroundFront_Col").collider.enabled = false;
			}
		}
		// This follows Createdialog's move to the player, so each frame ends with this object on
		// the dialog and its collider over it.
		if (GameObject.FindGameObjectWithTag("Dialog") != null)
		{
			transform.position = GameObject.FindGameObjectWithTag("Dialog").transform.position;
		}
	}
	
	void OnMouseDown()
	{
		Textcount += 1;
		BossTypingText(Textcount);
		// Every tap clears the isground flag that Start set, so it stays true only until the first
		// tap.
		DPos.isground = false;
	}
	
	void BossTypingText(int text)
	{
		// The first tap matches neither branch, the second sets the next line and the third ends
		// the scene.
		if (text == 2)
		{
			Diatext.Dtext = "......";
		}
		if (text == 3)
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
		camrel.isControl = true;
		stick.position.x = 0.0f;
		stick.position.y = 0.0f;
		
		transform.position = PlayerPos.position;
		GetComponent<BoxCollider>().enabled = true;
		// The null check limits the scene to a single spawned dialog and keeps the opening line
		// from overwriting tap 2's text.
		if (dialogPre == null)
		{
			dialogPre = Instantiate(SlurDialog, transform.position, Quaternion.identity) as GameObject;
			dialogPre.collider.enabled = false;
			Diatext.Dtext = "역시 남자는 강해야 해...\n예쁜 내 동생을 잘 부탁하네.";
		}
		// This lookup repeats on every Createdialog call, so the Offset child is re-placed each
		// frame until the dialog ends. The Dialog object must have a child named Offset.
		diaPos = GameObject.FindGameObjectWithTag("Dialog").transform.FindChild("Offset").transform;
		diaPos.transform.localPosition = new Vector3(0.0f, 3.78f, -4.6f);
		diaPos.transform.localRotation = Quaternion.Euler(25.0f, 0.0f, 0.0f);
	}
	
	void NextLevelController()
	{
		iswindow = true;
		stick.position.x = 0.0f;
		stick.position.y = 0.0f;
		attackbutton.tapCount = 0;
		attackbutton.enabled = true;
		stick.guiTexture.enabled = true;
		attackbutton.guiTexture.enabled = true;
		Sbutton.enabled = true;
		Sbutton.guiTexture.enabled = true;
		stick.enabled = true;
		anicn.isDown = false;
		camrel.isControl = false;
		// Destruction is deferred to the end of the frame, so FrontNextLevel still runs.
		Destroy(this.gameObject);
		Clevel.FrontNextLevel();
	}
}
