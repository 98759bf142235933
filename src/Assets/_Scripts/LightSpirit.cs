using UnityEngine;

public class LightSpirit : MonoBehaviour {
	protected LightColor lightColor;
	
	
	/// <summary>
	/// Called from each coloured spirit's Start. It sets the colour that GetLightColor reports and
	/// tints the renderer.
	/// </summary>
	public void Init(LightColor eLightColor) {
		this.lightColor = eLightColor;
		this.renderer.material.color = Utils.lightColorsColors[this.lightColor];
	}
	public LightColor GetLightColor() {
		return this.lightColor;
	}

	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}
}
