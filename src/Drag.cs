/*
 * Lets the player drag named ingredient objects in the first scene with the mouse, and reports
 * each phase to the Scene1 component on the object named "SceneNo1". On press it records the
 * cursor offset and the start position, plays the button sound, calls Scalebuttoneffectdestroy and
 * for most items raises the sorting order. While dragging, the object follows the cursor, and
 * inside a fixed target rectangle it calls dragdestroy and then that ingredient's handler. On
 * release it snaps back to the start position and calls Scalebuttoneffect. Each phase ends by
 * raising its public event for other scripts.
 */
using System;
using UnityEngine;


/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so the
/// required BoxCollider2D keeps these handlers working.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag: MonoBehaviour {
	private Vector3 screenPoint;
	/// <summary>
	/// This is the gap between the object and the cursor's world point at press time, so the object
	/// keeps its grip point instead of jumping to centre under the cursor.
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// This is static, so every Drag instance shares one saved position. It is written on press and
	/// read on release, and as a Vector2 it keeps only x and y.
	/// </summary>
	public static Vector2 setPosOnUP;

	/// <summary>
	/// It is found once in Awake by name, and every branch below uses its Scene1 component, so the
	/// scene must hold an object named "SceneNo1" that has one.
	/// </summary>
	private GameObject sceneObject;

	// Liên kết các hàm do người lập trình khác tạo ra

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	void Awake() {

		sceneObject = GameObject.Find("SceneNo1");

		
	}

	//--------Ham Nhan Chuot------------
	void OnMouseDown() {
		// Example: object at x 1, y 2 and cursor world point at x 1.5, y 2.5 give offset (-0.5,
		// -0.5); dragging the cursor to (3, 0) then places the object at (2.5, -0.5).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));

		setPosOnUP = gameObject.transform.position;

		// This sound plays on every press, whatever the object's name, and needs an object named
		// "Button_Sound" that has an AudioSource.
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();


		//====================
		// Dieu Kien Hien Nut
		//====================

		//---------------------Scene 1------------------------

		if (transform.name == "Flour") {
			
			sceneObject.GetComponent<Scene1> ().Scalebuttoneffectdestroy (gameObject);
			// Sorting order 10 draws the held item above the others; the release handler sets it
			// back to 2.
			gameObject.GetComponent<tk2dSprite>().SortingOrder=10;


		}

		else if (transform.name == "Water_Bottle") {
			
			sceneObject.GetComponent<Scene1> ().Scalebuttoneffectdestroy (gameObject);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=10;

			
		}

		else if (transform.name == "Wheat") {
			
			sceneObject.GetComponent<Scene1> ().Scalebuttoneffectdestroy (gameObject);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=10;


		}

		else if (transform.name == "Milk") {
			
			sceneObject.GetComponent<Scene1> ().Scalebuttoneffectdestroy (gameObject);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=10;

			// Only Milk switches to its uncapped sprite on press, and the release handler does not
			// switch it back.
			gameObject.GetComponent<tk2dSprite>().SetSprite( gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("milk-bottle-with-out-cap"));


		}


		else if (transform.name == "Egg") {
			
			// Egg and Mixer keep their sorting order while held.
			sceneObject.GetComponent<Scene1> ().Scalebuttoneffectdestroy (gameObject);


		}

		else if (transform.name == "Mixer") {
			
			sceneObject.GetComponent<Scene1> ().Scalebuttoneffectdestroy (gameObject);


		}




		//-------------------Kich Hoat Nut Khac------------------------
		if (ActionDownEvent != null)
			ActionDownEvent();

	}

	//--------Ham Nhan Chuot------------
	void OnMouseDrag() {
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		transform.position = cursorPosition;

		//---------------Ingredients---------------------


		if (transform.name == "Flour") {

			// The bounds are strict: x between -2.74 and 0.49, y between -2.08 and 1.25. For
			// example (0, 0) counts as inside, while (0.49, 0) does not.
			if (transform.position.x > -2.74f && transform.position.x < 0.49f && transform.position.y < 1.25f && transform.position.y > -2.08f) {


				// dragdestroy runs before the ingredient handler, and both run on every drag frame
				// in which the object stays inside the rectangle.
				sceneObject.GetComponent<Scene1>().dragdestroy (gameObject);

				sceneObject.GetComponent<Scene1> ().flour_drag ();


			}


		} else if (transform.name == "Water_Bottle") {

			if (transform.position.x > -2.74f && transform.position.x < 0.49f && transform.position.y < 1.25f && transform.position.y > -2.08f) {


				sceneObject.GetComponent<Scene1>().dragdestroy (gameObject);
				sceneObject.GetComponent<Scene1> ().water_drag ();


			}


		} else if (transform.name == "Wheat") {

			if (transform.position.x > -2.74f && transform.position.x < 0.49f && transform.position.y < 1.25f && transform.position.y > -2.08f) {


				sceneObject.GetComponent<Scene1>().dragdestroy (gameObject);
				sceneObject.GetComponent<Scene1> ().wheat_drag ();


			}



		} else if (transform.name == "Milk") {

			if (transform.position.x > -2.74f && transform.position.x < 0.49f && transform.position.y < 1.25f && transform.position.y > -2.08f) {


				sceneObject.GetComponent<Scene1>().dragdestroy (gameObject);
				sceneObject.GetComponent<Scene1> ().milk_drag ();


			}



		} else if (transform.name == "Egg") {

			if (transform.position.x > -2.74f && transform.position.x < 0.49f && transform.position.y < 1.25f && transform.position.y > -2.08f) {


				sceneObject.GetComponent<Scene1>().dragdestroy (gameObject);
				sceneObject.GetComponent<Scene1> ().egg_drag ();


			}



		} else if (transform.name == "Mixer") {

			if (transform.position.x > -2.74f && transform.position.x < 0.49f && transform.position.y < 1.25f && transform.position.y > -2.08f) {


				sceneObject.GetComponent<Scene1>().dragdestroy (gameObject);
				sceneObject.GetComponent<Scene1> ().mixer_drag ();


			}



		}







		//-------------------Kich Hoat Nut Khac------------------------

		if (ActionMoveEvent != null)
			ActionMoveEvent();
		}

	//--------Ham Nhan chuot Len------------

	void OnMouseUp() {
		Cursor.visible = true;
		// The object returns to its press position whether or not it reached the target area.
		transform.position = setPosOnUP;

		//=======================
		//Trigger on Mouse UP
		//=======================

		if (transform.name == "Flour") {


			sceneObject.GetComponent<Scene1> ().Scalebuttoneffect (gameObject);
			// This restores the normal sorting order after the raised order of 10 used while
			// dragging.
			gameObject.GetComponent<tk2dSprite>().SortingOrder=2;


		}

		else if (transform.name == "Water_Bottle") {


			sceneObject.GetComponent<Scene1> ().Scalebuttoneffect (gameObject);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=2;

		}

		else if (transform.name == "Wheat") {


			sceneObject.GetComponent<Scene1> ().Scalebuttoneffect (gameObject);

			gameObject.GetComponent<tk2dSprite>().SortingOrder=2;
		}

		else if (transform.name == "Milk") {


			sceneObject.GetComponent<Scene1> ().Scalebuttoneffect (gameObject);

			gameObject.GetComponent<tk2dSprite>().SortingOrder=2;
		}
		else if (transform.name == "Egg") {


			sceneObject.GetComponent<Scene1> ().Scalebuttoneffect (gameObject);

		}

		else if (transform.name == "Mixer") {


			sceneObject.GetComponent<Scene1> ().Scalebuttoneffect (gameObject);

		}





		//-------------------Kich Hoat Nut Khac------------------------

		if (ActionUpEvent != null)
			ActionUpEvent();
		}

	}
