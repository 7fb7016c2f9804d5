/*
 * Puts the camera pivot on the player each frame, holding z at -3.8 or above.
 */
using UnityEngine;

public class RoomCameraLock : MonoBehaviour {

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
	// The limit is tested against the player's local z and written as the pivot's world z.
	if(Player.localPosition.z <= -3.8f)
		{
			Dum.x = Player.position.x;
			Dum.y = Player.position.y;
			Dum.z = -3.8f;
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
