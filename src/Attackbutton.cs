using UnityEngine;

/// <summary>
/// A touch button that counts taps landing on its GUITexture within a 0.3 s window.
/// AnimationController reads tapCount and clears it.
/// </summary>
public class Attackbutton : MonoBehaviour {
	private static Joystick[] joysticks;			// A static collection of all joysticks
	private static bool enumeratedJoysticks = false;
	private static float tapTimeDelta = 0.3f;
	//연속으로 버튼을 누르는지 확인
	public int tapCount;										// Number of taps
	public Vector2 deadZone = Vector2.zero;		// Control when position is output
	public Vector2 position;							// [-1, 1] in x,y
	public bool normalize = false;				// Normalize output after the dead-zone?
	//내대이터
	protected Boundary guiBoundary = new Boundary();		// Joystick graphic bounding rectangle
	protected int lastFingerId = -1;						// Finger last used
	protected GUITexture gui;
	protected Rect defaultRect;									// Default position / extents of the joystick graphic
	
	private float tapTimeWindow;						// Time window for accepting a double or triple tap

	private DialogManager Stayy;
	// Use this for initialization
	protected void Start () {
		transform.guiTexture.enabled = true;
		Stayy = GameObject.FindGameObjectWithTag("GameManager").GetComponent<DialogManager>();
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		defaultRect = gui.pixelInset;
		gui.pixelInset = defaultRect;
		
		Reset();
	}
	
	// Disable joystick
	public void Disable() {
		gameObject.SetActive(false);
		enumeratedJoysticks = false;
	}
	
	// Reset the control's position
	public void Reset() {
		if(gui != null){
			gui.pixelInset = defaultRect;
		}
		lastFingerId = -1;
		position = Vector2.zero;
	}
	
	// Deassociate a particular finger from Joysticks
	public void LatchedFinger(int fingerId) {
		if (lastFingerId == fingerId) {
			// Another joystick has latched this finger, so this 
			// joystick cannot be used anymore
			Reset();
		}
	}
	
	public void Update() {
		if (!enumeratedJoysticks) {
			// Collect all joysticks in the game, so we can relay finger latching messages
			joysticks = (Joystick[])FindObjectsOfType(typeof(Joystick));
			enumeratedJoysticks = true;
		}
		
		int count = Input.touchCount;
		
		// Adjust the tap time window while it still available
		if(tapTimeWindow > 0)
			tapTimeWindow -= Time.deltaTime;
		else
			tapCount = 0;
		
		// With no touches the finger latch is released, so the next press counts as a new tap.
		if(count == 0)
			Reset();
		else
		{
			for(int i = 0; i < count; i++)
			{
				Touch touch = Input.GetTouch(i);
				
				if(gui.HitTest(touch.position))
				{
					// A held finger counts once, and only a different finger id adds a tap.
					if(lastFingerId == -1 || lastFingerId != touch.fingerId)
					{
						lastFingerId = touch.fingerId;
						
						// Accumulate taps if it is within the time window
						if(tapTimeWindow > 0)
							tapCount++;
						else
						{
							tapCount = 1;
							tapTimeWindow = tapTimeDelta;
						}
					
						// Tell other joysticks we've latched this finger
						foreach (Joystick j in joysticks) {
							if (j != this)
								j.LatchedFinger(touch.fingerId);
						}					
					}
				}
				if (lastFingerId == touch.fingerId) {
					// Override the tap count with what the iPhone SDK reports if it is greater.
					// This is a workaround, since the iPhone SDK does not currently track taps
					// for multiple touches.
					if (touch.tapCount > tapCount)
						tapCount = touch.tapCount;
					
					Rect insetValue = gui.pixelInset;
					

					
					// Detect the finger being lifted
					if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
						Reset();
				}
			}
		}
	}
}
