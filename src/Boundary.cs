using UnityEngine;

/// <summary>
/// A rectangle in screen pixels that a joystick graphic stays inside.
/// </summary>
public class Boundary {
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
