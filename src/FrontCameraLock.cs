/*
 * Moves the camera pivot to the player each frame while clamping it: x stays within -3.5 to 3.5
 * and z stays at -1.4 or above.
 */
using UnityEngine;

public class FrontCameraLock : MonoBehaviour {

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
		// The limits are checked on the player's localPosition, but the values written come from
		// world position. For example, with the player at local (-5, y, -2), Dum becomes (-3.5, y,
		// -1.4).
		if(Player.localPosition.x <= -3.5f)
		{
			Dum.x = -3.5f;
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
		else if(Player.localPosition.x>=3.5f)
		{
			Dum.x = 3.5f;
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
