/*
 * Drives the light gun in the default scheme: held mouse buttons select which of the red, green
 * and blue channels are on, the gun's three indicator lights show that choice, and Space fires a
 * light ball of the combined color. Start must run before Update, because it fills the color table
 * and finds the indicator objects under the first child of this transform. AltControls reuses
 * these fields, FireLight and ComputeColor with its own input handling.
 */
using UnityEngine;
using System.Collections;

public class Controls : MonoBehaviour {
	public GameObject lightBall;
	protected bool redActive;
	protected bool blueActive;
	protected bool greenActive;
	/// <summary>
	/// Maps the sum red 1 + green 2 + blue 4, a value from 0 to 7, to the LightColor that mix
	/// produces.
	/// </summary>
	protected Hashtable lightColorTable;
	protected GameObject lightGunRedLight;
	protected GameObject lightGunGreenLight;
	protected GameObject lightGunBlueLight;
	protected GameObject lightGun;

	// Use this for initialization
	private void Start () {
		lightColorTable = new Hashtable();
		lightColorTable[0] = LightColor.Black;
		lightColorTable[1] = LightColor.Red;
		lightColorTable[2] = LightColor.Green;
		lightColorTable[3] = LightColor.Yellow;
		lightColorTable[4] = LightColor.Blue;
		lightColorTable[5] = LightColor.Majenta;
		lightColorTable[6] = LightColor.Cyan;
		lightColorTable[7] = LightColor.White;

		lightGunRedLight = transform.GetChild(0).FindChild("RedLight").gameObject;
		lightGunGreenLight = transform.GetChild(0).FindChild("GreenLight").gameObject;
		lightGunBlueLight = transform.GetChild(0).FindChild("BlueLight").gameObject;

		lightGun = transform.GetChild(0).gameObject;
	}
	
	// Update is called once per frame
	private void Update () {
		redActive = Input.GetMouseButton(0); // LMB
		blueActive = Input.GetMouseButton(1); // RMB
		// Green has two inputs: the middle mouse button or left Shift.
		greenActive = (Input.GetMouseButton(2) || Input.GetKey(KeyCode.LeftShift));

		lightGunRedLight.renderer.material.color = redActive ? Utils.lightColorsColors[LightColor.Red] : Utils.lightColorsColors[LightColor.Black];
		lightGunGreenLight.renderer.material.color = greenActive ? Utils.lightColorsColors[LightColor.Green] : Utils.lightColorsColors[LightColor.Black];
		lightGunBlueLight.renderer.material.color = blueActive ? Utils.lightColorsColors[LightColor.Blue] : Utils.lightColorsColors[LightColor.Black];

		if (Input.GetKeyDown(KeyCode.Space)) {
			FireLight();
		}
	}

	protected void FireLight() {
		Vector3 direction = transform.TransformDirection(Vector3.forward);
		GameObject tLightBall = (GameObject) Instantiate(lightBall);
		// The spawn point is offset below and in front of this transform, in its local axes, so it
		// follows where the camera faces.
		tLightBall.transform.position = this.transform.position + this.transform.TransformDirection(new Vector3(0, -0.35f, 0.8f));
		tLightBall.GetComponent<LightBall>().Init(ComputeColor(), direction);
		lightGun.GetComponent<AudioSource>().Play();
	}

	protected LightColor ComputeColor() {
		// Example: red and blue on gives 1 + 4 = 5, which the table maps to Majenta.
		return (LightColor) lightColorTable[(redActive ? 1 : 0) + (greenActive ? 2 : 0) + (blueActive ? 4 : 0)];
	}
}
