/*
 * Scrolls the material's main texture sideways to animate a background, and starts two named
 * particle systems drawn at sorting order 50. The first offset is saved and put back on disable,
 * since changes to sharedMaterial reach every renderer using it.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {

	public float speed;
	private Vector2 savedOffset;
	// Use this for initialization
	void Start () {
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
		 GameObject.Find ("collision").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder=50;
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().Play ();
		 GameObject.Find ("partical1").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder=50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().Play ();
	}
	
	// Update is called once per frame
	void Update () {
	// Repeat wraps time times speed into [0, 1); e.g. speed 0.2 at 7 seconds gives 1.4, which
	// wraps to 0.4.
	float x1 = Mathf.Repeat(Time.time * speed, 1);
		Debug.Log ("X1 :" + x1);
		Vector2 offset = new Vector2(x1, 0);
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
	}
	void OnDisable() {
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
	}
}
