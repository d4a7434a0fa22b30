/*
 * Keeps one persistent audio object and toggles its AudioSource mute through two on-screen
 * buttons. Only the button for the currently available action is shown.
 */
using UnityEngine;

/// <summary>
/// Survives scene loads. When two "Sounds"-tagged objects exist, the newcomer destroys itself.
/// </summary>
public class Sounds : MonoBehaviour {

	public GameObject[] sounds;
	GameObject mute;
	GameObject unmute;
	TouchDetection touchMute;
	TouchDetection touchUnmute;

	void Awake () {
		sounds = GameObject.FindGameObjectsWithTag ("Sounds");
		DontDestroyOnLoad (gameObject);
		// FindGameObjectsWithTag includes this object, so a length of 2 or more means an older
		// copy already exists.
		if (sounds.Length >= 2) {
			Destroy (gameObject);
		}
	}

	void Start () {
		touchMute = GameObject.Find ("mute").GetComponent<TouchDetection> ();
		touchUnmute = GameObject.Find ("unmute").GetComponent<TouchDetection> ();
		mute = GameObject.Find ("mute");
		unmute = GameObject.Find ("unmute");
		// Shows the button that matches the current mute state. A hidden button is parked at x =
		// -10, and the visible one sits at (3.4, 1.85).
		if (GetComponent<AudioSource>().mute == true) {
			mute.transform.position = new Vector3 (-10f, 0f, 0f);
			unmute.transform.position = new Vector3 (3.4f, 1.85f, 0f);
		} else if(GetComponent<AudioSource>().mute == false) {
			unmute.transform.position = new Vector3 (-10f, 0f, 0f);
			mute.transform.position = new Vector3 (3.4f, 1.85f, 0f);
		}
	}


	void Update () {
		if (touchMute.touchStart) {
			GetComponent<AudioSource> ().mute = true;
			mute.transform.position = new Vector3 (-10f, 0f, 0f);
			unmute.transform.position = new Vector3 (3.4f, 1.85f, 0f);
		} else if(touchUnmute.touchStart){
			GetComponent<AudioSource> ().mute = false;
			unmute.transform.position = new Vector3 (-10f, 0f, 0f);
			mute.transform.position = new Vector3 (3.4f, 1.85f, 0f);
		}
	}
}
