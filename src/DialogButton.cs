using UnityEngine;

/// <summary>
/// A touch button. A touch raises TouchDown_Click_Event with the button's own GameObject; a
/// disabled button ignores touches.
/// </summary>
public class DialogButton : MonoBehaviour {

	public event System.Action<GameObject> TouchDown_Click_Event;

	void OnMouseDown()
	{
		if(enabled && TouchDown_Click_Event != null)
			TouchDown_Click_Event(gameObject);
	}
}
