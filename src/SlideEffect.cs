using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

	float angle;
	float time;
	float speed;
	string axis;

	public SlideEffect(float angle,float time,float speed, string axis){
	
			this.angle    = angle;
			this.time     = time;
			this.axis     = axis;
			this.speed    = speed;
	}

	/// <summary>
	/// Static, so one flag is shared by every SlideEffect. It is true until a slide starts.
	/// </summary>
	public static bool isSlideEffectDone = true;


	// Use this for initialization
	void Start () {
	

		
	}

	/// <summary>
	/// Clears the shared flag and waits 0.5 seconds before rotating. The component removes itself
	/// once the rotation is done.
	/// </summary>
	IEnumerator slideEffect(float angle,float time ,float speed,string axis) {
		
		
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
	
		iTween.RotateTo(gameObject,iTween.Hash(axis,angle,"time",time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		while (!isSlideEffectDone)
			yield return null;

		Destroy (gameObject.GetComponent <SlideEffect>());

	}

	/// <summary>
	/// Sets the shared flag back to true. It is named as the onComplete callback above.
	/// </summary>
	public static void rotateDone(){

		SlideEffect.isSlideEffectDone = true;
	
	}

	~SlideEffect(){
		angle = 0f;
		speed = 0f;
		time = 0f;
		axis = null;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
}
