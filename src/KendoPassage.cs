/*
 * Retextures the children of the object tagged PassageType into a passage layout when the
 * component starts. It loads five textures from Resources and gives each named child a texture and
 * tiling, and on some children a shader, position or scale. It then hides the children this layout
 * does not use. Every block looks the tagged object up again, and all blocks are skipped when no
 * object has the tag, so such a scene is left unchanged.
 */
using UnityEngine;

public class KendoPassage : MonoBehaviour {
	
	private Texture PassageWall;
	private Texture PassageFlower;
	private Texture PassgeStair;
	private Texture PassageBg;
	private Texture PassageMiddle;
	private Shader shadercolor;
	/// <summary>
	/// When false, the stair child is hidden at the end of Start, after it has already been
	/// textured and placed.
	/// </summary>
	public bool isstair;
	
	// Use this for initialization
	void Start () {
		
		shadercolor = Shader.Find("Transparent/VertexLit");
		
		// Resources.Load gives null for a missing path, and the as cast gives null for an asset
		// that is not a texture; either way the child's material receives a null main texture.
		PassageWall = Resources.Load("Retexture/KendoPassagebgF") as Texture;
		PassageBg = Resources.Load ("Retexture/KendoPassagewall") as Texture;
		PassageMiddle = Resources.Load ("Retexture/BossPassageM") as Texture;
		PassageFlower = Resources.Load ("Retexture/KendoPassageTile") as Texture;
		PassgeStair = Resources.Load ("Retexture/FrontBG") as Texture;

		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			// Reading renderer.material gives this renderer its own material instance, so these
			// changes leave other objects that share the original material alone. If a named child
			// is absent, FindChild yields null and the chained call throws, ending Start there.
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.shader = shadercolor;
			// Lowering the queue by one draws the wall before objects left at the original queue;
			// for example, 3000 becomes 2999.
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.renderQueue--;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.mainTexture = PassageWall;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").transform.localPosition = new Vector3(-1.6f, -0.05f, -0.02f);
			// Tiles the texture 22 times across and 4 times up the mesh's UV range, given a
			// repeating wrap mode.
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.mainTextureScale = new Vector2(22,4);
			
		}
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageFlawer").renderer.material.mainTexture = PassageFlower;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageFlawer").renderer.material.mainTextureScale = new Vector2(30,1);
		}
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageStair").renderer.material.mainTexture = PassgeStair;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageStair").transform.position = new Vector3(34,0,0);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageStair").transform.localScale = new Vector3(1f,1f,1f);
		}
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageBg").renderer.material.mainTexture = PassageBg;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageBg").renderer.material.mainTextureScale = new Vector2(3,1);
		}
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.shader = shadercolor;
			// Two below the original queue, one lower than the wall: from a start of 3000 the
			// middle draws at 2998, the wall at 2999, then the rest.
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.renderQueue-=2;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").transform.position = new Vector3(-1.35f,0.6f,2f);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.mainTexture = PassageMiddle;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.mainTextureScale = new Vector2(14,4);
		}
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
			// Without braces this if governs only the next line, and the four SetActive(false)
			// calls after it run whatever isstair holds.
			if(!isstair)
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageStair").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("GamePassageBg").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageDoor").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("SchoolPassage02").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("BaseballPassage").gameObject.SetActive(false);
		}
	}
	
	public void KendoPassageRelease()
	{
		// Clears only these fields; the materials set in Start still reference the textures.
		PassageWall = null;
		PassageBg = null;
		PassageMiddle = null;
		PassageFlower = null;
		PassgeStair = null;
	}
}
