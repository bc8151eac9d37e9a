using UnityEngine;
using System.Collections;
/// <summary>
/// Drives the mixing scene: drop Flour, Water_Bottle, Wheat, Milk and Egg in the bowl, then the
/// Mixer, then unlock Next_Button. Looks up those six, Button_Sound, Particle1-3 and
/// Winning_Sound; ing_count in GameManager counts the ingredients poured.
/// </summary>
public class Scene1 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GameManager.Instance.ing_count = 0;
		Scalebuttoneffect (GameObject.Find ("Flour"));
		drag (GameObject.Find ("Flour"));
		Scalebuttoneffect (GameObject.Find ("Water_Bottle"));
		drag (GameObject.Find ("Water_Bottle"));
		Scalebuttoneffect (GameObject.Find ("Wheat"));
		drag (GameObject.Find ("Wheat"));
		Scalebuttoneffect (GameObject.Find ("Milk"));
		drag (GameObject.Find ("Milk"));
		Scalebuttoneffect (GameObject.Find ("Egg"));
		drag (GameObject.Find ("Egg"));
		// The Mixer waits off screen until the fifth ingredient is in.
	}

	public void Scalebuttoneffect(GameObject Givenobject){
		Givenobject.AddComponent<ScaleBtnEffect> ();}

	public void Scalebuttoneffectdestroy(GameObject Givenobject){	
		Destroy (Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject, iTween.Hash ("x", 1f, "y", 1f));}

	public void drag(GameObject Givenobject){
		Givenobject.AddComponent<Drag> ();}

	public void dragdestroy(GameObject Givenobject){	
		Destroy (Givenobject.GetComponent<Drag>());}

	// Update is called once per frame
	void Update ()
	{}

	public void flour_drag(){
		StartCoroutine (pour (GameObject.Find ("Flour")));
	}

	public void water_drag(){
		StartCoroutine (pour (GameObject.Find ("Water_Bottle")));
	}

	public void wheat_drag(){
		StartCoroutine (pour (GameObject.Find ("Wheat")));
	}

	public void milk_drag(){
		StartCoroutine (pour (GameObject.Find ("Milk")));
	}

	public void egg_drag(){
		StartCoroutine (pour (GameObject.Find ("Egg")));
	}

	/// <summary>
	/// The ingredient moves over the bowl, tilts to pour, then leaves to x 10. It is counted once
	/// it has left; the fifth brings the Mixer in, pulsing and draggable.
	/// </summary>
	IEnumerator pour(GameObject Givenobject){
		iTween.MoveTo (Givenobject, iTween.Hash ("x", -1.1f, "y", 1.8f, "time", 0.5f));
		yield return new WaitForSeconds (.5f);
		iTween.RotateTo (Givenobject, iTween.Hash ("z", 60f, "time", 0.5f));
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (Givenobject, iTween.Hash ("x", 10f));
		GameManager.Instance.ing_count += 1;
		if (GameManager.Instance.ing_count == 5) {
			iTween.MoveTo (GameObject.Find ("Mixer"), iTween.Hash ("x", 3.2f, "y", -1.7f));
			Scalebuttoneffect (GameObject.Find ("Mixer"));
			drag (GameObject.Find ("Mixer"));
		}
	}

	public void mixer_drag(){
		StartCoroutine (mix ());
	}

	/// <summary>
	/// The mixer rocks over the bowl for two seconds, leaves to x 10, and the celebration starts.
	/// </summary>
	IEnumerator mix(){
		iTween.MoveTo (GameObject.Find ("Mixer"), iTween.Hash ("x", -1.1f, "y", 0.6f, "time", 0.5f));
		yield return new WaitForSeconds (.5f);
		iTween.RotateTo (GameObject.Find ("Mixer"), iTween.Hash ("z", 20f, "time", 0.25f, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds (2f);
		iTween.Stop (GameObject.Find ("Mixer"));
		iTween.MoveTo (GameObject.Find ("Mixer"), iTween.Hash ("x", 10f));
		StartCoroutine (next_btn ());
	}

	/// <summary>
	/// Celebration as in Scene2: particles and sound, then the next button scales in and its
	/// collider grows to 1.36 so it can be tapped.
	/// </summary>
	IEnumerator next_btn(){
		GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Particle2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Particle3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Winning_Sound").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 1f, "y", 1f));
		GameObject.Find ("Next_Button").GetComponent<BoxCollider> ().size=new Vector3(1.36f,1.36f,0f);
		yield return new WaitForSeconds (.3f);
		GameObject.Find ("Next_Button").GetComponent<ButtonEffect> ().enabled = true;
	}

	void next_scene(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (2);
	}

}
