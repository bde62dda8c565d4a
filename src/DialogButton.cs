using UnityEngine;

public class DialogButton : MonoBehaviour {

	public event System.Action<GameObject> TouchDown_Click_Event;

	// Unity sends OnMouseDown for a touch as well as a click.
	void OnMouseDown () {
		if (TouchDown_Click_Event != null)
			TouchDown_Click_Event (gameObject);
	}
}
