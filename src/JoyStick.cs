using UnityEngine;

/// <summary>
/// The on-screen stick. While joystickEnabled it reads the "Horizontal" and "Vertical" axes, each
/// -1..1; otherwise it stands at (0, 0).
/// </summary>
public class JoyStick : MonoBehaviour {

	public bool joystickEnabled;

	public Vector2 GetPosition()
	{
		if(!joystickEnabled)
			return new Vector2(0, 0);
		return new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
	}
}
