/*
 * Runs the baking step. On start it lays four copies of the chosen shape prefab onto the Tray. The
 * oven button handler then starts a ten-second bar tween, and three seconds in, a coroutine swaps
 * every Tray child to its baked biscuit sprite. When the bar tween completes, iTween calls
 * oven_open on this object, which stops the machine sounds, hides the oven door and reveals the
 * Next_Button. GameManager.Instance.shape_selection is read in both Start and the coroutine, so it
 * must not change between them or the baked sprite will not match the placed shapes.
 */
using UnityEngine;
using System.Collections;

public class Scene3 : MonoBehaviour {
	/// <summary>
	/// Start places one of these four shape prefabs on the Tray according to shape_selection 1 to
	/// 4. oven_door is shown while baking and hidden when the bar finishes.
	/// </summary>
	public GameObject foot_prefab,bone_prefab,round_prefab,cat_prefab,oven_door; 
	/// <summary>
	/// Holds only the most recently spawned instance, because each spawn overwrites it after
	/// parenting. The tray items themselves are reached later through Tray's children.
	/// </summary>
	GameObject prefab_holder;
	/// <summary>
	/// hi is activated at the end of Start, then hidden with its iTween disabled once the oven is
	/// switched on.
	/// </summary>
	public GameObject hi,hi2,hi3;
	int oven;
	/// <summary>
	/// Adds a ScaleBtnEffect to the given object; Scalebuttoneffectdestroy undoes it.
	/// </summary>
	public void Scalebuttoneffect(GameObject Givenobject)
	{
		Givenobject.AddComponent<ScaleBtnEffect>();
	}
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{
		// Removes the effect, stops every iTween running on the object, then tweens it back to
		// scale 1 on x and y so an interrupted pulse does not leave the button at an in-between
		// size.
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject,iTween.Hash("x",1f,"y",1f));
	}
	public void drag(GameObject Givenobject)
	{
		// Adds a Drag2 component to the object; dragdestroy removes it again.
		Givenobject.AddComponent<Drag2>();
	}
	public void dragdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<Drag2>());
	}
	// Use this for initialization
	void Start () {
		// Each branch spawns four instances of one prefab at fixed world positions, sets them to
		// 0.5 scale with z 0 and parents them under Tray, which the oven coroutine later walks. A
		// shape_selection outside 1 to 4 spawns nothing and leaves the Tray empty.
		if(GameManager.Instance.shape_selection == 1){
			prefab_holder = Instantiate(foot_prefab, new Vector3(-1.27f, 0.34f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			// Assigning transform.parent keeps the world position and scale, so the scale set just
			// before is preserved in world terms and the local values are adjusted to Tray's
			// transform.
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;

			prefab_holder = Instantiate(foot_prefab, new Vector3(0.02f, 0.32f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(foot_prefab, new Vector3(-1.3f, -0.26f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(foot_prefab, new Vector3(0.1f, -0.24f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
		}
		else if(GameManager.Instance.shape_selection == 2){
			prefab_holder = Instantiate(bone_prefab, new Vector3(-1.488933f, 0.21f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(bone_prefab, new Vector3(-0.2791945f, 0.2212461f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(bone_prefab, new Vector3(-0.8801312f, -0.278691f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(bone_prefab, new Vector3(0.2484317f, -0.3024606f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
		}
		else if(GameManager.Instance.shape_selection == 3){
			prefab_holder = Instantiate(round_prefab, new Vector3(-1.572f, 0.26f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(round_prefab, new Vector3(-0.344f, 0.283f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(round_prefab, new Vector3(-0.9517576f, -0.24f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(round_prefab, new Vector3(0.31f, -0.22f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
		}
		else if(GameManager.Instance.shape_selection == 4){
			prefab_holder = Instantiate(cat_prefab, new Vector3(-1.506156f, 0.2774088f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(cat_prefab, new Vector3(-0.2691033f, 0.2725912f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(cat_prefab, new Vector3(-0.8925865f, -0.2174087f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
			
			prefab_holder = Instantiate(cat_prefab, new Vector3(0.3123269f, -0.2648176f), Quaternion.identity);
			prefab_holder.transform.localScale = new Vector3(0.5f,0.5f,0f);
			prefab_holder.transform.parent = GameObject.Find("Tray").transform;
		}
		// hi is shown only after the tray has been filled.
		hi.SetActive(true);
	}
	void Update () {
	
	}
	/// <summary>
	/// Starts baking. The oven button's tk2dButton is disabled so the sequence cannot be restarted
	/// while the bar is moving, and its sprite switches to button-on.
	/// </summary>
	void onoffbutton()
	{
		hi.GetComponent<iTween>().enabled = false;
		hi.SetActive(false);
		oven_door.SetActive(true);
		GameObject.Find("Oven_Button_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Oven_Button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Oven_Button").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Oven_Button").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("button-on"));
		GameObject.Find("Loading_Bar_Sound").GetComponent<AudioSource>().Play();
		// Moves Bar_Cookie to x 2.31, linear, over 10 seconds. On arrival iTween sends oven_open
		// to this gameObject, so the 3 second sprite swap happens well before the door opens.
		iTween.MoveTo(GameObject.Find("Bar_Cookie"),iTween.Hash("x",2.31f,"time",10f,"easetype",iTween.EaseType.linear,"oncomplete","oven_open","oncompletetarget",gameObject));
		GameObject.Find("Machine_Sound").GetComponent<AudioSource>().Play();
		// Runs alongside the bar tween rather than after it.
		StartCoroutine(oven_door_change());
	}
	/// <summary>
	/// After 3 seconds, switches every child of Tray to the baked sprite for the current shape and
	/// shrinks it to local scale 0.18. The sprite names do not follow selection order: 1 uses
	/// biscuit-3, 2 uses biscuit-1, 3 uses biscuit-2 and 4 uses biscuit-4.
	/// </summary>
	IEnumerator oven_door_change(){
		yield return new WaitForSeconds(3f);
		if(GameManager.Instance.shape_selection == 1){
			// Only Tray's direct children are changed, so the shapes must be its immediate
			// children, as Start makes them.
			for(int i = 0 ;i<GameObject.Find("Tray").transform.childCount;i++){
				GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("biscuit-3"));
				GameObject.Find("Tray").transform.GetChild(i).transform.localScale = new Vector3(0.18f,0.18f,0);
			}
		}
		else if(GameManager.Instance.shape_selection == 2){
			for(int i = 0 ;i<GameObject.Find("Tray").transform.childCount;i++){
				GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("biscuit-1"));
				GameObject.Find("Tray").transform.GetChild(i).transform.localScale = new Vector3(0.18f,0.18f,0);
			}
		}
		else if(GameManager.Instance.shape_selection == 3){
			for(int i = 0 ;i<GameObject.Find("Tray").transform.childCount;i++){
				GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("biscuit-2"));
				GameObject.Find("Tray").transform.GetChild(i).transform.localScale = new Vector3(0.18f,0.18f,0);
			}
		}
		else if(GameManager.Instance.shape_selection == 4){
			for(int i = 0 ;i<GameObject.Find("Tray").transform.childCount;i++){
				GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("biscuit-4"));
				GameObject.Find("Tray").transform.GetChild(i).transform.localScale = new Vector3(0.18f,0.18f,0);
			}
		}
	}
	/// <summary>
	/// iTween calls this at the end of the 10 second bar tween. The oven button sprite returns to
	/// button-off, but nothing here re-enables its tk2dButton.
	/// </summary>
	void oven_open(){
		GameObject.Find("Machine_Sound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Loading_Bar_Sound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Timer_End").GetComponent<AudioSource>().Play();
		GameObject.Find("Oven_Button").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Oven_Button").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("button-off"));
		oven_door.SetActive(false);
		GameObject.Find("Smoke_Particle").GetComponent<ParticleSystem>().Play();
		next_button_appear();
	}
	/// <summary>
	/// Marks the finished bake with three particle bursts and a sound, then tweens Next_Button to
	/// (2.4, 3.8) and to scale 1 on x and y.
	/// </summary>
	void next_button_appear()
	{
		GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Particle3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.4f,"y",3.8f));
		iTween.ScaleTo(GameObject.Find("Next_Button"),iTween.Hash("x",1f,"y",1f));
	}
	/// <summary>
	/// Plays the button sound, loads the build scene with index 4, then calls ShowUnityAd.
	/// </summary>
	void next_scene()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		Application.LoadLevel(4);
		AdsHandler.Instance.ShowUnityAd();
	}
}
