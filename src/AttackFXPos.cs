using UnityEngine;

public class AttackFXPos : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Puts the effect slightly above and behind its parent's origin, then turns it half a
		// turn.
		transform.localPosition = new Vector3(0, 0.7f, -0.5f);
		transform.Rotate(0, 180, 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
