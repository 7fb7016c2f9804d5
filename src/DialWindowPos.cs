/*
 * Places this object at the player's position once, when it starts. It does not follow the player
 * after that.
 */
using UnityEngine;

public class DialWindowPos : MonoBehaviour {

	private GameObject TargetObj;
	private Transform Target;
	private Transform thisTransform;
	// Use this for initialization
	void Start () {
		TargetObj = GameObject.FindGameObjectWithTag("Player").gameObject;
		Target = TargetObj.transform;
		thisTransform = transform;
		thisTransform.position = Target.position;
	}
	
}
