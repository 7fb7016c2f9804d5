/*
 * Gives the children of the object tagged PassageType a street look when the component starts.
 * Five textures are loaded from Resources and assigned with tiling, and the shared transparent
 * shader goes on the wall, middle and door. The door is placed and scaled from the two public
 * fields, and the closing block hides unused children. Each block looks the tagged object up again
 * and is skipped when it is absent, and MasterStreeBgRelease only drops the texture references.
 */
using UnityEngine;

public class MasterStreetBg : MonoBehaviour {
	
	private Texture PassageWall;
	private Texture PassageFlower;
	private Texture PassageDoor;
	private Texture PassageMiddle;
	private Texture PassageBg;
	private Texture stair;
	private Shader shadercolor;
	/// <summary>
	/// Used as the door's x scale: 1 keeps it as drawn, -1 mirrors it left to right, and 0 flattens
	/// it to nothing. For example, -1 gives a scale of (-1, 1, 1.05).
	/// </summary>
	public float DoorMirror;
	/// <summary>
	/// World x coordinate of the door, whose y and z are fixed at 2.49 and -0.3. Start reads it
	/// once, so changing it later does not move the door.
	/// </summary>
	public float DoorPos;
	
	// Use this for initialization
	void Start () {

		shadercolor = Shader.Find("Transparent/VertexLit");
		
		PassageWall = Resources.Load("Retexture/BossStreetF") as Texture;
		PassageFlower = Resources.Load ("Retexture/BossStreetTile") as Texture;
		PassageDoor = Resources.Load ("Retexture/PassageDoor") as Texture;
		PassageMiddle = Resources.Load ("Retexture/BossStreetM") as Texture;
		// This one texture is reused for both SchoolPassage02 and BaseballPassage, each tiled five
		// times across.
		PassageBg = Resources.Load ("Retexture/KendoPassagewall") as Texture;
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			// Each renderer.material read gives that renderer its own material copy, so these
			// values affect only this child. A missing child name makes the chained call throw and
			// ends Start early.
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("SchoolPassage02").renderer.material.mainTexture = PassageBg;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("SchoolPassage02").renderer.material.mainTextureScale = new Vector2(5,1);
		}
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			// No render queue is adjusted here, so the wall, middle and door keep the shader's
			// queue, and this code does not set their draw order among themselves.
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.mainTexture = PassageWall;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.mainTextureScale = new Vector2(10,4);
		}
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageFlawer").renderer.material.mainTexture = PassageFlower;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageFlawer").renderer.material.mainTextureScale = new Vector2(24,1);
		}
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("BaseballPassage").renderer.material.mainTexture = PassageBg;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("BaseballPassage").renderer.material.mainTextureScale = new Vector2(5,1);
		}

		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			// Local position, relative to the tagged parent, unlike the door below, which is
			// placed in world space.
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").transform.localPosition = new Vector3(-1.35f,0.5f,1.5f);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.mainTexture = PassageMiddle;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.mainTextureScale = new Vector2(12,3);
		}
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageDoor").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageDoor").renderer.material.mainTexture = PassageDoor;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageDoor").transform.position = new Vector3(DoorPos,2.49f,-0.3f);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageDoor").transform.localScale = new Vector3(DoorMirror,1f,1.05f);
		}
		// These children are switched off last, after any texturing above, and the placed door is
		// shown. The texture and tiling settings stay on their materials.
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("SchoolPassage02").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageBg").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageStair").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("GamePassageBg").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageDoor").gameObject.SetActive(true);
		}
	}
	
	public void MasterStreeBgRelease()
	{
		// Drops only these references; the materials assigned in Start still hold their textures.
		PassageWall = null;
		PassageFlower = null;
		PassageDoor = null;
		PassageMiddle = null;
		PassageBg = null;
	}
}
