using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Slides 0.2 right and back forever, with z forced to 0. In iTween, speed overrides time.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y,0f),"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong,"speed",1f));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
