/*
 * Runs the cookie-eating scene. Start jumps the puppy in, shows the cookie group that matches
 * GameManager.Instance.shape_selection, then jumps the bowl in. Each call to a shape's eat handler
 * sends the next numbered cookie of that shape toward a fixed point while it spins and shrinks,
 * plays sounds and advances the shared counter a. That counter picks the cookie and, on the sixth
 * call, brings up the re-eat button. The re-eat handler slides the puppy and bowl off screen and
 * reloads the current scene after half a second. Scene objects are looked up by name on every
 * call, so renaming any of them in the scene breaks the matching handler.
 */
#pragma warning disable 108

using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using DG.Tweening;

public class Scene6 : MonoBehaviour
{
	/// <summary>
	/// Cookie group objects; Start activates only the one that matches shape_selection 1 to 4, and
	/// any other value leaves all four as they are.
	/// </summary>
	public GameObject foot_cookie;
	public GameObject bone_cookie;
	public GameObject round_cookie;
	public GameObject cat_cookie;
	public GameObject ep;
	/// <summary>
	/// Count of eat calls made since the scene loaded, shared by all four eat handlers. Values 0 to
	/// 7 pick cookies 1 to 8. From 8 on, no cookie moves, but the sounds still play and the count
	/// keeps rising.
	/// </summary>
	public int a = 0;
	
	// Use this for initialization
	IEnumerator Start ()
	{
		// The puppy jump starts half a second after the scene begins.
		yield return new WaitForSeconds (0.5f);
		// DOJump moves Puppy1 to this fixed position in one arc, 3 units high, over 1 second with
		// linear easing.
		GameObject.Find("Puppy1").transform.DOJump(new Vector3(-2.121224f,-0.9192711f,0),3,1,1).SetEase(Ease.Linear);
		yield return new WaitForSeconds (0.5f);
		// Checked only once, after a further half-second wait, so a shape_selection change made
		// later in the scene shows no other cookie group.
		if (GameManager.Instance.shape_selection == 1)
		{
			foot_cookie.SetActive(true);
		}
		else if (GameManager.Instance.shape_selection == 2)
		{
			bone_cookie.SetActive(true);
		}
		else if (GameManager.Instance.shape_selection == 3)
		{
			round_cookie.SetActive(true);
		}
		else if (GameManager.Instance.shape_selection == 4)
		{
			cat_cookie.SetActive(true);
		}
		// The bowl jump starts after the cookie group is shown and takes 1.5 s, with DOTween's
		// default easing because no SetEase is chained.
		GameObject.Find("Bowl").transform.DOJump(new Vector3(1.342762f,-2.681025f,0),3,1,1.5f);
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Plays the button sound and requests scene 0. The Destroy call still runs in this frame,
	/// after the load request.
	/// </summary>
	void home_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		Application.LoadLevel(0);
		Destroy(GameObject.Find("Puppy1"));
	}

