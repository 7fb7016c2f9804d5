using UnityEngine;

/// <summary>
/// The special attack gauge. Hits raise Scount up to 8; at 8 the special is allowed, and playing
/// PlayerSattack spends the gauge.
/// </summary>
public class Skilltime : MonoBehaviour {
	public int Scount;
	public bool isSkill;
	private Animation playerAni;

	// Use this for initialization
	void Start () {
		playerAni = GameObject.FindGameObjectWithTag("Player").animation;
	}

	// Update is called once per frame
	void Update () {
		isSkill = Scount == 8;
		if (isSkill && playerAni.IsPlaying("PlayerSattack")) {
			Scount = 0;
			isSkill = false;
		}
	}
}
