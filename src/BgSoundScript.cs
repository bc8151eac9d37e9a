using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	static BgSoundScript instance;

	// Use this for initialization
	void Start () {

		// Keeps the first such object, and its music, alive across scene loads; a later copy removes itself.
		if (instance != null) {
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);

	}

	// Update is called once per frame
	void Update () {

	}
}