	/// <summary>
	/// Same steps as home_btn, but it requests scene 1 instead.
	/// </summary>
	void replay_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		Application.LoadLevel(1);
		Destroy(GameObject.Find("Puppy1"));
	}

	/// <summary>
	/// Opening the page is put off to the wait3 coroutine so the button sound can start first.
	/// </summary>
	void rateus_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		StartCoroutine(wait3());
	}

	/// <summary>
	/// Waits 0.5 s, then opens the store page URL.
	/// </summary>
	IEnumerator wait3()
	{
		yield return new WaitForSeconds (0.5f);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dorrivex.kitty.food.maker.cooking.games");
	}

	/// <summary>
	/// Eats the next foot-shaped cookie. The value of a picks the object, for example a == 2 gives
	/// Foot_Cookie3, and after the animation starts the count goes up by one.
	/// </summary>
	void foot_shape_eat()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();

		if (a == 0)
		{
			// The move to the target takes 0.5 s and the scale to zero takes 2 s, so the cookie
			// reaches the point and then keeps shrinking there.
			iTween.MoveTo(GameObject.Find("Foot_Cookie1"), iTween.Hash("x", -0.991317f, "y", -0.2426178f, "time", 0.5f));
			// No time is given, so the spin to 720 degrees on z uses iTween's default duration.
			iTween.RotateTo(GameObject.Find("Foot_Cookie1"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Foot_Cookie1"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 1)
		{
			iTween.MoveTo(GameObject.Find("Foot_Cookie2"), iTween.Hash("x", -0.991317f, "y", -0.2426178f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Foot_Cookie2"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Foot_Cookie2"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 2)
		{
			iTween.MoveTo(GameObject.Find("Foot_Cookie3"), iTween.Hash("x", -0.991317f, "y", -0.2426178f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Foot_Cookie3"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Foot_Cookie3"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 3)
		{
			iTween.MoveTo(GameObject.Find("Foot_Cookie4"), iTween.Hash("x", -0.991317f, "y", -0.2426178f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Foot_Cookie4"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Foot_Cookie4"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 4)
		{
			iTween.MoveTo(GameObject.Find("Foot_Cookie5"), iTween.Hash("x", -0.991317f, "y", -0.2426178f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Foot_Cookie5"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Foot_Cookie5"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 5)
		{
			iTween.MoveTo(GameObject.Find("Foot_Cookie6"), iTween.Hash("x", -0.991317f, "y", -0.2426178f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Foot_Cookie6"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Foot_Cookie6"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 6)
		{
			iTween.MoveTo(GameObject.Find("Foot_Cookie7"), iTween.Hash("x", -0.991317f, "y", -0.2426178f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Foot_Cookie7"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Foot_Cookie7"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 7)
		{
			iTween.MoveTo(GameObject.Find("Foot_Cookie8"), iTween.Hash("x", -0.991317f, "y", -0.2426178f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Foot_Cookie8"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Foot_Cookie8"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}

		// Tested before a is increased, so the re-eat button comes up on the sixth call, while
		// Foot_Cookie6 is being eaten. The two cookies after it can still be eaten.
		if(a == 5)
		{
			StartCoroutine(button_appear());
		}

		// Played on every call, even when a is past 7 and no cookie moves.
		GameObject.Find("Eat_Sound").GetComponent<AudioSource>().Play();
		// Goes up without limit. Only a scene reload brings it back to its start value.
		a = a + 1;
	}

	/// <summary>
	/// Same steps as foot_shape_eat, using the Bone_Cookie objects and their own target point.
	/// </summary>
	void bone_shape_eat()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		
		if (a == 0)
		{
			iTween.MoveTo(GameObject.Find("Bone_Cookie1"), iTween.Hash("x", -0.9983274f, "y", -0.2446108f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Bone_Cookie1"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Bone_Cookie1"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 1)
		{
			iTween.MoveTo(GameObject.Find("Bone_Cookie2"), iTween.Hash("x", -0.9983274f, "y", -0.2446108f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Bone_Cookie2"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Bone_Cookie2"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 2)
		{
			iTween.MoveTo(GameObject.Find("Bone_Cookie3"), iTween.Hash("x", -0.9983274f, "y", -0.2446108f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Bone_Cookie3"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Bone_Cookie3"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 3)
		{
			iTween.MoveTo(GameObject.Find("Bone_Cookie4"), iTween.Hash("x", -0.9983274f, "y", -0.2446108f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Bone_Cookie4"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Bone_Cookie4"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 4)
		{
			iTween.MoveTo(GameObject.Find("Bone_Cookie5"), iTween.Hash("x", -0.9983274f, "y", -0.2446108f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Bone_Cookie5"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Bone_Cookie5"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 5)
		{
			iTween.MoveTo(GameObject.Find("Bone_Cookie6"), iTween.Hash("x", -0.9983274f, "y", -0.2446108f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Bone_Cookie6"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Bone_Cookie6"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 6)
		{
			iTween.MoveTo(GameObject.Find("Bone_Cookie7"), iTween.Hash("x", -0.9983274f, "y", -0.2446108f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Bone_Cookie7"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Bone_Cookie7"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 7)
		{
			iTween.MoveTo(GameObject.Find("Bone_Cookie8"), iTween.Hash("x", -0.9983274f, "y", -0.2446108f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Bone_Cookie8"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Bone_Cookie8"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}

		// As with the foot shape, the sixth call (a == 5 before the increase) shows the re-eat
		// button.
		if(a == 5)
		{
			StartCoroutine(button_appear());
		}

		GameObject.Find("Eat_Sound").GetComponent<AudioSource>().Play();
		a = a + 1;
	}

	/// <summary>
	/// Same steps as foot_shape_eat, using the Round_Cookie objects and their own target point.
	/// </summary>
	void round_shape_eat()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		
		if (a == 0)
		{
			iTween.MoveTo(GameObject.Find("Round_Cookie1"), iTween.Hash("x", -1.00492f, "y", -0.2629715f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Round_Cookie1"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Round_Cookie1"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 1)
		{
			iTween.MoveTo(GameObject.Find("Round_Cookie2"), iTween.Hash("x", -1.00492f, "y", -0.2629715f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Round_Cookie2"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Round_Cookie2"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 2)
		{
			iTween.MoveTo(GameObject.Find("Round_Cookie3"), iTween.Hash("x", -1.00492f, "y", -0.2629715f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Round_Cookie3"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Round_Cookie3"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 3)
		{
			iTween.MoveTo(GameObject.Find("Round_Cookie4"), iTween.Hash("x", -1.00492f, "y", -0.2629715f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Round_Cookie4"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Round_Cookie4"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 4)
		{
			iTween.MoveTo(GameObject.Find("Round_Cookie5"), iTween.Hash("x", -1.00492f, "y", -0.2629715f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Round_Cookie5"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Round_Cookie5"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 5)
		{
			iTween.MoveTo(GameObject.Find("Round_Cookie6"), iTween.Hash("x", -1.00492f, "y", -0.2629715f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Round_Cookie6"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Round_Cookie6"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 6)
		{
			iTween.MoveTo(GameObject.Find("Round_Cookie7"), iTween.Hash("x", -1.00492f, "y", -0.2629715f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Round_Cookie7"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Round_Cookie7"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 7)
		{
			iTween.MoveTo(GameObject.Find("Round_Cookie8"), iTween.Hash("x", -1.00492f, "y", -0.2629715f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Round_Cookie8"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Round_Cookie8"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}

		if(a == 5)
		{
			StartCoroutine(button_appear());
		}

		GameObject.Find("Eat_Sound").GetComponent<AudioSource>().Play();
		a = a + 1;
	}

	/// <summary>
	/// Same steps as foot_shape_eat, using the Cat_Cookie objects and their own target point.
	/// </summary>
	void cat_shape_eat()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		
		if (a == 0)
		{
			iTween.MoveTo(GameObject.Find("Cat_Cookie1"), iTween.Hash("x", -0.858296f, "y", -0.2355445f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Cat_Cookie1"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Cat_Cookie1"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 1)
		{
			iTween.MoveTo(GameObject.Find("Cat_Cookie2"), iTween.Hash("x", -0.858296f, "y", -0.2355445f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Cat_Cookie2"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Cat_Cookie2"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 2)
		{
			iTween.MoveTo(GameObject.Find("Cat_Cookie3"), iTween.Hash("x", -0.858296f, "y", -0.2355445f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Cat_Cookie3"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Cat_Cookie3"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 3)
		{
			iTween.MoveTo(GameObject.Find("Cat_Cookie4"), iTween.Hash("x", -0.858296f, "y", -0.2355445f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Cat_Cookie4"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Cat_Cookie4"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 4)
		{
			iTween.MoveTo(GameObject.Find("Cat_Cookie5"), iTween.Hash("x", -0.858296f, "y", -0.2355445f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Cat_Cookie5"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Cat_Cookie5"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 5)
		{
			iTween.MoveTo(GameObject.Find("Cat_Cookie6"), iTween.Hash("x", -0.858296f, "y", -0.2355445f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Cat_Cookie6"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Cat_Cookie6"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 6)
		{
			iTween.MoveTo(GameObject.Find("Cat_Cookie7"), iTween.Hash("x", -0.858296f, "y", -0.2355445f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Cat_Cookie7"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Cat_Cookie7"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		else if (a == 7)
		{
			iTween.MoveTo(GameObject.Find("Cat_Cookie8"), iTween.Hash("x", -0.858296f, "y", -0.2355445f, "time", 0.5f));
			iTween.RotateTo(GameObject.Find("Cat_Cookie8"), iTween.Hash("z", 720f));
			iTween.ScaleTo(GameObject.Find("Cat_Cookie8"), iTween.Hash("x", 0f, "y", 0f, "time", 2f));
		}
		
		if(a == 5)
		{
			StartCoroutine(button_appear());
		}
		
		GameObject.Find("Eat_Sound").GetComponent<AudioSource>().Play();
		a = a + 1;
	}

	/// <summary>
	/// Slides Puppy1 left and the Bowl right along x only, with iTween's default time. It then
	/// reloads this scene through waity, which resets a and the shown cookie group.
	/// </summary>
	void re_eat_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Puppy1"), iTween.Hash("x", -10f));
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("x", 10f));
		StartCoroutine(waity());
	}

	/// <summary>
	/// The 0.5 s delay lets the slide-out tweens play before the reload.
	/// </summary>
	IEnumerator waity()
	{
		yield return new WaitForSeconds (0.5f);
		// Reloading the loaded scene runs Start again, so the puppy, the cookie and the bowl are
		// brought in once more.
		Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// Started from any eat handler when a is 5. Scales the button to full size with iTween's
	/// default time.
	/// </summary>
	IEnumerator button_appear()
	{
		iTween.ScaleTo(GameObject.Find("Re_Eat_Button"), iTween.Hash("x", 1f, "y", 1f));
		yield return new WaitForSeconds (0.5f);
		// Sets the box collider size half a second after the scale-up begins. This is the size the
		// button's collider has for taps after that point.
		GameObject.Find("Re_Eat_Button").GetComponent<BoxCollider>().size = new Vector3(1.89f,1.8f,0);
	}

	/// <summary>
	/// Plays the cat sound and shakes the puppy for 1 second. The shake has strength 0.5, vibrato
	/// 10 and randomness 90, with linear easing.
	/// </summary>
	void cat()
	{
		GameObject.Find ("Cat_Sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find("Puppy1").transform.DOShakePosition(1,0.5f,10,90).SetEase(Ease.Linear);
	}
}
