using UnityEngine;

public class ChangeCameraAngle : MonoBehaviour {

	private Transform CamPivot;
	private Transform DiaPos;
	// Use this for initialization
	void Start () {
		// Requires the CameraPivot/Offset/Camera hierarchy. If a child is missing, FindChild
		// returns null and this line throws.
		CamPivot = GameObject.FindGameObjectWithTag("CameraPivot").transform.FindChild("Offset").transform.FindChild("Camera").transform;
		// Sets a fixed view of 5 up and 5.5 back, tilted 40 degrees down.
		CamPivot.transform.localPosition = new Vector3(0f,5f,-5.5f);
		CamPivot.transform.localRotation = Quaternion.Euler(40f,0,0);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
