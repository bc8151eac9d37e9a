/*
 * Runs the dress-up step. The puppy jumps in, and the necklace and hat buttons open scroll panels
 * whose items call Creat_NecklaceObj or Creat_HatObj with a 1-based index. Each pick replaces
 * whatever sits under the Necklace or Hats parent with a new instance that jumps from the pointer
 * to a fixed spot. Each pick also increments GameManager.Instance.ing_count, which Start resets to
 * zero. Once that count reaches two, next_btn_appear reveals the Next_Button a single time,
 * guarded by the field a. Pause and resume coroutines swap which buttons respond and hide or show
 * mainpanel; pausing also shows an ad.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class Scene4 : MonoBehaviour {

	/// <summary>
	/// panel2 holds the necklace choices and panel3 the hat choices. The two toggle handlers show
	/// only one of them at a time.
	/// </summary>
	public GameObject panel2,panel3,mainpanel;
	/// <summary>
	/// Indexed by btn - 1, so a picker sending 1 uses element 0; btn must run from 1 to the array
	/// length.
	/// </summary>
	public GameObject[] Necklace_Array;
	public GameObject[] Hat_Array;
	/// <summary>
	/// Counts how many times the Next_Button reveal has run; next_btn_appear acts only while it is
	/// 0.
	/// </summary>
	int a;
	public UnityEngine.UI.ScrollRect scrollrect2;
	public UnityEngine.UI.ScrollRect scrollrect3;
	/// <summary>
	/// screenPoint.z supplies the depth given to ScreenToWorldPoint, and offset is added in screen
	/// space when a picked item is placed.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 curScreenPoint;
	GameObject Obj_1;
	Vector3 offset;
	// Use this for initialization
	void Start () {
		// Reset so that picks from an earlier visit to this scene do not count toward revealing
		// the Next_Button.
		GameManager.Instance.ing_count = 0;
		// One linear jump of power 2, lasting 1 second, into the puppy's resting spot.
		GameObject.Find("Puppy1").transform.DOJump(new Vector3(-0.5861111f, -1.459075f, 0f), 2.0f, 1, 1f, false).SetEase(Ease.Linear);
		StartCoroutine(wait1());
	}
	/// <summary>
	/// Half a second after start, widens the BoxColliders of both picker buttons to 1.632 on x and
	/// y.
	/// </summary>
	IEnumerator wait1(){
		yield return new WaitForSeconds(0.50f);
		GameObject.Find("Neclace_Button").GetComponent<BoxCollider>().size = new Vector3(1.632f,1.632f,0f);
		GameObject.Find("Hat_Button").GetComponent<BoxCollider>().size = new Vector3(1.632f,1.632f,0f);
	}
	/// <summary>
	/// Alternates ad calls through the PlayerPrefs key Value. A stored 1 calls ShowUnityAd and
	/// writes 2; anything else, including the default 0, calls ShowChartbost and writes 1, so
	/// consecutive pauses swap between them. It then grows P_Bg after a 0.5 second delay, lets only
	/// the resume button respond, and hides mainpanel after 0.5 seconds.
	/// </summary>
	IEnumerator Paused_Fun()
	{
		if(PlayerPrefs.GetInt("Value",0) == 1){
			AdsHandler.Instance.ShowUnityAd();
			PlayerPrefs.SetInt("Value",2);
		}
		else{
			AdsHandler.Instance.ShowChartbost();
			PlayerPrefs.SetInt("Value",1);
		}
		Debug.Log("Paused Fun Activate");
		iTween.ScaleTo(GameObject.Find("P_Bg"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easeType",iTween.EaseType.easeOutBack,"delay",0.5f));
		
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find("Neclace_Button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Hat_Button").GetComponent<tk2dButton>().enabled = false;
		
		yield return new WaitForSeconds(0.5f);
		mainpanel.SetActive(false);
	}
	
	/// <summary>
	/// Mirrors Paused_Fun without the ad. P_Bg shrinks to zero over 0.5 seconds after a 0.5 second
	/// delay, so the 1 second wait brings mainpanel back as the shrink finishes.
	/// </summary>
	IEnumerator Resume_Fun()
	{
		Debug.Log("Resume Fun Activate");
		iTween.ScaleTo(GameObject.Find("P_Bg"),iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.5f,"easeType",iTween.EaseType.easeInBack,"delay",0.5f));
		
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("Neclace_Button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Hat_Button").GetComponent<tk2dButton>().enabled = true;
		
		yield return new WaitForSeconds(1f);
		mainpanel.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Waits 0.5 seconds, then moves the horizontal scroll from startPosition to endPosition over
	/// duration seconds, one step per frame. With duration 1 at 60 frames per second, t0 grows by
	/// about 0.0167 per frame and passes 1 after about 60 frames. Mathf.Lerp clamps t0 to 1, so the
	/// last frame lands exactly on endPosition. A duration of 0 makes the step infinite, which
	/// finishes on the first frame.
	/// </summary>
	IEnumerator AutoScroll(UnityEngine.UI.ScrollRect scrollRect, float startPosition, float endPosition, float duration)
	{
		yield return new WaitForSeconds(0.5f);
		print("L");
		float t0 = 0;
		while (t0 < 1)
		{
			t0 += Time.deltaTime / duration;
			scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t0);
			yield return null;
		}
	}
	void necklace_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		// If panel3 was open it has just been deactivated, so the second check always passes.
		// Every press shows panel2 and scrolls it from 0 to 1 over one second.
		if(panel3.activeInHierarchy){
			panel3.SetActive(false);
		}
		if(!panel3.activeInHierarchy){
			panel2.SetActive(true);
			StartCoroutine(AutoScroll(scrollrect2, 0, 1, 1));
		}
	}
	void hat_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		// Same pattern as necklace_btn with the panels swapped, so every press shows panel3.
		if(panel2.activeInHierarchy){
			panel2.SetActive(false);
		}
		if(!panel2.activeInHierarchy){
			panel3.SetActive(true);
			StartCoroutine(AutoScroll(scrollrect3, 0, 1, 1));
		}
	}
	public void Creat_NecklaceObj (int btn){
		// Destroy is deferred to the end of the frame, so childCount stays steady during the loop.
		// Once the frame ends, only the necklace added below remains under Necklace.
		for(int i=0;i<GameObject.Find("Necklace").transform.childCount;i++){
			Destroy(GameObject.Find("Necklace").transform.GetChild(i).gameObject);
		}
		GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
		// Converts the pointer position to world space so the new item starts where the player
		// tapped.
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint + offset);
		Obj_1 = Instantiate(Necklace_Array[btn-1]);
		Obj_1.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
		Obj_1.transform.parent = GameObject.Find("Necklace").transform;
		// Each index jumps to its own local position under Necklace with power 3, one jump, over
		// one second, linear. An index above 8 that is still within the array stays at the
		// pointer.
		if(btn == 1){
			Obj_1.transform.DOLocalJump(new Vector3(1.708793f, -0.1041371f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 2){
			Obj_1.transform.DOLocalJump(new Vector3(1.685957f, -0.1194093f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 3){
			Obj_1.transform.DOLocalJump(new Vector3(1.684939f, -0.1003549f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 4){
			Obj_1.transform.DOLocalJump(new Vector3(1.656285f, -0.1173735f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 5){
			Obj_1.transform.DOLocalJump(new Vector3(1.717375f, -0.105446f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 6){
			Obj_1.transform.DOLocalJump(new Vector3(1.740211f, -0.1521364f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 7){
			Obj_1.transform.DOLocalJump(new Vector3(1.732357f, -0.1361368f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 8){
			Obj_1.transform.DOLocalJump(new Vector3(1.707775f, -0.1064643f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		// Scales the new item to 1 on x and y over half a second, starting from the prefab's own
		// scale.
		iTween.ScaleTo(Obj_1,iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.linear));
		// Every pick counts, including one that replaces an earlier necklace, so two necklace
		// picks alone reach the threshold of 2.
		GameManager.Instance.ing_count = GameManager.Instance.ing_count+1;
		next_btn_appear();
	}
	/// <summary>
	/// Same flow as Creat_NecklaceObj but for hats: Hats is the parent, Hat_Array is indexed by btn
	/// - 1, and the jump targets sit about 1.3 to 1.6 above the Hats origin.
	/// </summary>
	public void Creat_HatObj (int btn){
		for(int i=0;i<GameObject.Find("Hats").transform.childCount;i++){
			Destroy(GameObject.Find("Hats").transform.GetChild(i).gameObject);
		}
		GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint + offset);
		Obj_1 = Instantiate(Hat_Array[btn-1]);
		Obj_1.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
		Obj_1.transform.parent = GameObject.Find("Hats").transform;
		if(btn == 1){
			Obj_1.transform.DOLocalJump(new Vector3(-0.03612101f, 1.387305f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 2){
			Obj_1.transform.DOLocalJump(new Vector3(-0.1364321f, 1.487501f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 3){
			Obj_1.transform.DOLocalJump(new Vector3(-0.1957781f, 1.579325f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 4){
			Obj_1.transform.DOLocalJump(new Vector3(-0.1078136f, 1.468948f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 5){
			Obj_1.transform.DOLocalJump(new Vector3(-0.09766567f, 1.496584f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 6){
			Obj_1.transform.DOLocalJump(new Vector3(-0.106234f, 1.496583f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 7){
			Obj_1.transform.DOLocalJump(new Vector3(-0.1288738f, 1.400854f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		else if(btn == 8){
			Obj_1.transform.DOLocalJump(new Vector3(-0.02780902f, 1.315961f, 0), 3.0f, 1, 1f, false).SetEase(Ease.Linear);
		}
		iTween.ScaleTo(Obj_1,iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.linear));
		GameManager.Instance.ing_count = GameManager.Instance.ing_count+1;
		next_btn_appear();
	}
	/// <summary>
	/// Reveals the Next_Button once ing_count is at least 2. Incrementing a stops later picks from
	/// replaying the sound and tween. When the scale tween completes, it calls next_btn on this
	/// object, which enables the button's ButtonEffect.
	/// </summary>
	void next_btn_appear(){
		if(GameManager.Instance.ing_count >= 2 && a == 0){
			GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(GameObject.Find("Next_Button"),iTween.Hash("x",1f,"y",1f,"oncomplete","next_btn","oncompletetarget",gameObject));
			// The Vector2 converts to a Vector3 with z 0, giving the collider a 1.36 by 1.36 face.
			GameObject.Find("Next_Button").GetComponent<BoxCollider>().size = new Vector2(1.36f,1.36f);
			a = a+1;
		}
	}
	void next_btn(){
		GameObject.Find("Next_Button").GetComponent<ButtonEffect>().enabled = true;
	}
	/// <summary>
	/// Puppy1 is kept across the load with DontDestroyOnLoad and moved to local x -10 before build
	/// scene 5 loads; ShowIntestitial is called after the load call.
	/// </summary>
	void next_scene(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		DontDestroyOnLoad(GameObject.Find("Puppy1"));
		GameObject.Find("Puppy1").transform.localPosition = new Vector3(-10f,0f,0f);
		Application.LoadLevel(5);
		AdsHandler.Instance.ShowIntestitial();
	}
	/// <summary>
	/// Plays Cat_Sound and shakes Puppy1 for 1 second with strength 0.5, vibrato 10 and randomness
	/// 90.
	/// </summary>
	void cat()
	{
		GameObject.Find("Cat_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Puppy1").transform.DOShakePosition(1f, 0.5f, 10, 90, false).SetEase(Ease.Linear);
	}
}
