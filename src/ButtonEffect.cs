using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Sits disabled on the next button; once enabled, pulses x and y to 1.06 and back.
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.06f,"y",1.06f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	
	}

}
