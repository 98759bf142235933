/*
 * A cyan spirit rises from height -2 at 12 units per second to a random peak between 2 and 7,
 * hovers for 1 to 3 seconds, then sinks back to -2 and restarts at a new random x and z.
 */
using UnityEngine;

public class CyanLightSpirit : MonoBehaviour {
	private LightSpirit lightSpirit;
	protected float speed;
	protected bool way;
	protected float waitTime;
	protected float height;
	// Use this for initialization
	private void Start () {
		lightSpirit = this.gameObject.GetComponent<LightSpirit>();
		lightSpirit.Init(LightColor.Cyan);

		transform.Rotate(new Vector3(0, Random.value * 360, 0f));
		transform.position = new Vector3(Random.value * 18f - 9f, -2f, Random.value * 18f - 9f);

		height = Random.value * 5f + 2f;
		way = true;
		speed = 12f;
    }
    
    // Update is called once per frame
    private void Update () {
		if (way) {
			Vector3 pos = transform.position;
			pos.y += speed * Time.deltaTime;
			if (pos.y >= height) {
				way = false;
				// The next cycle's peak is chosen here, after the current climb has ended.
				height = Random.value * 5f + 2f;
				waitTime = Random.value * 2f + 1f;
			}
			transform.position = pos;
		}
		else {
			// waitTime is only read in this descent branch and is set when the peak is reached.
			if (waitTime > 0f) {
				waitTime -= Time.deltaTime;
			}
			else{
				Vector3 pos = transform.position;
				pos.y -= speed * Time.deltaTime;
				if (pos.y <= -2f) {
					way = true;
					pos = new Vector3(Random.value * 18f - 9f, -2f, Random.value * 18f - 9f);
				}
				transform.position = pos;
			}
		}
	}
}
