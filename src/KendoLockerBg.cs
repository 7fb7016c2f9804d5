/*
 * Applies the kendo locker room wall and tile to the children of the RoomType-tagged object in
 * Start. It tiles the tile texture 5 by 5 and hides PassageFlawer, PassageWall, Test and
 * PassageWindow. A missing tag skips every step, while a missing child stops Start at that step.
 */
using UnityEngine;

public class KendoLockerBg : MonoBehaviour {
	
	Texture roombg;
	Texture roomflower;

	
	// Use this for initialization
	void Awake () {
	}
	void Start () {
		
		roombg = Resources.Load ("Retexture/KendoLockerroom") as Texture;
		roomflower = Resources.Load ("Retexture/KendoLockerTile") as Texture;
		
		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomType").renderer.material.mainTexture = roombg;
		}
		
		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			// Each room script here writes its tile texture to ClassroomFlower, so the child must
			// keep this exact name.
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("ClassroomFlower").renderer.material.mainTexture = roomflower;
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("ClassroomFlower").renderer.material.mainTextureScale = new Vector2(5,5);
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
	/// Releases only this component's references. If it is called before Start runs, Start loads
	/// the textures again.
	/// </summary>
	public void KendoLockerBgRelease()
	{
		roombg = null;
		roomflower = null;
	}
}
