/*
 * Retextures the tagged room for the kendo boss once in Start. It loads the boss wall and tile
 * textures, assigns them, and hides PassageFlawer, PassageWall, Test and PassageWindow. Accessing
 * renderer.material copies the material for each renderer, so other objects that shared it stay
 * unchanged.
 */
using UnityEngine;

public class KendoBossBg : MonoBehaviour {
	
	Texture roombg;
	Texture roomflower;

	
	// Use this for initialization
	void Awake () {
	}
	void Start () {
		
		roombg = Resources.Load ("Retexture/KendoBossWall") as Texture;
		roomflower = Resources.Load ("Retexture/KendoBossTile") as Texture;
		
		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("RoomType").renderer.material.mainTexture = roombg;
		}
		
		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("ClassroomFlower").renderer.material.mainTexture = roomflower;
			// A (5,5) scale repeats the tile five times in each direction across ClassroomFlower.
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
	/// Drops the texture references held here. Nothing is unloaded, and the assigned materials
	/// still show the textures.
	/// </summary>
	public void KendoBossBgRelease()
	{
		roombg = null;
		roomflower = null;
	}
}
