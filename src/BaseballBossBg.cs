/*
 * Reskins the object tagged GroundType for the baseball boss stage. Start loads two textures from
 * Resources and assigns them to named child renderers: the wall texture to the back, right and
 * left walls, and the tile texture to the floor. The release method clears only this component's
 * own references.
 */
using UnityEngine;

public class BaseballBossBg : MonoBehaviour {
	
	private Texture Wallback;
	private Texture roomflower;

	// Use this for initialization
	void Start () {
	roomflower = Resources.Load("Retexture/BaseBallBossTile") as Texture;
	Wallback = Resources.Load("Retexture/baseBallBossWall") as Texture;
	
	// Each block repeats the tag lookup; with no GroundType object every block is skipped, but
	// each named child must exist under it.
	if(GameObject.FindGameObjectWithTag("GroundType") != null)
	{
		GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("groundBack").renderer.material.mainTexture = Wallback;
		// A 6 by 4 scale repeats the wall texture six times across and four times up each wall.
		GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("groundBack").renderer.material.mainTextureScale = new Vector2( 6f, 4f);
	}
	if(GameObject.FindGameObjectWithTag("GroundType") != null)
	{
		GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("groundRight").renderer.material.mainTexture = Wallback;
		GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("groundRight").renderer.material.mainTextureScale = new Vector2( 6f, 4f);
	}
		
		if(GameObject.FindGameObjectWithTag("GroundType") != null)
	{
		GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("groundLeft").renderer.material.mainTexture = Wallback;
		GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("groundLeft").renderer.material.mainTextureScale = new Vector2( 6f, 4f);
	}
	
	if(GameObject.FindGameObjectWithTag("GroundType") != null)
	{
		GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("SchoolPlayground").renderer.material.mainTexture = roomflower;
		// A scale of 1 by 1 shows the floor texture once, untiled.
		GameObject.FindGameObjectWithTag("GroundType").transform.FindChild("SchoolPlayground").renderer.material.mainTextureScale = new Vector2( 1f, 1f);
	}
	}
	//메모리 해제를 위해서  null로 만들때 만든다. 
	//캐릭터 선택시 생성되고 선택후에도 캐릭터가 선택이  될수 있으니 계속 생성되지 않도록 신만들때 체크..
	public void BaseballBossBgRelease()
	{
	// Materials that already received these textures keep them; only this component's references
	// are dropped.
	roomflower = null;
	Wallback = null;
	}
}
