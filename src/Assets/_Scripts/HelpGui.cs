using UnityEngine;

/// <summary>
/// Only applies the skin on each GUI pass and draws no controls.
/// </summary>
public class HelpGui : MonoBehaviour {
	protected int pageMax = 2;
	protected int pageNum;
	public GUISkin skin;
	public Texture parchment;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {
		GUI.skin = skin;
	}
}
