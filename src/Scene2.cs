/*
 * Drives a scene sequence in which the Roller is dragged twice to grow and reshape the Mixer, then
 * one of four cutters is chosen and dragged four times to stamp a prefab onto four fixed spots,
 * after which a next button is revealed. Progress is kept in counters on GameManager.Instance,
 * reset in Start: roller_count chooses the roller branch, shape_selection records the chosen
 * cutter (1 to 4) and shape_count chooses the stamp spot (0 to 3). Each step ends by adding Drag1
 * to whatever object must be dragged next. roller_drag and shape1_drag are public, and the four
 * selection coroutines and next_scene are not called from within this class. Scene objects are
 * found by name with GameObject.Find at every use.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class Scene2 : MonoBehaviour {

	public GameObject shapes;

	/// <summary>
	/// Stamped by wait1, one per cutter: foot for shape_selection 1, bone for 2, round for 3, cat
	/// for 4.
	/// </summary>
	public GameObject foot_prefab, bone_prefab, round_prefab, cat_prefab;
	/// <summary>
	/// Holds only the latest stamped instance, kept just long enough to reparent it under
	/// Prefab_Holder.
	/// </summary>
	GameObject prefab_holder;
	/// <summary>
	/// Hint object that hand() shows after a cutter is chosen and the first stamp (shape_count 0)
	/// in wait1 hides again.
	/// </summary>
	public GameObject hi;
	// Use this for initialization
	void Start () 
	{
		// All three counters start at 0 because every branch in roller_wait and wait1 begins from
		// value 0.
		GameManager.Instance.roller_count = 0;
		GameManager.Instance.shape_selection=0;
		GameManager.Instance.shape_count=0;
		// At the start only the Roller gets the scale effect and Drag1; the cutters get Drag1 only
		// after one is chosen.
		Scalebuttoneffect (GameObject.Find ("Roller"));
		drag (GameObject.Find ("Roller"));
		// With looptype loop the hint moves to this point and jumps back to its start, repeating
		// until roller_wait disables its iTween.
		iTween.MoveTo (GameObject.Find ("Hand_Indication"), iTween.Hash ("x",-0.1795082f,"y",-0.583401f, "looptype", iTween.LoopType.loop));

	
	}

	/// <summary>
	/// Adds a new ScaleBtnEffect on every call, so calling it twice on one object gives it two
	/// components.
	/// </summary>
	public void Scalebuttoneffect(GameObject Givenobject){
		Givenobject.AddComponent<ScaleBtnEffect> ();}

	/// <summary>
	/// Removes the component, stops every iTween on the object and tweens its scale back to 1,1 so
	/// it does not stay at whatever scale it had reached.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject){	
		Destroy (Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject, iTween.Hash ("x", 1f, "y", 1f));}

	/// <summary>
	/// Like Scalebuttoneffect, each call adds another Drag1 component.
	/// </summary>
	public void drag(GameObject Givenobject){
		Givenobject.AddComponent<Drag1> ();}

	public void dragdestroy(GameObject Givenobject){	
		Destroy (Givenobject.GetComponent<Drag1>());}

	// Update is called once per frame
	void Update ()
	{}

	/// <summary>
	/// Together with roller_animation2 this makes an up and down bounce between y -1.77 and 1.14:
	/// each MoveTo's oncomplete calls the other method on this object, so the loop has no end
	/// condition of its own.
	/// </summary>
	void roller_animation1(){
		iTween.MoveTo (GameObject.Find ("Roller"), iTween.Hash ("y", -1.77f, "oncomplete", "roller_animation2","oncompletetarget",gameObject));
	}

	void roller_animation2(){
		iTween.MoveTo (GameObject.Find ("Roller"), iTween.Hash ("y", 1.14f, "oncomplete", "roller_animation1","oncompletetarget",gameObject));
	}

	/// <summary>
	/// Centres the Roller at x 0, y 1.14 (the top of the bounce), starts the bounce, then runs the
	/// stage chosen by roller_count.
	/// </summary>
	public void roller_drag(){
		iTween.MoveTo(GameObject.Find("Roller"),iTween.Hash("x",0.0f,"y",1.14));
		roller_animation1();
		StartCoroutine (roller_wait ());
		}

	/// <summary>
	/// Branch 0 waits 0.5 s, then eight 1 s waits and a final 0.3 s, 8.8 s in all, while the
	/// Mixer's y scale steps 1.1, 1.2 ... 1.9. Branch 1 does the same on the x scale. The counter
	/// is raised only after the chosen branch finishes, so a call made while a branch is still
	/// waiting still sees the old value.
	/// </summary>
	IEnumerator roller_wait(){
		if(GameManager.Instance.roller_count == 0){
			// The hint's looping iTween is disabled before the object is deactivated.
			GameObject.Find ("Hand_Indication").GetComponent<iTween> ().enabled = false;
			GameObject.Find ("Hand_Indication").SetActive(false);
			yield return new WaitForSeconds (.5f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("y",1.1f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("y",1.2f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("y",1.3f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("y",1.4f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("y",1.5f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("y",1.6f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("y",1.7f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("y",1.8f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("y",1.9f));
			yield return new WaitForSeconds (0.3f);
			// Disables the iTween component GetComponent finds on the Mixer before it is rotated
			// 90 degrees about z.
			GameObject.Find ("Mixer").GetComponent<iTween> ().enabled = false;
			iTween.RotateTo(GameObject.Find("Mixer"),iTween.Hash("z",90.0f));
			// The Roller goes back up to y 3.78 and gets the scale effect and Drag1 again, so the
			// next drag takes the roller_count 1 branch.
			iTween.MoveTo(GameObject.Find("Roller"),iTween.Hash("x",0.0f,"y",3.78f));
			Scalebuttoneffect(GameObject.Find ("Roller"));
			drag (GameObject.Find ("Roller"));
		}
		else if (GameManager.Instance.roller_count == 1) {
			// Second drag: the same 8.8 s stepping as branch 0, but on the Mixer's x scale.
			yield return new WaitForSeconds (.5f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("x",1.1f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("x",1.2f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("x",1.3f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("x",1.4f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("X",1.5f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("x",1.6f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("x",1.7f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("x",1.8f));
			yield return new WaitForSeconds (1.0f);
			iTween.ScaleTo(GameObject.Find("Mixer"),iTween.Hash("x",1.9f));
			yield return new WaitForSeconds (0.3f);
			GameObject.Find ("Mixer").GetComponent<iTween> ().enabled = false;
			// The Roller slides off to x -10 and the Mixer is placed at a fixed local position
			// before the cutters appear.
			iTween.MoveTo(GameObject.Find("Roller"),iTween.Hash("x",-10f));
			GameObject.Find ("Mixer").transform.localPosition = new Vector3 (-0.08202012f, -0.3609201f,0f);
			yield return new WaitForSeconds (0.3f);
			// DOJump takes (end point, jump power 2, 1 jump, duration). The cutters arc into a row
			// at y 3.84 at x -2.37, -0.8, 0.81 and 2.40, with durations 1, 1.5, 2 and 2.5 s, so
			// they land one after another.
			GameObject.Find ("Shape1").transform.DOJump(new Vector3 (-2.37f, 3.84f, 0f), 2, 1, 1).SetEase (Ease.Linear);
			GameObject.Find ("Shape2").transform.DOJump(new Vector3 (-0.8f, 3.84f, 0f), 2, 1, 1.5f).SetEase (Ease.Linear);
			GameObject.Find ("Shape3").transform.DOJump(new Vector3 (.81f, 3.84f, 0f), 2, 1, 2).SetEase (Ease.Linear);
			GameObject.Find ("Shape4").transform.DOJump(new Vector3 (2.40f, 3.84f, 0f), 2, 1, 2.5f).SetEase (Ease.Linear);
		}
		// Any value of 2 or more matches neither branch, so a later drag only restarts the bounce
		// and raises the count.
		GameManager.Instance.roller_count++;
	}


	/// <summary>
	/// Shows the hint and loops it toward the stamping area after a cutter has been centred.
	/// </summary>
	void hand(){
		hi.SetActive (true);
		iTween.MoveTo (hi, iTween.Hash ("x", 0.06176305f,"y",.4427831f, "looptype", iTween.LoopType.loop));}

	/// <summary>
	/// Chooses cutter 1. The sound plays, the selection is recorded and all four buttons are
	/// disabled. The other three fly up to y 10 with delays of 0.3, 0.6 and 0.9 s. After 1 s the
	/// chosen cutter is centred at x 0, scaled to 1.2 and stripped of its button and collider.
	/// After another 0.5 s it gets Drag1 and the hint appears.
	/// </summary>
	IEnumerator foot_shape(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.shape_selection = 1;
		// All four buttons, this one included, are disabled at once so no second selection can
		// start during the 1.5 s sequence.
		GameObject.Find ("Shape1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape4").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("delay", .3f, "y", 10.0f));
		iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("delay", .6f, "y", 10.0f));
		iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("delay", .9f, "y", 10.0f));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("x", 0.0f));
		GameObject.Find ("Shape1").transform.localScale = new Vector3 (1.2f, 1.2f, 0f);
		// With its tk2dButton and BoxCollider destroyed, the chosen cutter no longer acts as a
		// button; it becomes draggable only once Drag1 is added below.
		Destroy(GameObject.Find ("Shape1").GetComponent<tk2dButton> ());
		Destroy(GameObject.Find ("Shape1").GetComponent<BoxCollider> ());
		yield return new WaitForSeconds (.5f);	
		drag (GameObject.Find ("Shape1"));
		hand ();
	}

	/// <summary>
	/// Same sequence as foot_shape, for Shape2 and selection 2; Shape1, Shape3 and Shape4 fly away.
	/// </summary>
	IEnumerator bone_shape(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.shape_selection = 2;
		GameObject.Find ("Shape1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape4").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("delay", .3f, "y", 10.0f));
		iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("delay", .6f, "y", 10.0f));
		iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("delay", .9f, "y", 10.0f));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("x", 0.0f));
		GameObject.Find ("Shape2").transform.localScale = new Vector3 (1.2f, 1.2f, 0f);
		Destroy(GameObject.Find ("Shape2").GetComponent<tk2dButton> ());
		Destroy(GameObject.Find ("Shape2").GetComponent<BoxCollider> ());
		yield return new WaitForSeconds (.5f);	
		drag (GameObject.Find ("Shape2"));
		hand ();
	}

	/// <summary>
	/// Same sequence as foot_shape, for Shape3 and selection 3; Shape1, Shape2 and Shape4 fly away.
	/// </summary>
	IEnumerator round_shape(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.shape_selection = 3;
		GameObject.Find ("Shape1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape4").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("delay", .3f, "y", 10.0f));
		iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("delay", .6f, "y", 10.0f));
		iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("delay", .9f, "y", 10.0f));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("x", 0.0f));
		GameObject.Find ("Shape3").transform.localScale = new Vector3 (1.2f, 1.2f, 0f);
		Destroy(GameObject.Find ("Shape3").GetComponent<tk2dButton> ());
		Destroy(GameObject.Find ("Shape3").GetComponent<BoxCollider> ());
		yield return new WaitForSeconds (.5f);	
		drag (GameObject.Find ("Shape3"));
		hand ();
	}

	/// <summary>
	/// Same sequence as foot_shape, for Shape4 and selection 4; Shape1, Shape2 and Shape3 fly away.
	/// </summary>
	IEnumerator cat_shape(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.shape_selection = 4;
		GameObject.Find ("Shape1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Shape4").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("delay", .3f, "y", 10.0f));
		iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("delay", .6f, "y", 10.0f));
		iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("delay", .9f, "y", 10.0f));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("x", 0.0f));
		GameObject.Find ("Shape4").transform.localScale = new Vector3 (1.2f, 1.2f, 0f);
		Destroy(GameObject.Find ("Shape4").GetComponent<tk2dButton> ());
		Destroy(GameObject.Find ("Shape4").GetComponent<BoxCollider> ());
		yield return new WaitForSeconds (.5f);	
		drag (GameObject.Find ("Shape4"));
		hand ();
	}

	/// <summary>
	/// One entry point serves every cutter; wait1 uses shape_selection to tell which cutter is
	/// being dragged.
	/// </summary>
	public void shape1_drag(){
		StartCoroutine (wait1 ());
		}

	/// <summary>
	/// shape_selection picks the cutter and prefab, and shape_count picks the spot. Count 0 stamps
	/// near (1.06, 0.90), 1 near (-1.00, 0.90), 2 near (-1.03, -1.28) and 3 near (1.03, -1.25).
	/// Each stamp moves the cutter to its approach point, waits 0.8 s, instantiates the prefab,
	/// waits 1 s and then sends the cutter back or away.
	/// </summary>
	IEnumerator wait1(){
		if (GameManager.Instance.shape_selection == 1) {

			if (GameManager.Instance.shape_count == 0) {
				// The first stamp hides the hint shown by hand(), stopping its loop first.
				hi.GetComponent<iTween> ().enabled = false;
				hi.SetActive(false);
				// The cutter's approach point sits slightly off the stamp position; the 0.8 s wait
				// gives the move time to finish before the prefab appears.
				iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("x", 1.080284f, "y", 0.8781395f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(foot_prefab,new Vector3(1.057237f,0.9001198f,0f), Quaternion.identity);
				// Every stamped copy is parented under the scene's Prefab_Holder object.
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				// Returns the cutter to the row height 3.84 at x 0 and adds Drag1 again so it can
				// be dragged for the next spot.
				iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape1"));
			}
			else if(GameManager.Instance.shape_count == 1){
				iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("x", -0.9853351f, "y", 0.87984f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(foot_prefab,new Vector3(-1.001985f,0.9001198f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape1"));
			}
			else if (GameManager.Instance.shape_count == 2) {
				iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("x", -1.017219f, "y", -1.293443f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(foot_prefab,new Vector3(-1.030988f,-1.275115f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape1"));
			}
			else if (GameManager.Instance.shape_count == 3) {
				iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("x", 1.043708f, "y", -1.270774f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(foot_prefab,new Vector3(1.028235f,-1.246112f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				// The fourth stamp sends the cutter off to x 10 and adds no Drag1, which ends
				// stamping and reveals the next button.
				iTween.MoveTo (GameObject.Find ("Shape1"), iTween.Hash ("x", 10.0f));
				StartCoroutine (next_btn ());
			}
			// Raised after every branch; from 4 on, no branch matches, so later calls only raise
			// the count.
			GameManager.Instance.shape_count += 1;
		}
		else if (GameManager.Instance.shape_selection == 2) {
			
			// Same four spots as selection 1, stamping bone_prefab with Shape2; only the approach
			// points differ slightly.
			if (GameManager.Instance.shape_count == 0) {
				hi.GetComponent<iTween> ().enabled = false;
				hi.SetActive(false);
				iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("x", 1.055139f, "y", 1.007325f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(bone_prefab,new Vector3(1.057237f,0.9001198f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape2"));
			}
			else if(GameManager.Instance.shape_count == 1){
				iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("x", -1.000126f, "y", 0.9962791f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(bone_prefab,new Vector3(-1.001985f,0.9001198f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape2"));
			}
			else if (GameManager.Instance.shape_count == 2) {
				iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("x", -1.036708f, "y", -1.186658f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(bone_prefab,new Vector3(-1.030988f,-1.275115f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape2"));
			}
			else if (GameManager.Instance.shape_count == 3) {
				iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("x", 1.034244f, "y", -1.14892f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(bone_prefab,new Vector3(1.028235f,-1.246112f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape2"), iTween.Hash ("x", 10.0f));
				StartCoroutine (next_btn ());
			}
			GameManager.Instance.shape_count += 1;
		}
		else if (GameManager.Instance.shape_selection == 3) {

			// Same four spots, stamping round_prefab with Shape3.
			if (GameManager.Instance.shape_count == 0) {
				hi.GetComponent<iTween> ().enabled = false;
				hi.SetActive(false);
				iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("x", 1.062138f, "y", 0.9023338f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(round_prefab,new Vector3(1.057237f,0.9001198f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape3"));
			}
			else if(GameManager.Instance.shape_count == 1){
				iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("x", -0.9815842f, "y", 0.87413f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(round_prefab,new Vector3(-1.001985f,0.9001198f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape3"));
			}
			else if (GameManager.Instance.shape_count == 2) {
				iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("x", -0.9970844f, "y", -1.268526f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(round_prefab,new Vector3(-1.030988f,-1.275115f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape3"));
			}
			else if (GameManager.Instance.shape_count == 3) {
				iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("x", 1.004132f, "y", -1.214894f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(round_prefab,new Vector3(1.028235f,-1.246112f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape3"), iTween.Hash ("x", 10.0f));
				StartCoroutine (next_btn ());
			}
			GameManager.Instance.shape_count += 1;
		}
		else if (GameManager.Instance.shape_selection == 4) {
			
			// Same four spots, stamping cat_prefab with Shape4.
			if (GameManager.Instance.shape_count == 0) {
				hi.GetComponent<iTween> ().enabled = false;
				hi.SetActive(false);
				iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("x", 1.062138f, "y", 0.9023338f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(cat_prefab,new Vector3(1.057237f,0.9001198f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape4"));
			}
			else if(GameManager.Instance.shape_count == 1){
				iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("x", -1.013396f, "y", 0.905663f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(cat_prefab,new Vector3(-1.001985f,0.9001198f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape4"));
			}
			else if (GameManager.Instance.shape_count == 2) {
				iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("x", -1.037426f, "y", -1.2725f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(cat_prefab,new Vector3(-1.030988f,-1.275115f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("x", 0.0f,"y",3.84f));
				drag (GameObject.Find ("Shape4"));
			}
			else if (GameManager.Instance.shape_count == 3) {
				iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("x", 1.004132f, "y", -1.256891f));
				yield return new WaitForSeconds (.8f);
				prefab_holder=Instantiate(cat_prefab,new Vector3(1.028235f,-1.246112f,0f), Quaternion.identity);
				prefab_holder.transform.parent = GameObject.Find("Prefab_Holder").transform;
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Shape4"), iTween.Hash ("x", 10.0f));
				StartCoroutine (next_btn ());
			}
			GameManager.Instance.shape_count += 1;
		}
	}

	/// <summary>
	/// Celebration after the fourth stamp: three particle systems and the winning sound play, then
	/// the next button scales to 1 and its collider is set to 1.36 by 1.36.
	/// </summary>
	IEnumerator next_btn(){
		GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Particle2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Particle3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Winning_Sound").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 1f, "y", 1f));
		GameObject.Find ("Next_Button").GetComponent<BoxCollider> ().size=new Vector3(1.36f,1.36f,0f);
		yield return new WaitForSeconds (.3f);
		// ButtonEffect is enabled only after a 0.3 s wait, once the scale-up has begun.
		GameObject.Find ("Next_Button").GetComponent<ButtonEffect> ().enabled = true;
	}

	/// <summary>
	/// Plays the button sound, then loads the scene at build index 3 through Application.LoadLevel.
	/// </summary>
	void next_scene(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (3);
}

}
