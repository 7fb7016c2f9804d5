using UnityEngine;
using System.Collections;

/// <summary>
/// The player's hit points, damage and level, kept on the camera pivot. At 0 HP the player dies
/// once: the die clip plays, the controls stop, the level is saved and the title loads.
/// </summary>
public class PlayerState : MonoBehaviour {
	public float CurHp = 100;
	public float MaxHP = 100;
	public int PlayerDamage = 10;
	/// <summary>The loaded scene's number; AnimationController picks the finishers by it.</summary>
	public int TexLevel;
	private bool isDead;

	void Awake () {
		TexLevel = Application.loadedLevel;
	}

	// Update is called once per frame
	void Update () {
		if (CurHp <= 0 && !isDead) {
			isDead = true;
			StartCoroutine("EndGame");
		}
	}

	private IEnumerator EndGame () {
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		player.animation.Play("EnemyDie", PlayMode.StopAll);
		player.SendMessage("OnEndGame");
		SaveData();
		yield return new WaitForSeconds(player.animation["EnemyDie"].length);
		Application.LoadLevel(0);
	}

	/// <summary>Keeps the level for the title's Continue.</summary>
	public void SaveData () {
		PlayerPrefs.SetInt("SaveCurlevel", Application.loadedLevel);
		PlayerPrefs.Save();
	}
}
