/*
 * Tilts the object 5 degrees, then turns it linearly toward -15000 degrees around z, once.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
	void Start() {
		transform.Rotate(new Vector3(0, 0, 5));
		iTween.RotateTo( gameObject, iTween.Hash(
			"z", -15000f,
			"speed", 20f,
			"easeType",iTween.EaseType.linear));
	}
	void Update () {
	}
	
}
