using UnityEngine;

public class MobSpawner : MonoBehaviour {
	public GameObject[] prefabLightSpirits;
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	public void SpawnMob(LightColor eLightColor) {
		// Indexed by LightColor's integer value, so the array order must follow the enum's values.
		Instantiate(prefabLightSpirits[(int) eLightColor]);
	}
}
