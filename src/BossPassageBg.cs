/*
 * Retextures the passage object tagged PassageType for a boss level once in Start. It loads six
 * textures from Resources and gives them, with tiling, to named children. It gives four of those
 * children a transparent vertex-lit shader and lowers the render queue of three. It places and
 * scales the door, then hides children according to the one, two and tree flags. Each step looks
 * the tagged object up again and does nothing when none is active, but every named child must
 * exist under it.
 */
using UnityEngine;

public class BossPassageBg : MonoBehaviour {
	Texture PassageWall;
	Texture PassageFlower;
	Texture PassageDoor;
	Texture PassageMiddle;
	Texture PassageBg;
	Texture TreeBg;
	
	Shader shadercolor;
	/// <summary>
	/// Copied into the door's x scale in Start. A negative value mirrors the door horizontally, and
	/// at the default of 0 the door has zero width.
	/// </summary>
	public float DoorMirror = 0;
	/// <summary>
	/// World-space x of the door; Start fixes y at 2.49 and z at -0.3.
	/// </summary>
	public float DoorPos;
	
	/// <summary>
	/// When false, Start hides BaseballPassage; two governs SchoolPassage02 and tree governs
	/// GamePassageBg in the same way.
	/// </summary>
	public bool one;
	public bool two;
	public bool tree;

	// Use this for initialization
	void Start () {
		// Looked up by name and shared by the wall, middle, GamePassageBg and door materials, so
		// the shader must be included in the build.
		shadercolor = Shader.Find("Transparent/VertexLit");
		PassageWall = Resources.Load ("Retexture/BossPassageWall") as Texture;
		PassageFlower = Resources.Load ("Retexture/BossPassageTile") as Texture;
		PassageDoor = Resources.Load("Retexture/MasterDoor") as Texture;
		PassageMiddle = Resources.Load ("Retexture/Glass") as Texture;
		PassageBg = Resources.Load ("Retexture/KendoPassagewall") as Texture;
		TreeBg = Resources.Load ("Retexture/BossPassageM") as Texture;
		
		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			// Reading renderer.material gives this renderer its own material instance, so the
			// texture and tiling touch only this child. A scale of (5,1) repeats the texture five
			// times across and once down.
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").renderer.material.mainTexture = PassageBg;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").renderer.material.mainTextureScale = new Vector2(5,1);
		}

		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.shader = shadercolor;
			// This runs after the shader is set, so the decrement starts from that shader's queue.
			// With a queue of 3000 the wall draws at 2999, the middle layer at 2998 and
			// GamePassageBg at 2997, so those layers draw before the wall.
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.renderQueue--;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.mainTexture = PassageWall;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.mainTextureScale = new Vector2(10,4);
		}
		
		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageFlawer").renderer.material.mainTexture = PassageFlower;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageFlawer").renderer.material.mainTextureScale = new Vector2(14,1);
		}

		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("BaseballPassage").renderer.material.mainTexture = PassageBg;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("BaseballPassage").renderer.material.mainTextureScale = new Vector2(5,1);
		}

		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").transform.localPosition = new Vector3(-1.35f,-0.5f,1.5f);
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.renderQueue-=2;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.mainTexture = PassageMiddle;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.mainTextureScale = new Vector2(12,3);
		}
	
		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("GamePassageBg").transform.localPosition = new Vector3(-1.35f,0.4f,3f);
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("GamePassageBg").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("GamePassageBg").renderer.material.renderQueue-=3;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("GamePassageBg").renderer.material.mainTexture = TreeBg;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("GamePassageBg").renderer.material.mainTextureScale = new Vector2(14,4);
		}
		
		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").renderer.material.mainTexture = PassageDoor;
			// Uses world position rather than local, so DoorPos does not depend on where the
			// tagged object sits.
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").transform.position = new Vector3(DoorPos,2.49f,-0.3f);
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").transform.localScale = new Vector3(DoorMirror,1,1.05f);
		}

		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			// Hiding happens after texturing, so a child shown again later keeps the material set
			// above.
			if (!two) {
				GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("SchoolPassage02").gameObject.SetActive (false);
			}

			if (!one) {
				GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("BaseballPassage").gameObject.SetActive (false);
			}
			
			if (!tree) {
				GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("GamePassageBg").gameObject.SetActive (false);
			}

			// PassageStair and PassageBg are hidden whatever the flags say.
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageStair").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageBg").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageStair").gameObject.SetActive(false);
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageBg").gameObject.SetActive(false);

		}

	
	
	}

	public void BossPassageBgRelease()
	{
		// Only drops this component's references. The materials assigned in Start still hold the
		// textures, so the scene looks the same.
		PassageWall = null;
		PassageFlower = null;
		PassageDoor = null;
		PassageMiddle = null;
		PassageBg = null;
		TreeBg = null;
	}
}
