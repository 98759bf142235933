using UnityEngine;

public class AudioManager : MonoBehaviour {
	protected AudioSource soundGoodHit;
	protected AudioSource soundBadHit;
	

	// Use this for initialization
	private void Start () {
		// Needs at least two AudioSource components on this object, in order: good hit first, bad
		// hit second.
		AudioSource[] audios = this.gameObject.GetComponents<AudioSource>();
		soundGoodHit = audios[0];
		soundBadHit = audios[1];
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	public void PlayAudioGoodHit() {
		soundGoodHit.Play();
	}

	public void PlayAudioBadHit() {
		soundBadHit.Play();
	}
}
