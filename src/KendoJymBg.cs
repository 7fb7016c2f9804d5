/*
 * Sets up the kendo gym room in Start with the same steps as the other room scripts: the wall
 * texture goes on RoomType, the master room tile goes on ClassroomFlower, and the passage, Test
 * and window children are hidden.
 */
using UnityEngine;

public class KendoJymBg : MonoBehaviour {
	
	Texture roombg;
	Texture roomflower;

	
	// Use this for initialization
	void Awake () {
	}
	void Start () {
		
		roombg = Resources.Load ("Retexture/KendoJymWall") as Texture;
		roomflower = Resources.Load ("Retexture/MasterRoomTile") as Texture;
		
		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomType").renderer.material.mainTexture = roombg;
		}
		
		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("ClassroomFlower").renderer.material.mainTexture = roomflower;
			// Tiles 4 by 4, coarser than the 5 by 5 and 10 by 11 used for the other rooms, so each
			// tile appears larger.
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("ClassroomFlower").renderer.material.mainTextureScale = new Vector2(4,4);
		}

		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("PassageFlawer").gameObject.SetActive(false);
		}

		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		
		{
			// Children are deactivated after texturing, so a missing child here stops Start with
			// the wall and tile already applied.
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("PassageWall").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("Test").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("PassageWindow").gameObject.SetActive(false);
		}
		
		
		
	}

	public void KendoJymBgRelease()
	{
		roombg = null;
		roomflower = null;
	}
}
