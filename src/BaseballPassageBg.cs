/*
 * Reskins the object tagged PassageType as a baseball corridor. Start loads six textures and a
 * transparent vertex-lit shader, then walks named children to set shader, texture, tiling,
 * position and render-queue offsets, and hides the stair and two background children. The door's x
 * position, x scale and visibility come from public fields, so these must be set before Start
 * runs. The release method clears only the cached texture references.
 */
using UnityEngine;

public class BaseballPassageBg : MonoBehaviour {
	private Texture PassageWall;
	private Texture PassageFlower;
	private Texture PassageBg;
	private Texture PassageMiddle;
	private Texture PassageDoor;
	private Texture Tree;
	/*문거울*/
	public float DoorMirror;
	/// <summary>
	/// The door's world x; its y is fixed at 2.49 and its z at 0.
	/// </summary>
	public float DoorPos;
	/*문거울*/
	private Shader shadercolor;
	
	/// <summary>
	/// Passed to SetActive on the door after it has been reskinned, so false hides it.
	/// </summary>
	public bool isdoor;

	// Use this for initialization
	void Start () {
	   	// This one shader is given to the wall, tree, middle and door materials.
	   	shadercolor = Shader.Find("Transparent/VertexLit");
		PassageWall = Resources.Load("Retexture/BaseballPassagebgF") as Texture;
		PassageFlower = Resources.Load("Retexture/BaseballTile") as Texture;
		PassageBg = Resources.Load("Retexture/KendoPassagewall") as Texture;
		PassageMiddle = Resources.Load("Retexture/BaseballPassagebgM") as Texture; 
		PassageDoor = Resources.Load("Retexture/BaseBallDoor") as Texture;
		Tree = Resources.Load("Retexture/BossPassageM") as Texture;
		
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.shader = shadercolor;
		   // Assigning the shader resets the queue to the shader's own value, and the offsets
		   // below then order the transparent layers. Starting from a shared queue Q, the tree
		   // layer gets Q-3, the middle layer Q-2 and the wall Q-1, so the wall draws last, over
		   // the other two.
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.renderQueue--;
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.mainTexture = PassageWall;
		   // The texture repeats 14 times across and 4 times up.
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageWall").renderer.material.mainTextureScale = new Vector2( 14f, 4f);
		}
		
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").renderer.material.shader = shadercolor;
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").renderer.material.renderQueue -= 3;
		   // Placed at local z 3.5, deeper than the middle layer at 2.0.
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").transform.localPosition = new Vector3(0, 0, 3.5f);
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").renderer.material.mainTexture = Tree;
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("SchoolPassage02").renderer.material.mainTextureScale = new Vector2( 11f, 4f);
		}
		
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
		   // Offset left and down from the parent, at local z 2.0.
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").transform.localPosition = new Vector3(-1.35f, -0.5f, 2.0f);
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.shader = shadercolor;
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.renderQueue -= 2;
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.mainTexture = PassageMiddle;
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageMiddle").renderer.material.mainTextureScale = new Vector2( 12f, 3f);
		}

		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("BaseballPassage").renderer.material.mainTexture = PassageBg;
		   // The background keeps its default shader and only tiles 5 by 1.
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("BaseballPassage").renderer.material.mainTextureScale = new Vector2( 5f, 1f);
		}
		
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
		   // FindChild matches the child name exactly as spelled here.
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageFlawer").renderer.material.mainTexture = PassageFlower;
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageFlawer").renderer.material.mainTextureScale = new Vector2( 30f, 2f);
		}
		
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
		   // The stair child is hidden rather than reskinned.
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageStair").gameObject.SetActive(false);

		}
		/*문거울 */
		//문,따로 나누어서 넣어주기       
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").renderer.material.shader = shadercolor;
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").renderer.material.mainTexture = PassageDoor;
		   // Set in world space, unlike the tree and middle layers' localPosition, so DoorPos does
		   // not depend on where the PassageType object sits.
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").transform.position = new Vector3(DoorPos, 2.49f, 0);
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").transform.localScale = new Vector3(DoorMirror, 1, 1);
		}
		/*문거울 */
		if(GameObject.FindGameObjectWithTag("PassageType") != null)
		{
		   // Applied after reskinning, so a door hidden here keeps its new texture if it is shown
		   // later.
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").gameObject.SetActive(isdoor);
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageBg").gameObject.SetActive(false);
		   GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("GamePassageBg").gameObject.SetActive(false);
		}
	}
	 //메모리 해제를 위해서  null로 만들때 만든다. 
	//캐릭터 선택시 생성되고 선택후에도 캐릭터가 선택이  될수 있으니 계속 생성되지 않도록 신만들때 체크..
	public void BaseballPassageBgRelease()
	{
		// Cleared fields do not undo textures already assigned to materials in Start.
		PassageWall = null;
		PassageFlower = null;
		PassageBg = null;
		PassageMiddle = null;
		PassageDoor = null;
		Tree = null;
	}
}
