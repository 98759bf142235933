/*
 * Replaces the base class's mouse-button mapping with a toggle scheme: keys 1, 2 and 3 flip red,
 * green and blue, the scroll wheel steps through all eight combinations, and a left click fires.
 * The channel flags and currentColor are kept in sync in both directions, so either input path
 * leaves the gun lights and the fired color matching.
 */
using UnityEngine;

public class AltControls : Controls {
	/// <summary>
	/// 3-bit color index with bit 0 for red, bit 1 for green and bit 2 for blue, the same encoding
	/// Controls uses for its color table.
	/// </summary>
	private int currentColor;

	private void Update() {
		bool computeColor = false;

		if (Input.GetKeyDown(KeyCode.Alpha1)) {
			redActive = !redActive;
			computeColor = true;
		}

		if (Input.GetKeyDown(KeyCode.Alpha2)) {
			greenActive = !greenActive;
			computeColor = true;
		}

		if (Input.GetKeyDown(KeyCode.Alpha3)) {
			blueActive = !blueActive;
			computeColor = true;
		}

		if (computeColor) {
			DefineCurrentColorFromRGB();
		}

		if (Input.GetAxis("Mouse ScrollWheel") < 0) { // back
			currentColor --;
			if (currentColor < 0) {
				// Wraps 0 back to 7, for example 0 - 1 = -1, then + 8 = 7 with all three channels
				// on.
				currentColor += 8;
			}
			DefineRGBFromCurrentColor();
		}
		else if (Input.GetAxis("Mouse ScrollWheel") > 0) { // forward
			// Stepping forward from 7 gives 8, and 8 & 7 = 0, so the cycle closes.
			currentColor = (currentColor + 1) & 7; // only takes 3 first bits
			DefineRGBFromCurrentColor();
		}

		lightGunRedLight.renderer.material.color = redActive ? Utils.lightColorsColors[LightColor.Red] : Utils.lightColorsColors[LightColor.Black];
		lightGunGreenLight.renderer.material.color = greenActive ? Utils.lightColorsColors[LightColor.Green] : Utils.lightColorsColors[LightColor.Black];
		lightGunBlueLight.renderer.material.color = blueActive ? Utils.lightColorsColors[LightColor.Blue] : Utils.lightColorsColors[LightColor.Black];

		if (Input.GetMouseButtonDown(0)) {
			FireLight();
		}
	}

	protected void DefineCurrentColorFromRGB() {
		currentColor = (redActive ? 1 : 0) + (greenActive ? 2 : 0) + (blueActive ? 4 : 0);
	}

	protected void DefineRGBFromCurrentColor() {
		redActive = ((currentColor & 1) == 1);
		// Example: currentColor 6 (binary 110) gives red off, green on and blue on.
		greenActive = ((currentColor>>1 & 1) == 1);
		blueActive = ((currentColor>>2 & 1) == 1);
	}
}
