/*
 * Plays the ending slideshow. Start loads six textures and starts a coroutine that shows them in
 * turn on the Photo-tagged object, then loads scene 0. Slides one to five each stay for 9 seconds,
 * so the sixth appears after 45 seconds and the scene changes 7 seconds later, 52 seconds after
 * Start.
 */
using UnityEngine;
using System.Collections;

public class Ending : MonoBehaviour
{
	private Texture S01;
	private Texture S02;
	private Texture S03;
	private Texture S04;
	private Texture S05;
	private Texture S06;
		
	// Use this for initialization
	void Start()
	{
		S01 = Resources.Load("Retexture/EdingImage/s01") as Texture;
		S02 = Resources.Load("Retexture/EdingImage/s02") as Texture;
		S03 = Resources.Load("Retexture/EdingImage/s03") as Texture;
		S04 = Resources.Load("Retexture/EdingImage/s04") as Texture;
		S05 = Resources.Load("Retexture/EdingImage/s05") as Texture;
		S06 = Resources.Load("Retexture/EdingImage/s06") as Texture;
		StartCoroutine("SeeImage");
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	IEnumerator SeeImage ()
	{
		if (GameObject.FindGameObjectWithTag ("Photo") != null) {
			// The first slide sits left of centre at scale (1, 1, -1). The sixth is later moved to
			// x 0 and widened to an x scale of 2.
			GameObject.FindGameObjectWithTag ("Photo").transform.localPosition = new Vector3 (-5, 0, -8);
			GameObject.FindGameObjectWithTag ("Photo").transform.localScale = new Vector3 (1, 1, -1);
			GameObject.FindGameObjectWithTag ("Photo").renderer.material.mainTexture = S01;
		}
		// Each Photo lookup is checked for null. A missing Photo skips only the texture change;
		// the waits still run.
		yield return new WaitForSeconds (9);
		if (GameObject.FindGameObjectWithTag ("Photo") != null) {
			GameObject.FindGameObjectWithTag ("Photo").renderer.material.mainTexture = S02;
		}
		yield return new WaitForSeconds (9);
		if (GameObject.FindGameObjectWithTag ("Photo") != null) {
			GameObject.FindGameObjectWithTag ("Photo").renderer.material.mainTexture = S03;
		}
		yield return new WaitForSeconds (9);
		if (GameObject.FindGameObjectWithTag ("Photo") != null) {
			GameObject.FindGameObjectWithTag ("Photo").renderer.material.mainTexture = S04;
		}
		yield return new WaitForSeconds (9);
		if (GameObject.FindGameObjectWithTag ("Photo") != null) {
			GameObject.FindGameObjectWithTag ("Photo").renderer.material.mainTexture = S05;
		}
		yield return new WaitForSeconds (9);
		// The AutoTyping object is removed just before the last slide is shown.
		Destroy (GameObject.Find ("AutoTyping").gameObject);
		if (GameObject.FindGameObjectWithTag ("Photo") != null) {
			GameObject.FindGameObjectWithTag ("Photo").renderer.material.mainTexture = S06;
			GameObject.FindGameObjectWithTag ("Photo").transform.localPosition = new Vector3 (0, 0, -8);
			GameObject.FindGameObjectWithTag ("Photo").transform.localScale = new Vector3 (2, 1, -1);
		}
		yield return new WaitForSeconds (7);
		// After the final 7-second wait, the scene at build index 0 is loaded.
		Application.LoadLevel (0);
	}
}
