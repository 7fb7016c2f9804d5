/*
 * Loads the FrontBG texture in Start and puts it on the FrontType child of the first active object
 * tagged FrontType, if there is one.
 */
using UnityEngine;

public class FrontBg : MonoBehaviour {
	Texture Frontbg;
	// Use this for initialization
	void Start () {
		Frontbg = Resources.Load ("Retexture/FrontBG") as Texture;

		if(GameObject.FindGameObjectWithTag("FrontType")!=null)
		{
			GameObject.FindGameObjectWithTag("FrontType").transform.FindChild("FrontType").renderer.material.mainTexture = Frontbg;
		}
	
	}

	public void FrontBhRelease()
	{
		Frontbg = null;
	}
}
