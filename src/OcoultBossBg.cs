/*
 * Retextures the children of the object tagged RoomType when the component starts. The RoomType
 * and ClassroomFlower children receive textures plus the same emission colour, and the Test child
 * gets the shared transparent shader and a texture. The wall and PassageFlawer children are
 * hidden, and each block is skipped when no object has the tag.
 */
using UnityEngine;

public class OcoultBossBg : MonoBehaviour {


	private Texture roombg;
	private Texture roomflower;
	private Texture test;
	private Shader shadercolor;
	private Texture passagewall;

	void Awake()
	{
	}
	// Use this for initialization
	void Start () {
	
		roombg = Resources.Load("Retexture/OcoultRoom") as Texture;
		roomflower = Resources.Load ("Retexture/OcoultBossTile") as Texture;
		passagewall = Resources.Load ("Retexture/PassageWall") as Texture;
		test = Resources.Load("Retexture/test") as Texture;
		// Found before the Test block uses it; moving this below that block would hand Test the
		// field's default null.
		shadercolor = Shader.Find("Transparent/VertexLit");

		
		if(GameObject.FindGameObjectWithTag ("RoomType") != null)
		{
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("RoomType").renderer.material.mainTexture = roombg;
			// Color32 channels are bytes, so (6,15,41,125) reaches the material as about (0.024,
			// 0.059, 0.161, 0.49). It shows only if the shader has an _Emission property.
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("RoomType").renderer.material.SetColor("_Emission",new Color32(6,15,41,125));
		}
		if(GameObject.FindGameObjectWithTag ("RoomType")!= null)
		{
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("Test").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("Test").renderer.material.mainTexture = test;
		}
		if(GameObject.FindGameObjectWithTag ("RoomType") != null)
		{
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("ClassroomFlower").renderer.material.mainTexture = roomflower;
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("ClassroomFlower").renderer.material.mainTextureScale = new Vector2(4,5);
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("ClassroomFlower").renderer.material.SetColor("_Emission",new Color32(6,15,41,125));
		}
		if(GameObject.FindGameObjectWithTag ("RoomType") != null)
		{
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("PassageWall").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("PassageFlawer").gameObject.SetActive(false);
		}
	}

	public void OcoultBossBgRelease()
	{
		// Clears only these fields; the materials still reference the textures set in Start.
		roombg = null;
		roomflower = null;
		passagewall = null;
		test = null;
	}
}
