/*
 * Shows DialogManager.Dtext on its TextMesh and refreshes it every frame.
 */
using UnityEngine;

public class Dialog : MonoBehaviour {

	public TextMesh mText;
	DialogManager Dmamager;
	void Start () {
		Dmamager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<DialogManager>();

	}
	
	void Update () {
	mText.text = Dmamager.Dtext;
	}
}
