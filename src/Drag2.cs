using System;
using UnityEngine;


[RequireComponent(typeof(BoxCollider2D))]
public class Drag2: MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;

	public static Vector2 setPosOnUP;

	private GameObject sceneObject;

	// Liên kết các hàm do người lập trình khác tạo ra

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	void Awake() {

		// Needs an object named SceneNo3 carrying Scene3.
		sceneObject = GameObject.Find("SceneNo3");

		
	}

	//--------Ham Nhan Chuot------------
	void OnMouseDown() {
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));

		setPosOnUP = gameObject.transform.position;

		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();


		//====================
		// Dieu Kien Hien Nut
		//====================

		//---------------------Scene 3------------------------

		if (transform.name == "Tray") {
			
			sceneObject.GetComponent<Scene3> ().Scalebuttoneffectdestroy (gameObject);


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


		if (transform.name == "Tray") {

			// Oven drop area: x from -2.17 to 2.17, y from -2.09 to 0.59. Only dragdestroy is
			// called here, on every frame the tray is inside.
			if (transform.position.x > -2.17f && transform.position.x <  2.17f && transform.position.y < 0.59f && transform.position.y > -2.09f) {


				sceneObject.GetComponent<Scene3>().dragdestroy (gameObject);



			}


		} 

	








		//-------------------Kich Hoat Nut Khac------------------------

		if (ActionMoveEvent != null)
			ActionMoveEvent();
		}

	//--------Ham Nhan chuot Len------------

	void OnMouseUp() {
		Cursor.visible = true;
		// The tray always snaps back to its press position.
		transform.position = setPosOnUP;

		//=======================
		//Trigger on Mouse UP
		//=======================

		if (transform.name == "Tray") {


			sceneObject.GetComponent<Scene3> ().Scalebuttoneffect (gameObject);


		}

		//-------------------Kich Hoat Nut Khac------------------------

		if (ActionUpEvent != null)
			ActionUpEvent();
		}

	}
