/*
 * Types a fixed intro string into a TextMesh one character every letterPause seconds, then waits
 * one second and loads the scene at build index 2.
 */
using UnityEngine;
using System.Collections;

public class AutoTyping : MonoBehaviour {

	public TextMesh Texmesh;
	public float letterPause = 0.01f;
	private string myText = "고등학생이 되자마자 전학을 가게 된 주인공은\n트러블 고교에 첫 등교를 하게 되었다. \n하지만 들리는 소문에  이 학교는......";
	// Use this for initialization
	void Start () {
		// Started by string name, so the method name and this string must stay identical.
		StartCoroutine("TypeText");
	}
	
	private IEnumerator TypeText () {
        foreach (char letter in myText.ToCharArray()) {
			Texmesh.text += letter;
			yield return new WaitForSeconds (letterPause);
		}
		yield return new WaitForSeconds (1.0f);
		// Runs only after the last character plus one second.
		Application.LoadLevel(2);
	}
}
