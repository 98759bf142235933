using UnityEngine;

public class TitleScreenCamera : MonoBehaviour {
	protected Vector3 pivotPoint;
	protected float rotationSpeed;

	// Use this for initialization
	private void Start () {
		// The pivot lies on the world y axis at the camera's own height, so the orbit keeps that
		// height. At 3 degrees per second a full turn takes 120 s.
		pivotPoint = new Vector3(0, transform.position.y, 0);
		rotationSpeed = 3;
	}

	// Update is called once per frame
	private void Update () {
		transform.RotateAround (pivotPoint, Vector3.up, rotationSpeed * Time.deltaTime);
	}
}
