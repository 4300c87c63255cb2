/*
 * Spins the object about z without end, looping a linear tween of three full turns.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour {
	void Start() {
		transform.Rotate(Vector3.zero);
		iTween.RotateTo( gameObject, iTween.Hash(
			"z", -1080f,
			"loopType",iTween.LoopType.loop,
			"speed", 295f,
			"easeType",iTween.EaseType.linear));
	}
	void Update () {
	}
	
}
