// Stand-in for three scripts of Unity 4's Standard Assets (Character Controllers). Nobody walks here:
// CharacterMotor and FPSInputController do nothing; MouseLook turns its transform so the player can aim.
using UnityEngine;

public class CharacterMotor : MonoBehaviour {
}

public class FPSInputController : MonoBehaviour {
}

public class MouseLook : MonoBehaviour {
	// "Mouse X" turns right, "Mouse Y" pitches up, in degrees.
	private void Update() {
		transform.Rotate(-Input.GetAxis("Mouse Y"), Input.GetAxis("Mouse X"), 0f);
	}
}
