using UnityEngine;

public class Rotation : MonoBehaviour {
	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0f,0f,5f));
		// After a 5 degree tilt, swings to -1000 and back at 85 degrees per second. That is 1005
		// degrees, about 11.8 seconds each way.
		iTween.RotateTo(gameObject, iTween.Hash("z", -1000f, "speed", 85f, "easeType", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
