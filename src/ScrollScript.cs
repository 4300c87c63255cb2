/*
 * Moves the object each frame by speed times direction times frame time; the defaults drift it
 * left 3 units per second.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour 
{
	public Vector2 speed = new Vector2(3f, 0f);
	public Vector2 direction = new Vector2(-1f, 0f);
	
	void Update () 
	{
		Vector3 movement = new Vector3(speed.x * direction.x,speed.y * direction.y,0);
		movement *= Time.deltaTime;
		transform.Translate(movement);
	}
}
