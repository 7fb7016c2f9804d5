using UnityEngine;

/// <summary>
/// The on-screen stick. A finger latched on its GUITexture drags the graphic, kept inside guiBoundary,
/// and position is the graphic's offset from its default place over half its size, each axis in [-1, 1].
/// Lifting the finger resets it to zero.
/// </summary>
public class Joystick : Attackbutton {

	// Use this for initialization
	new void Start () {
		base.Start();
		// The graphic may move half its size each way from its default place.
		guiBoundary.min.x = defaultRect.x - defaultRect.width * 0.5f;
		guiBoundary.max.x = defaultRect.x + defaultRect.width * 0.5f;
		guiBoundary.min.y = defaultRect.y - defaultRect.height * 0.5f;
		guiBoundary.max.y = defaultRect.y + defaultRect.height * 0.5f;
	}

	// Update is called once per frame
	new void Update () {
		base.Update();
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (lastFingerId == -1 || touch.fingerId != lastFingerId)
				continue;
			// pixelInset is placed at transform.position times the screen size.
			Rect insetValue = gui.pixelInset;
			insetValue.x = Mathf.Clamp(touch.position.x - transform.position.x * Screen.width - defaultRect.width * 0.5f, guiBoundary.min.x, guiBoundary.max.x);
			insetValue.y = Mathf.Clamp(touch.position.y - transform.position.y * Screen.height - defaultRect.height * 0.5f, guiBoundary.min.y, guiBoundary.max.y);
			gui.pixelInset = insetValue;
			position.x = (insetValue.x - defaultRect.x) / (defaultRect.width * 0.5f);
			position.y = (insetValue.y - defaultRect.y) / (defaultRect.height * 0.5f);
		}
	}
}
