/*
 * A magenta spirit at a random spot that alternates between two phases of 2 to 4 seconds each.
 * While the moving flag is set, it spins in place at 500 degrees per second; while the flag is
 * cleared, it travels at 8 units per second along the heading captured when the spin began,
 * wrapping across the edges of a 24 by 24 area.
 */
using UnityEngine;

public class MajentaLightSpirit : MonoBehaviour {
	private LightSpirit lightSpirit;
	protected float moveTime;
	protected bool moving;
	protected float speed;
	protected float rotationSpeed;
	protected Vector3 movement;

	// Use this for initialization
	private void Start () {
		lightSpirit = this.gameObject.GetComponent<LightSpirit>();
		lightSpirit.Init(LightColor.Majenta);
		
		transform.Rotate(new Vector3(0, Random.value * 360, 0f));
		transform.position = new Vector3(Random.value * 18f - 9f, Random.value * 5f + 2f, Random.value * 18f - 9f);
		speed = 8f;
		rotationSpeed = 500f;
		moving = false;
		resetShiftTime();
	}
	
	// Update is called once per frame
	private void Update () {
		moveTime -= Time.deltaTime;
		if (moveTime <= 0f) {
			moving = !moving;
			if (moving) {
				// The heading is saved as the spin starts, and the following travel phase uses it;
				// before the first capture the heading is zero, so the spirit stays still during
				// its first travel phase.
				movement = transform.TransformDirection(Vector3.forward);
			}
			resetShiftTime();
		}
		if (moving) {
			transform.Rotate(Vector3.up, rotationSpeed*Time.deltaTime);
		}
		else {
			Vector3 pos = transform.position + movement * speed * Time.deltaTime;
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
			transform.position = pos;
		}
	}

	protected void resetShiftTime() {
		moveTime = Random.value * 2f + 2f;
	}
}
