/*
 * Builds a level scene at Awake from prefabs in Resources. It adds whichever background types the
 * inspector flags select, plus the camera pivot, player, controller and light, and optionally a
 * front door. The player and door are placed from the inspector coordinates and rotated about the
 * world Y axis by PlayerRot and DoorRot degrees.
 */
using UnityEngine;

public class Create : MonoBehaviour {

	GameObject SlurFront;
	GameObject SlurRoom;
	GameObject SlurPassage;
	GameObject SlurGround;
	GameObject SlurDoor;
	GameObject SlurPivot;
	GameObject SlurPlayer;
	GameObject Slurcontrol;
	GameObject lights;
	GameObject Slurlight;
	GameObject control;
	GameObject Front;
	GameObject Room;
	GameObject Passage;
	GameObject Ground;
	GameObject Door;
	GameObject Pivot;
	GameObject Player;
	
	public float PlayerRot;
	public float PlayerX;
	public float PlayerY;
	public float PlayerZ;
	
	public bool FrontType;
	public bool RoomTYpe;
	public bool PassageType;
	public bool PlayGroundType;
	
	public bool FrontDoor;
	
	MyVector DoorPos;
	MyVector PlayerPos;

	public float DoorRot;
	public float DoorX;
	public float DoorY;
	public float DoorZ;
	
	void Awake () {
		
		// DoorPos must be filled before CreateObject, which reads it to place the door.
		DoorPos = new MyVector();
		
		DoorPos.x = DoorX;
		DoorPos.y = DoorY;
		DoorPos.z = DoorZ;
		
		
		
		SlurFront = Resources.Load("Prefabs/BG/FrontType") as GameObject;
		SlurGround = Resources.Load("Prefabs/BG/GroundType") as GameObject;
		SlurPassage = Resources.Load("Prefabs/BG/PassageType") as GameObject;
		SlurRoom = Resources.Load("Prefabs/BG/RoomType") as GameObject;
		SlurDoor = Resources.Load("Prefabs/FrontDoor") as GameObject;
		SlurPivot = Resources.Load("Prefabs/Pivot") as GameObject;
		SlurPlayer = Resources.Load("Prefabs/Character/Player") as GameObject;
		Slurcontrol = Resources.Load("Prefabs/Controller") as GameObject;
		Slurlight = Resources.Load ("Prefabs/Light")as GameObject;
		
		
		CreateObject();
		
		// PlayerPos is filled only after CreateObject. The player is instantiated straight from
		// PlayerX, PlayerY and PlayerZ.
		PlayerPos = new MyVector();
		
		PlayerPos.x = PlayerX;
		PlayerPos.y = PlayerY;
		PlayerPos.z = PlayerZ;

	}
	
	void CreateObject()
	{
		// Each background flag is checked on its own, so setting more than one flag creates
		// several backgrounds at the same spot. AngleAxis of 0 degrees is the identity rotation.
		if(Front == null&&FrontType)
		{
			Front = Instantiate(SlurFront,transform.position,Quaternion.AngleAxis(0f,new Vector3(0f,1f,0f))) as GameObject;
		}
		if(Room== null&&RoomTYpe)
		{
			Room = Instantiate(SlurRoom,transform.position,Quaternion.AngleAxis(0f,new Vector3(0f,1f,0f))) as GameObject;
		}
		if(Passage == null&&PassageType)
		{
			Passage = Instantiate(SlurPassage,transform.position,Quaternion.AngleAxis(0f,new Vector3(0f,1f,0f))) as GameObject;
		}
		if(Ground == null&&PlayGroundType)
		{
			Ground = Instantiate(SlurGround,transform.position,Quaternion.AngleAxis(0f,new Vector3(0f,1f,0f))) as GameObject;
		}
		// These fields are still null during Awake, so the pivot, player, controller and light are
		// always created, with no flag needed.
		if(Pivot == null)
		{
			Pivot = Instantiate(SlurPivot,transform.position,Quaternion.identity) as GameObject;
		}
		if(Player == null)
		{
			Player = Instantiate(SlurPlayer,new Vector3(PlayerX,PlayerY,PlayerZ),Quaternion.AngleAxis(PlayerRot,new Vector3(0f,1f,0f))) as GameObject;
		}
		if(Door == null&&FrontDoor)
		{
			Door = Instantiate(SlurDoor,new Vector3(DoorPos.x,DoorPos.y,DoorPos.z),Quaternion.AngleAxis(DoorRot,new Vector3(0f,1f,0f))) as GameObject;
		}
		if(control == null)
		{
			control= Instantiate(Slurcontrol,transform.position,Quaternion.identity) as GameObject;
		}
		if(lights == null)
		{
			lights = Instantiate(Slurlight,transform.position,Quaternion.identity) as GameObject;
		}
	}
}
