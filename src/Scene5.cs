/*
 * Lets the player pick items from three prefab lists (glasses, necklaces, hats) and places them on
 * Puppy2. Start resets the shared GameManager pick counter and makes Puppy2 jump into place. The
 * three category handlers each show one of three scroll panels and scroll it automatically. Each
 * Creat_ method clears its holder object, spawns the chosen prefab at the pointer, makes it jump
 * to a fixed local spot and raises the counter. When the counter reaches three, the Next button
 * grows in, and next_scene carries Puppy2 into scene 6.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class Scene5 : MonoBehaviour
{
	public  GameObject panel1,panel2,panel3;
	/// <summary>
	/// The three prefab lists are indexed by btn-1, so the buttons pass 1-based numbers. A btn of 0
	/// or past the length throws before anything is spawned.
	/// </summary>
	public  GameObject  []Glasses_Array;
	public  GameObject  []Necklace_Array;
	public  GameObject  []Hat_Array;

	public  ScrollRect scrollrect1,scrollrect2,scrollrect3;

	public  GameObject mainpanel;

	/// <summary>
	/// Latch for next_btn_appear. It goes from 0 to 1 the first time the threshold is met, so the
	/// Next button appears only once in this scene instance.
	/// </summary>
	int a=0;
	/// <summary>
	/// screenPoint and offset are never assigned in this class, so they stay at zero when the
	/// Creat_ methods use them.
	/// </summary>
	Vector3 screenPoint,curScreenPoint;
	GameObject Obj_1;
	Vector3 offset;
	// Use this for initialization

	void Start ()
	{
		// Moves Puppy1 far to the left, out of the play area; only Puppy2 takes part in this
		// scene.
		GameObject.Find ("Puppy1").transform.localPosition = new Vector3 (-10, 0, 0);

		// Resets the pick counter that the Creat_ methods raise and next_btn_appear tests.
		GameManager.Instance.ing_count = 0;

		// DOTween jump to the shown position with jump power 2 and one hop, lasting 1 second.
		GameObject.Find ("Puppy2").transform.DOJump (new Vector3 (0.6091497f,-1.696428f,0), 2, 1, 1f, false).SetEase (Ease.Linear);

		StartCoroutine (wait1 ());

	}
	IEnumerator wait1()
	{
		// The three category colliders are resized half a second after Start. Until then they keep
		// whatever size the scene gives them.
		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("Glasses_Button").GetComponent<BoxCollider> ().size = new Vector3 (1.632f, 1.632f, 0);
		GameObject.Find ("Neclace_Button").GetComponent<BoxCollider> ().size =new Vector3 ( 1.632f, 1.632f, 0);
		GameObject.Find ("Hat_Button").GetComponent<BoxCollider> ().size = new Vector3 (1.632f, 1.632f, 0);


	}
	IEnumerator Paused_Fun()
	{

		// Alternates ad providers through the saved "Value" key. With the default 0 or a stored 2
		// the else branch runs and stores 1; the next pause sees 1, shows the other ad and stores
		// 2.
		if(PlayerPrefs.GetInt("Value",0)==1)
		{
			AdsHandler.Instance.ShowUnityAd();
			PlayerPrefs.SetInt("Value",2);
		}
		else
		{	
			AdsHandler.Instance.ShowChartbost();
			PlayerPrefs.SetInt("Value",1);

		}
		Debug.Log ("Paused Fun Activate");

		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));

		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find("P_Resume_X").GetComponent<tk2dButton> ().enabled=true;

		GameObject.Find ("Glasses_Button").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("Neclace_Button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Hat_Button").GetComponent<tk2dButton> ().enabled = false;

		// Waits 0.5 s so mainpanel hides just as P_Bg begins growing after its 0.5 s delay.
		yield return new WaitForSeconds (0.5f);

		mainpanel.SetActive (false);

	}


	IEnumerator Resume_Fun()
	{

		Debug.Log ("Resume Fun Activate");

		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (0, 0, 0), "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.5f));

		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled=true;

		GameObject.Find("P_Resume_X").GetComponent<tk2dButton> ().enabled=false;

		GameObject.Find ("Glasses_Button").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("Neclace_Button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Hat_Button").GetComponent<tk2dButton> ().enabled = true;


		// One second covers the 0.5 s delay plus the 0.5 s shrink of P_Bg, so mainpanel returns
		// only after the pause background has closed.
		yield return new WaitForSeconds (1f);


		mainpanel.SetActive (true);
	}



	void Update ()
	{


	}
	IEnumerator AutoScroll(ScrollRect scrollRect, float startPosition, float endPosition, float duration)
	{
		// The half-second wait lets a freshly activated panel appear before it starts moving.
		yield return new WaitForSeconds (0.5f);

		print ("L");

		float t = 0;
		while (t < 1)
		{

			// t reaches 1 after about duration seconds; for example, with duration 1 at 60 fps,
			// that takes about 60 frames. The last step may push t past 1, but Mathf.Lerp clamps
			// t, so the scroll ends exactly at endPosition.
			t += Time.deltaTime / duration;
			scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
			yield return null;
		}
	}


	void glasses_btn()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		if (panel2.activeInHierarchy || panel3.activeInHierarchy) {
			panel2.SetActive (false);
			panel3.SetActive (false);
		}

		// Both other panels are inactive by this point, so this branch is always taken and the
		// scroll restarts from the left on every press.
		if ((!panel2.activeInHierarchy || !panel3.activeInHierarchy)) {

			panel1.SetActive (true);
			StartCoroutine (AutoScroll(scrollrect1,0 , 1, 1));
		}
	}


	void necklace_btn()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		if (panel1.activeInHierarchy || panel3.activeInHierarchy) {
			panel1.SetActive (false);
			panel3.SetActive (false);
		}

		// As in glasses_btn, this test always passes once panel1 and panel3 have been hidden.
		if ((!panel1.activeInHierarchy || !panel3.activeInHierarchy)) {

			panel2.SetActive (true);
			StartCoroutine (AutoScroll(scrollrect2,0 , 1, 1));
		}

	}
	void hat_btn()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		if (panel1.activeInHierarchy || panel2.activeInHierarchy) {
			panel1.SetActive (false);
			panel2.SetActive (false);
		}

		// As in glasses_btn, this test always passes once panel1 and panel2 have been hidden.
		if ((!panel1.activeInHierarchy || !panel2.activeInHierarchy)) {

			panel3.SetActive (true);
			StartCoroutine (AutoScroll(scrollrect3,0 , 1, 1));
		}

	}





	public void Creat_GlassesObj(int btn)
	{

		// Destroy takes effect at the end of the frame, so childCount and the child indices stay
		// stable while this loop runs. The result is that only one pair of glasses is ever kept.
		for (int i = 0; i < GameObject.Find ("Glasses2").transform.childCount; i++) {
			
			Destroy (GameObject.Find ("Glasses2").transform.GetChild (i).gameObject);
			
		}

		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		// With screenPoint.z at zero the point is converted at depth 0; only x and y are kept
		// below, and z is forced to 0.
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint + offset);
		Obj_1 = Instantiate(Glasses_Array[btn-1]) ;
		Obj_1.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
		// Assigning transform.parent keeps the world position, so the item starts at the tap point
		// and then jumps in local space to its target.
		Obj_1.transform.parent=GameObject.Find("Glasses2").transform;

		// Each item has its own local landing spot, with jump power 3, one hop and 1 second. A btn
		// with no matching case leaves the item where it spawned.
		if (btn == 1) {

			Obj_1.transform.DOLocalJump (new Vector3 (-1.140983f, 1.184834f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 2) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.174046f, 1.193136f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 3) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.183591f , 1.193136f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 4) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.183591f, 1.145411f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 5) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.174046f, 1.145411f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 6) {
			 Obj_1.transform.DOLocalJump (new Vector3 (-1.193136f, 1.164501f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 7) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.174046f, 1.193136f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 8) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.193136f, 1.126321f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 9) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.154956f, 1.126321f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 10) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.164501f, 1.145411f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} 

		// The scale tween waits 0.5 s, so the item grows to 1 on x and y during the second half of
		// the 1-second jump.
		iTween.ScaleTo (Obj_1, iTween.Hash ("x",1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.linear));

		// The counter rises on every pick, including replacements in the same category, so three
		// glasses picks alone reach the threshold.
		GameManager.Instance.ing_count=GameManager.Instance.ing_count+1;

		next_btn_appear ();
	}


	public void Creat_NecklaceObj(int btn)
	{

		// Same deferred-destroy clearing as Creat_GlassesObj, here for the necklace holder.
		for (int i = 0; i < GameObject.Find ("Necklace2").transform.childCount; i++) {

			Destroy (GameObject.Find ("Necklace2").transform.GetChild (i).gameObject);

		}

		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint + offset);
		Obj_1 = Instantiate(Necklace_Array[btn-1]) ;
		Obj_1.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
		Obj_1.transform.parent=GameObject.Find("Necklace2").transform;

		if (btn == 1) {

			Obj_1.transform.DOLocalJump (new Vector3 (-1.188793f, -0.08167291f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 2) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.188793f , -0.0998224f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 3) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.225092f, -0.09074771f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 4) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.070821f, -0.1542708f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 5) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.152494f, -0.1088972f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 6) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.206943f, -0.0725981f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 7) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.14342f, -0.1996447f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 8) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.098046f, -0.1361214f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 9) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.134345f, -0.1270467f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 10) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.225092f, -0.1088971f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} 

		iTween.ScaleTo (Obj_1, iTween.Hash ("x",1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.linear));

		GameManager.Instance.ing_count=GameManager.Instance.ing_count+1;

		next_btn_appear ();
	}


	/// <summary>
	/// Same flow as Creat_GlassesObj but for the hat holder, with 11 landing spots and a scale
	/// delay of 0.6 s instead of 0.5 s.
	/// </summary>
	public void Creat_HatObj(int btn)
	{

		for (int i = 0; i < GameObject.Find ("Hats2").transform.childCount; i++) {

			Destroy (GameObject.Find ("Hats2").transform.GetChild (i).gameObject);

		}

		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint + offset);
		Obj_1 = Instantiate(Hat_Array[btn-1]) ;
		Obj_1.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
		Obj_1.transform.parent=GameObject.Find("Hats2").transform;

		if (btn == 1) {

			Obj_1.transform.DOLocalJump (new Vector3 (-1.07493f, 2.670373f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 2) {
			Obj_1.transform.DOLocalJump (new Vector3(-1.327803f , 2.556859f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 3) {
			Obj_1.transform.DOLocalJump (new Vector3 (-0.9787402f, 2.630346f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 4) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.015484f, 2.77732f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 5) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.144086f, 2.446629f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 6) {
			Obj_1.transform.DOLocalJump (new Vector3 (-0.9971122f, 2.538488f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 7) {
			Obj_1.transform.DOLocalJump (new Vector3 (-0.97874f, 2.556859f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 8) {
			Obj_1.transform.DOLocalJump (new Vector3 (-0.9052541f, 2.703833f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 9) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.070599f, 2.538488f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 10) {
			Obj_1.transform.DOLocalJump (new Vector3 (-0.9971125f, 2.630346f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} else if (btn == 11) {
			Obj_1.transform.DOLocalJump (new Vector3 (-1.125715f, 2.758949f, 0), 3, 1, 1f, false).SetEase (Ease.Linear);
		} 

		iTween.ScaleTo (Obj_1, iTween.Hash ("x",1f, "y", 1f, "time", 0.5f, "delay", 0.6f, "easetype", iTween.EaseType.linear));

		GameManager.Instance.ing_count=GameManager.Instance.ing_count+1;

		next_btn_appear ();
	}


	void next_btn_appear()
	{
		if (GameManager.Instance.ing_count >= 3 && a == 0) {

			GameObject.Find ("Winning_Sound").GetComponent<AudioSource> ().Play ();

			// iTween sends the oncomplete message to this GameObject, so next_btn runs here once
			// the button reaches full scale.
			iTween.ScaleTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 1f, "y", 1f, "oncomplete", "next_btn", "oncompletetarget", this.gameObject));
			// The Vector2 converts to a Vector3 with z set to 0.
			GameObject.Find ("Next_Button").GetComponent<BoxCollider> ().size = new Vector2 (1.360f, 1.360f);
			a++;
		}

	}

	void  next_btn ()
	{
		// ButtonEffect is switched on only after the grow tween finishes, not when the button
		// first appears.
		GameObject.Find ("Next_Button").GetComponent<ButtonEffect> ().enabled = true;
	}

	void next_scene ()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		// Keeps Puppy2, dressed with its parented items, alive across the scene change.
		DontDestroyOnLoad (GameObject.Find ("Puppy2"));
		// Loads the scene at build index 6.
		Application.LoadLevel(6);
		AdsHandler.Instance.ShowIntestitial();
	}

}
