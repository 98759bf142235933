/*
 * A red spirit circles the origin at a fixed height on a radius of 3 to 8 units, with its angle in
 * radians advancing by 2 per second. The clockWise flag sets the sign of that step.
 */
using UnityEngine;

public class RedLightSpirit : MonoBehaviour {
	private LightSpirit lightSpirit;
	protected float angle;
	protected float distance;
	protected bool clockWise;
	protected float speed;

	// Use this for initialization
	private void Start () {
		lightSpirit = this.gameObject.GetComponent<LightSpirit>();
		lightSpirit.Init(LightColor.Red);

		angle = 45f;
		distance = Random.value * 5f + 3f;
		// Rounding a value from [0, 1] gives 1 for roughly half of the spirits.
		clockWise = Mathf.RoundToInt(Random.value) == 1;
		speed = 2f;

		// Cos and Sin read the angle as radians, so the starting point sits 45 radians around the
		// circle.
		transform.position = new Vector3(Mathf.Cos(angle) * distance, Random.value * 5f + 2f, -Mathf.Sin(angle) * distance);
		transform.Rotate(0, (clockWise ? 180: 0) - angle, 0);
	}

	// Update is called once per frame
	private void Update () {
		angle += speed * (!clockWise ? -1f : 1f) * Time.deltaTime;
		transform.position = new Vector3(Mathf.Cos(angle) * distance, transform.position.y, -Mathf.Sin(angle) * distance);
		transform.Rotate(0, speed * (!clockWise ? -1f : 1f) * Time.deltaTime, 0);
	}
}
