/*
 * Follows the player with the camera pivot, clamping x to the range -30 to 28 and z to at least
 * -1.4.
 */
using UnityEngine;

public class PassageCameraLock : MonoBehaviour {
	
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
		// The checks use localPosition, and the clamped world values go into Dum. For example,
		// with the player at local (30, y, -3), the pivot goes to (28, y, -1.4).
		if(Player.localPosition.x <= -30f)
		{
			Dum.x = -30f;
			Dum.y = Player.position.y;
			Dum.z = Player.position.z;
			Pivot.position = Dum;
			
			if(Player.localPosition.z<=-1.4f)
			{
				Dum.y = Player.position.y;
				Dum.z = -1.4f;
				Pivot.position = Dum;
			}
		}

		else if(Player.localPosition.x >= 28f)
		{
			Dum.x = 28f;
			Dum.y = Player.position.y;
			Dum.z = Player.position.z;
			Pivot.position = Dum;
			
			if(Player.localPosition.z<=-1.4f)
			{
				Dum.y = Player.position.y;
				Dum.z = -1.4f;
				Pivot.position = Dum;
			}
		}
		else if(Player.localPosition.z <= -1.4f)
		{
			Dum.x = Player.position.x;
			Dum.y = Player.position.y;
			Dum.z = -1.4f;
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
