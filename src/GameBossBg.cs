/*
 * Retextures the room tagged RoomType for the game boss level once in Start. The RoomType child
 * gets the game room wall texture, and ClassroomFlower gets the lobby tile repeated 10 by 11.
 * PassageFlawer, PassageWall, Test and PassageWindow are then hidden. Every block is skipped when
 * no object tagged RoomType is active, but each named child must exist.
 */
using UnityEngine;

public class GameBossBg : MonoBehaviour {
	
	Texture roombg;
	Texture roomflower;

	
	// Use this for initialization
	void Awake () {
	}
	void Start () {
		
		roombg = Resources.Load ("Retexture/GameRoomWall") as Texture;
		roomflower = Resources.Load ("Retexture/KendoLobbyTile") as Texture;
		
		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomType").renderer.material.mainTexture = roombg;
		}
		
		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("ClassroomFlower").renderer.material.mainTexture = roomflower;
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("ClassroomFlower").renderer.material.mainTextureScale = new Vector2(10,11);
		}

		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("PassageFlawer").gameObject.SetActive(false);
		}

		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("PassageWall").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("Test").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("PassageWindow").gameObject.SetActive(false);
		}
		
		
		
	}
	
	/// <summary>
	/// Clears only the fields; the room materials keep the textures they were given.
	/// </summary>
	public void GameBossBhRelease()
	{
		roombg = null;
		roomflower = null;
	}
}
