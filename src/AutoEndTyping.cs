/*
 * Types a fixed multi-line string into a TextMesh one character at a time, using a coroutine
 * started by name from Start.
 */
using UnityEngine;
using System.Collections;

public class AutoEndTyping : MonoBehaviour {

	public TextMesh Texmesh;
	public float letterPause = 1.0f;
		private string myText = "\n기획     melvotra \n프로그램 melvotra  \n디지인   miroria  \n모델링   miroria  \n이펙트   melvotra   \n음악     가상작곡가 \n        (음악정원 music-garden.example) \n";
	// Use this for initialization
	void Start () {
		// Started by its string name, so renaming TypeText stops the typing without a compile
		// error.
		StartCoroutine("TypeText");
	}
	
	private IEnumerator TypeText () {
        foreach (char letter in myText.ToCharArray()) {
			Texmesh.text += letter;
			// With the default 1.0, each character takes a full second.
			yield return new WaitForSeconds (letterPause);
		}
		yield return new WaitForSeconds (1.0f);
		
	}
}
