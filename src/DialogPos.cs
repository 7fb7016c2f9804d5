/*
 * Click handler for the dialog object. While isground is false, it snaps to the camera pivot each
 * frame at a fixed scale, and each click advances DialogManager by one line.
 */
using UnityEngine;

public class DialogPos : MonoBehaviour
{
	private GameObject TargetObj;
	private Transform Target;
	private Transform thisTransform;
	private DialogManager Dmanager;
	public bool isground;

	// Use this for initialization
	void Start()
	{
		Dmanager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<DialogManager>();
		TargetObj = GameObject.FindGameObjectWithTag("CameraPivot").gameObject;
	}

	// Update is called once per frame
	void Update()
	{
		if(!isground) {

		Target = TargetObj.transform;

		thisTransform = transform;

		thisTransform.position = Target.position;
		thisTransform.localScale = new Vector3(1, 0.94f, 0.96f);
		}
	}

	void OnMouseDown()
	{
		// The increment comes before the call, so clicks pass 1, then 2, and so on.
		Dmanager.Nextdialog++;
		Dmanager.dialogchase(Dmanager.CurLevelText, Dmanager.Nextdialog);
	}
}
