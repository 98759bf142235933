/*
 * A black spirit that fades in and out at a random spot. It alternates between fading and
 * appearing phases that each last 2 to 4 seconds, changes opacity at one unit per second, and can
 * only be hit while fully opaque.
 */
using UnityEngine;

public class BlackLightSpirit : MonoBehaviour {
	private LightSpirit lightSpirit;
	protected float shiftTime;
	/// <summary>
	/// Opacity from 0 to 1; the spirit starts fully transparent.
	/// </summary>
	protected float visible;
	protected bool shiftWay;
	protected Color basecolor;

	// Use this for initialization
	private void Start () {
		lightSpirit = this.gameObject.GetComponent<LightSpirit>();
		lightSpirit.Init(LightColor.Black);

		transform.Rotate(new Vector3(0, Random.value * 360, 0f));
		visible = 0f;
		shiftWay = false;
		basecolor = Utils.lightColorsColors[LightColor.Black];
		resetShiftTime();
		transform.Rotate(new Vector3(0, Random.value * 360, 0f));
		transform.position = new Vector3(Random.value * 18f - 9f, Random.value * 5f + 2f, Random.value * 18f - 9f);
	}
	
	// Update is called once per frame
	private void Update () {
		shiftTime -= Time.deltaTime;
		if (shiftTime <= 0f) {
			shiftWay = !shiftWay;
			resetShiftTime();
		}
		if (!shiftWay && visible > 0f) {
			visible = Mathf.Max(0f, visible - Time.deltaTime);
		}
		if (shiftWay && visible < 1f) {
			visible = Mathf.Min(1f, visible + Time.deltaTime);
		}
		if (visible < 1f) {
			// The collider stays off unless the spirit is fully opaque, so shots pass through it
			// while it fades.
			collider.enabled = false;
			renderer.material.color = new Color(basecolor.r, basecolor.g, basecolor.b, visible);
		}
		else {
			collider.enabled = true;
			renderer.material.color = basecolor;
		}
	}

	protected void resetShiftTime() {
		// Each phase lasts between 2 and 4 seconds.
		shiftTime = Random.value * 2f + 2f;
	}
}
