/*
 * Gives the FrontType child the same FrontBG texture as the day version, plus an _Emission color
 * of about (0.02, 0.06, 0.16, 0.49) once Color32 is converted to the 0–1 range.
 */
using UnityEngine;

public class FrontnightBg : MonoBehaviour {
	Texture Frontbg;
	// Use this for initialization
	void Start () {
		Frontbg = Resources.Load ("Retexture/FrontBG") as Texture;
		
		if(GameObject.FindGameObjectWithTag("FrontType")!=null)
		{
			GameObject.FindGameObjectWithTag("FrontType").transform.FindChild("FrontType").renderer.material.mainTexture = Frontbg;
			GameObject.FindGameObjectWithTag("FrontType").transform.FindChild("FrontType").renderer.material.SetColor("_Emission",new Color32(6,15,41,125));
		}
		
	}

	public void FrontnightBhRelease()
	{
		Frontbg = null;
	}
}
