/*
 * Retextures the children of the object tagged RoomType into a room when the component starts. The
 * RoomType, ClassroomFlower, PassageWall, PassageWindow and Test children each get a texture from
 * Resources, and the window and Test also get the shared transparent shader. The final block hides
 * the wall and PassageFlawer children, and also Test when istest is set. Each block is skipped
 * when no object has the tag.
 */
using UnityEngine;

public class MasterroomBg : MonoBehaviour {
	private Texture roombg;
	private Texture roomflower;
	private Texture window;
	private Shader shadercolor;
	private Texture passagewall;
	private Texture passageflower;
	private Texture test;
	/// <summary>
	/// True hides the Test child at the end of Start, after it has been textured; false leaves its
	/// active state alone.
	/// </summary>
	public bool istest;
	// Use this for initialization
	void Start () {
		shadercolor = Shader.Find("Transparent/VertexLit");
		roombg = Resources.Load("Retexture/MasterRoomBg") as Texture;
		roomflower = Resources.Load("Retexture/MasterRoomTile") as Texture;
		window = Resources.Load("Retexture/window") as Texture;
		test = Resources.Load("Retexture/test") as Texture;

		passagewall = Resources.Load ("Retexture/PassageWall") as Texture;
		passageflower = Resources.Load ("Retexture/MasterRoomTile") as Texture;
		

		if(GameObject.FindGameObjectWithTag ("RoomType") != null)
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("RoomType").renderer.material.mainTexture = roombg;
		if(GameObject.FindGameObjectWithTag ("RoomType")!= null)
		{
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("ClassroomFlower").renderer.material.mainTexture = roomflower;
			// Tiles the texture 4 times across and 5 times up, given a repeating wrap mode.
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("ClassroomFlower").renderer.material.mainTextureScale = new Vector2(4,5);
		}
		if(GameObject.FindGameObjectWithTag ("RoomType") != null)
		{
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("PassageWall").renderer.material.mainTexture = passagewall;
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("PassageWall").renderer.material.mainTextureScale = new Vector2(8,4);
		}
		if(GameObject.FindGameObjectWithTag ("RoomType")!= null)
		{
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("PassageWindow").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("PassageWindow").renderer.material.mainTexture = window;
		}
		if(GameObject.FindGameObjectWithTag ("RoomType")!= null)
		{
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("Test").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("Test").renderer.material.mainTexture = test;
		}
		if(GameObject.FindGameObjectWithTag ("RoomType") != null)
		{
			// The wall is hidden right after being textured above. A missing child name here or
			// above makes FindChild return null and the chained call throw.
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("PassageWall").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild ("PassageFlawer").gameObject.SetActive(false);
			if(istest)
			{
				GameObject.FindGameObjectWithTag ("RoomType").transform.FindChild("Test").gameObject.SetActive(false);
			}
		}
	}
	
	public void MasterroomBgRelease()
	{
		roombg = null;
		roomflower = null;
		window = null;
		test = null;
		passagewall = null;
		passageflower = null;
	}
}
