using UnityEngine;

/// <summary>
/// Drives the menu: the play button plays its sound and loads the first cooking scene.
/// </summary>
public class Scene0 : MonoBehaviour {

	void play_btn(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (1);
	}

}
