using UnityEngine;

public class RightArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Nudges 0.2 units left of the starting spot and back, forever, so the arrow bobs.
		iTween.MoveTo (gameObject, iTween.Hash (
			"position", new Vector3 (gameObject.transform.position.x-0.2f, gameObject.transform.position.y, 0), 
			"easeType", iTween.EaseType.easeOutSine, 
			"time", 0.5f, 
			"loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
