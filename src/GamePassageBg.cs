/*
 * Dresses the tagged passage for the game area once in Start. It loads five textures and gives the
 * wall, middle layer and door a transparent vertex-lit shader. It tiles the wall, middle,
 * GamePassageBg and PassageFlawer children, then places and scales the door. Finally it shows the
 * door only when isdoor is set and hides PassageStair and PassageBg. Unlike the boss passage, it
 * leaves render queues unchanged.
 */
using UnityEngine;

public class GamePassageBg : MonoBehaviour {
	Texture PassageWall;
	Texture PassageFlower;
	Texture PassageBg;
	Texture PassageMiddle;
	Texture PassageDoor;
	
	/// <summary>
	/// Becomes the door's x scale, so a negative value mirrors the door and the default of 0 gives
	/// it no width.
	/// </summary>
	public float DoorMirror = 0;
	/// <summary>
	/// World x of the door. Start sets z to 0 here, where the boss passage uses -0.3.
	/// </summary>
	public float DoorPos;
	
	Shader shadercolor;

	/// <summary>
	/// Controls only whether the door is visible. The door is textured and placed even when this is
	/// false, so turning it on later shows it already set up.
	/// </summary>
	public bool isdoor;
	// Use this for initialization
	void Start () {
		shadercolor = Shader.Find ("Transparent/VertexLit");
		PassageWall = Resources.Load ("Retexture/GamePassagebgF") as Texture;
		PassageFlower = Resources.Load ("Retexture/KendoPassageTile") as Texture;
		PassageBg = Resources.Load ("Retexture/KendoPassagewall") as Texture;
		PassageMiddle = Resources.Load ("Retexture/GamePassagebgM") as Texture;
		PassageDoor = Resources.Load ("Retexture/GameDoor") as Texture;
		if (GameObject.FindGameObjectWithTag ("PassageType") != null) {
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.mainTexture = PassageWall;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageWall").renderer.material.mainTextureScale = new Vector2 (12, 4);
		}
		if (GameObject.FindGameObjectWithTag ("PassageType") != null) {
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.mainTexture = PassageMiddle;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageMiddle").renderer.material.mainTextureScale = new Vector2 (12, 3);
		}
		if (GameObject.FindGameObjectWithTag ("PassageType") != null) {
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("GamePassageBg").renderer.material.mainTexture = PassageBg;
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("GamePassageBg").renderer.material.mainTextureScale = new Vector2 (5, 1);
		}
		if (GameObject.FindGameObjectWithTag ("PassageType") != null) {
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageFlawer").renderer.material.mainTexture = PassageFlower;
			// Repeats the tile texture 30 times across and once down, more than twice the 14 used
			// in the boss passage.
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageFlawer").renderer.material.mainTextureScale = new Vector2 (30, 1);
		}
		if (GameObject.FindGameObjectWithTag ("PassageType") != null) {
			GameObject.FindGameObjectWithTag ("PassageType").transform.FindChild ("PassageStair").gameObject.SetActive(false);
		}

		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").renderer.material.shader = shadercolor;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").renderer.material.mainTexture = PassageDoor;
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").transform.position = new Vector3(DoorPos,2.49f,0f);
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").transform.localScale = new Vector3(DoorMirror,1,1f);
		}

		
		if(GameObject.FindGameObjectWithTag("PassageType")!=null)
		{
			// SetActive takes the flag directly, so the door ends up active when isdoor is true
			// even if the scene had it disabled.
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageDoor").gameObject.SetActive(isdoor);
			GameObject.FindGameObjectWithTag("PassageType").transform.FindChild("PassageBg").gameObject.SetActive(false);
		}

	}

	public void GamePassageBgRelease()
	{
		PassageWall = null;
		PassageFlower = null;
		PassageBg = null;
		PassageMiddle = null;
		PassageDoor = null;
	}

}
