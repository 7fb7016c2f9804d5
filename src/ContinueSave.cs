using UnityEngine;

public class ContinueSave : MonoBehaviour {

	public int CurLevel;
	PlayerState Pstate;
	// Use this for initialization
	void Start () {
		Pstate  = GameObject.FindGameObjectWithTag("CameraPivot").GetComponentInChildren<PlayerState>();
	}
	
	// Update is called once per frame
	void Update () {
		// The Android back key arrives as Escape. Saving first matters because Quit ends the app.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Pstate.SaveData();
			Application.Quit();
		}
	}

	void OnApplicationQuit () {
		Pstate.SaveData();
	}
	/// <summary>
	/// Saves on pause, since a paused mobile app can be killed without OnApplicationQuit.
	/// </summary>
	void OnApplicationPause()
	{
		Pstate.SaveData();
	}
}
