/*
 * Rotates the object about the named axis after a half-second wait, then destroys this component.
 * The static isSlideEffectDone is cleared when the coroutine starts and set again by rotateDone,
 * which the tween calls on completion. Other code can poll that flag to see whether a slide is
 * still running.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	
	float angle;
	float time;
	float speed;
	string axis;
	
	public static bool isSlideEffectDone = true;
	
	public SlideEffect(float angle,float time,float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(slideEffect(angle, time, speed, axis));
	}
	
	IEnumerator slideEffect(float angle,float time,float speed, string axis)
	{
		isSlideEffectDone = false; 
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(gameObject,iTween.Hash(
			axis, angle,
			"time",time,
			"speed", speed,
			"onComplete","rotateDone",
			"onCompleteTarget", gameObject));
		yield return new WaitForSeconds(time);
		Destroy(gameObject.GetComponent<SlideEffect>());
	}
	
	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}
	
	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
