using UnityEngine;

/// <summary>
/// Counts the level's kills against DeadCount, set per scene, and moves on to the next level.
/// </summary>
public class changeLevel : MonoBehaviour {
	public int DeadEnemy;
	public int DeadCount;

	public void FrontNextLevel () {
		Application.LoadLevel(Application.loadedLevel + 1);
	}
}
