/*
 * A blue spirit falls straight down at 4 units per second from height 10, at a random x and z in
 * [-9, 9], spinning at 250 degrees per second. Below -2 it reappears at the top at a new random
 * spot, so each fall covers 12 units in 3 seconds.
 */
using UnityEngine;

public class BlueLightSpirit : MonoBehaviour {
	private LightSpirit lightSpirit;
	protected float speed;
	protected float rotationSpeed;

	// Use this for initialization
	private void Start () {
		lightSpirit = this.gameObject.GetComponent<LightSpirit>();
		lightSpirit.Init(LightColor.Blue);
		
		transform.position = new Vector3(Random.value * 18f - 9f, 10f, Random.value * 18f - 9f);
		speed = 4f;
		rotationSpeed = 250f;
	}
	
	// Update is called once per frame
	private void Update () {
		Vector3 pos = transform.position;
		pos.y -= Time.deltaTime * speed;
		if (pos.y < -2f) {
			pos = new Vector3(Random.value * 18f - 9f, 10f, Random.value * 18f - 9f);
		}
		transform.position = pos;
		transform.Rotate(Vector3.up, rotationSpeed*Time.deltaTime);
	}
}
