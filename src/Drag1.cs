/*
 * Gives the second scene's Roller and Shape1 to Shape4 objects the same press, drag and release
 * handling, reporting to the Scene2 component on "SceneNo2". On press, only Roller gets
 * Scalebuttoneffectdestroy. While dragging inside the rectangle x -2.83 to 2.65 and y -2.68 to
 * 2.5, Roller calls dragdestroy and roller_drag, and any shape calls dragdestroy and shape1_drag.
 * On release, every object returns to its press position, and only Roller gets Scalebuttoneffect.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(BoxCollider2D))]
public class Drag1: MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;

	/// <summary>
	/// This is a static field of its own, apart from Drag's, and it is shared by all Drag1
	/// instances.
	/// </summary>
	public static Vector2 setPosOnUP;

	private GameObject sceneObject;

	// Liên kết các hàm do người lập trình khác tạo ra

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	void Awake() {

		// Each Scene2 call below depends on an object named "SceneNo2" that carries that
		// component.
		sceneObject = GameObject.Find("SceneNo2");

		
	}

	//--------Ham Nhan Chuot------------
	void OnMouseDown() {
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));

		setPosOnUP = gameObject.transform.position;

		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();


		//====================
		// Dieu Kien Hien Nut
		//====================

		//---------------------Scene 2------------------------

		if (transform.name == "Roller") {
			
			sceneObject.GetComponent<Scene2> ().Scalebuttoneffectdestroy (gameObject);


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


		// This check and the shape check are separate ifs, but the names are distinct, so at most
		// one branch runs per frame.
		if (transform.name == "Roller") {

			if (transform.position.x > -2.83f && transform.position.x <  2.65f && transform.position.y < 2.5f && transform.position.y > -2.68f) {


				sceneObject.GetComponent<Scene2>().dragdestroy (gameObject);

				sceneObject.GetComponent<Scene2> ().roller_drag ();


			}


		} 

		// All four shape names lead to the same shape1_drag call.
		if (transform.name == "Shape1" || transform.name == "Shape2" || transform.name == "Shape3" || transform.name == "Shape4") {

			if (transform.position.x > -2.83f && transform.position.x <  2.65f && transform.position.y < 2.5f && transform.position.y > -2.68f) {


				sceneObject.GetComponent<Scene2>().dragdestroy (gameObject);

				sceneObject.GetComponent<Scene2> ().shape1_drag();


			}


		} 








		//-------------------Kich Hoat Nut Khac------------------------

		if (ActionMoveEvent != null)
			ActionMoveEvent();
		}

	//--------Ham Nhan chuot Len------------

	void OnMouseUp() {
		Cursor.visible = true;
		// The object snaps back even after a drop inside the rectangle.
		transform.position = setPosOnUP;

		//=======================
		//Trigger on Mouse UP
		//=======================

		if (transform.name == "Roller") {


			sceneObject.GetComponent<Scene2> ().Scalebuttoneffect (gameObject);


		}

	

		//-------------------Kich Hoat Nut Khac------------------------

		if (ActionUpEvent != null)
			ActionUpEvent();
		}

	}
