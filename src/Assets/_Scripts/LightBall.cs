/*
 * A fired light ball. Controls.FireLight sets its color and heading through Init; the ball then
 * flies straight at 28 units per second while tumbling. On its first collision it hands each
 * contact's other object to Utils.ComputeCollision and then destroys itself.
 */
using UnityEngine;

public class LightBall : MonoBehaviour {
	protected LightColor lightColor;
	protected Vector3 direction;
	protected float speed = 28f;
	protected Vector3 rotation;
	protected float rotationSpeed = 5f;
	private void Start () {
		// Random tumble axis for each ball, scaled by rotationSpeed every frame.
		rotation = new Vector3(Random.value * 360f, Random.value * 360f, Random.value * 360f);
	}

	public LightColor GetLightColor() {
		return lightColor;
	}

	public void Init(LightColor eLightColor, Vector3 vDirection) {
		lightColor = eLightColor;
		renderer.material.color = Utils.lightColorsColors[lightColor];
		// GetComponentsInChildren also returns this object's own renderer, so the root receives
		// the color a second time.
		foreach (Renderer childRenderer in transform.GetComponentsInChildren<Renderer>()) {
			childRenderer.material.color = Utils.lightColorsColors[lightColor];
		}
		GetComponentInChildren<Light>().color = Utils.lightColorsColors[lightColor];
		direction = vDirection;
	}

	private void Update () {
		transform.position += direction * speed * Time.deltaTime;
		transform.Rotate(rotation * rotationSpeed * Time.deltaTime);
	}

	private void OnCollisionEnter(Collision oCollision) {
		foreach (ContactPoint contact in oCollision.contacts) {
			Utils.ComputeCollision(this, contact.otherCollider.gameObject);
		}
		Destroy(this.gameObject);
	}
}
