/*
 * Resumes play from the level index stored under "SaveCurlevel" when clicked.
 */
using UnityEngine;

public class ContinueButton : MonoBehaviour {
	private int changelevel;
	void Awake () {
		// PlayerPrefs.GetInt returns 0 if the key was never saved.
		changelevel = PlayerPrefs.GetInt("SaveCurlevel");
	
	}
	void Start () {

	
	}

	void OnMouseUp () {
		Application.LoadLevel(changelevel);
	}

}
