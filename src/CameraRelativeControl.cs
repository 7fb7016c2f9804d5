using UnityEngine;

/// <summary>
/// Moves the player's CharacterController by the joystick, relative to where the camera faces, and
/// turns the player toward the motion. isControl set means the stick moves nothing.
/// </summary>
public class CameraRelativeControl : MonoBehaviour {
	public bool isControl;
	public float speed = 3.5f;
	private Joystick joystick;
	private Transform cameraTransform;
	private CharacterController character;

	// Use this for initialization
	void Start () {
		joystick = GameObject.FindGameObjectWithTag("GameController").GetComponentInChildren<Joystick>();
		cameraTransform = GameObject.FindGameObjectWithTag("CameraPivot").transform.FindChild("Offset").FindChild("Camera");
		character = (CharacterController)GetComponent(typeof(CharacterController));
	}

	// Update is called once per frame
	void Update () {
		float gravity = 20;
		Vector3 move = Vector3.zero;
		if (!isControl) {
			// The camera's facing, flat on the ground, and its right hand.
			Vector3 forward = cameraTransform.TransformDirection(Vector3.forward);
			forward.y = 0;
			forward = forward.normalized;
			Vector3 right = new Vector3(forward.z, 0, -forward.x);
			move = (right * joystick.position.x + forward * joystick.position.y) * speed;
			if (move.x != 0 || move.z != 0)
				transform.rotation = Quaternion.LookRotation(move);
		}
		move.y -= gravity * Time.deltaTime;
		character.Move(move * Time.deltaTime);
	}
}
