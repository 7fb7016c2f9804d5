/*
 * Keeps the camera pivot on the player each frame, except that its z never goes below -15.
 */
using UnityEngine;

public class GroundCameraLock : MonoBehaviour {


	public Transform Player;
	public Transform Pivot;
	public  Vector3 Dum;
	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		Pivot = GameObject.FindGameObjectWithTag("CameraPivot").transform;
		Dum =Pivot.position;
	}
	
	// Update is called once per frame
	void Update () {
	// The player's local z is compared, and the pivot's world z is set to the limit.
	if(Player.localPosition.z <= -15f)
		{
			Dum.x = Player.position.x;
			Dum.y = Player.position.y;
			Dum.z = -15f;
			Pivot.position = Dum;

		}

		else
		{
			Dum.x = Player.position.x;
			Dum.y = Player.position.y;
			Dum.z = Player.position.z;
			Pivot.position = Dum;
		}
	}
}
