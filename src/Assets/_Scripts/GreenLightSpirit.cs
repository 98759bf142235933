/*
 * Moves a green spirit across a 24 by 24 area centred on the origin while it bobs up and down. It
 * enters on one of the four edges and travels in a fixed direction whose x and z parts are never
 * negative, wrapping to the opposite edge when it leaves the area.
 */
using UnityEngine;

public class GreenLightSpirit : MonoBehaviour {
	private LightSpirit lightSpirit;
	private Vector3 movement;
	private float speed;
	private float baseY;

	// Use this for initialization
	private void Start () {
		lightSpirit = this.gameObject.GetComponent<LightSpirit>();
		lightSpirit.Init(LightColor.Green);
		
		speed = 5f;
		// Both components come from [0, 1], so the heading never points toward negative x or z.
		movement = new Vector3(Random.value, 0, Random.value).normalized;

		int spawnWay = Mathf.FloorToInt(Random.value * 4);
		baseY = Random.value * 5 + 2;
		switch (spawnWay) {
			case 0:
				transform.position = new Vector3(12f, baseY, Random.value * 24f - 12f);
				break;
			case 1:
				transform.position = new Vector3(-12f, baseY, Random.value * 24f - 12f);
				break;
			case 2:
				transform.position = new Vector3(Random.value * 24f - 12f, baseY, 12f);
				break;
			case 3:
			default:
				transform.position = new Vector3(Random.value * 24f - 12f, baseY, -12f);
				break;
		}
	}
	
	// Update is called once per frame
	private void Update () {
		Vector3 pos = transform.position + movement * Time.deltaTime * speed;
		if (pos.x < -12f) {
			pos.x = 12f;
		}
		if (pos.x > 12f) {
			pos.x = -12f;
		}
		if (pos.z < -12f) {
			pos.z = 12f;
		}
		if (pos.z > 12f) {
			pos.z = -12f;
		}
		// Height swings 2 units either side of baseY; because Time.time is shared, all green
		// spirits bob in the same phase.
		pos.y = baseY + Mathf.Sin(Time.time * 8) * 2f;
		transform.position = pos;
	}
}
