/*
 * Textures the kendo lobby room in Start. Unlike the other rooms, it keeps the Test child visible
 * and gives it a transparent vertex-lit material with its own texture. The passage tile, window
 * and wall children are hidden. Each step finds the RoomType-tagged object again and does nothing
 * when none is active.
 */
using UnityEngine;

public class KendoLobbyBg : MonoBehaviour {

	Texture roombg;
	Texture roomflower;
	
	Texture test;

	Shader shadercolor;

	// Use this for initialization
	void Start () {
		// Used only for the Test child, so that the alpha in its texture blends with whatever is
		// drawn behind it.
		shadercolor = Shader.Find ("Transparent/VertexLit");
		roombg = Resources.Load ("Retexture/KendoLobbyWall") as Texture;
		roomflower = Resources.Load ("Retexture/KendoLobbyTile") as Texture;
		test = Resources.Load ("Retexture/Kendotest") as Texture;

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
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("Test").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("Test").renderer.material.mainTexture = test;
		}

		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		 
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("PassageFlawer").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("PassageWindow").gameObject.SetActive(false);
		}

		if(GameObject.FindGameObjectWithTag("RoomType")!=null)
		
		{
			GameObject.FindGameObjectWithTag("RoomType").transform.FindChild("PassageWall").gameObject.SetActive(false);
		}

		
		
	}

	/// <summary>
	/// Nulls all three texture fields, including test; the materials keep their own references.
	/// </summary>
	public void kendoLobyBgRelease()
	{
		roombg = null;
		roomflower = null;
		test = null;
	}
}
