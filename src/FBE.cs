using UnityEngine;

public class FBE : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Stretches to 0.94 wide by 1.11 tall over half a second, then ping-pongs back forever, so
		// the button pulses with a squash-and-stretch look.
		iTween.ScaleTo (gameObject, iTween.Hash (
			"x", 0.94f,
			"y", 1.11f, 
			"time", 0.5f, 
			"easetype", iTween.EaseType.easeOutElastic,
			"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
