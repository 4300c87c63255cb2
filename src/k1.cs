/*
 * Drags a sprite and snaps it onto a target named after it plus "a", the same way distance_formula
 * does, but it counts with GameManager.umt and drives the scene2 mouse steps. Pressing lifts the
 * piece to sorting order 1000 and shows the target at half alpha. Each drag frame moves the piece
 * to the pointer and tests the target box. A snap hides the piece, reveals the target, removes
 * this component and calls the step for the new count. Releasing without a snap puts the piece
 * back where it started, at its first sorting order, and hides the target again.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class k1 : MonoBehaviour
{
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;
	
	public Vector3 Pos;
	public int sort;


	/// <summary>
	/// Needs both axes strictly inside 0.4 of the target; e.g. a piece at (0.5, 0.5) and a target
	/// at (0.0, 0.0) fail on x, since 0.5 is not under 0.4.
	/// </summary>
	void place_sprites(string first_object, string second_object) {		
		if(GameObject.Find(first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.4f) {	
			if (GameObject.Find(first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.4f) {	
				if (GameObject.Find(first_object).transform.position.x<GameObject.Find(second_object).transform.position.x+0.4f) {	
					if (GameObject.Find(first_object).transform.position.y<GameObject.Find(second_object).transform.position.y+0.4f) {	
												
						// With this component gone, mouse events stop reaching it, so the piece
						// stays where it snapped and adds to the count once.
						Destroy(GameObject.Find(first_object).GetComponent<k1>()); 
						GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);		
						gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;
						 // umt is shared by all k1 pieces: the first snap calls mouse, the second
						 // mouse1, and so on up to mouse13 at 14; later counts call nothing.
						 GameManager.Instance.umt++;
						if (GameManager.Instance.umt == 1) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse();
						}
						if (GameManager.Instance.umt == 2) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse1();
						}
						if (GameManager.Instance.umt == 3) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse2();
						}
						if (GameManager.Instance.umt == 4) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse3();
						}
						if (GameManager.Instance.umt == 5) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse4();
						}
						if (GameManager.Instance.umt == 6) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse5();
						}
						if (GameManager.Instance.umt == 7) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse6();
						}
						if (GameManager.Instance.umt ==8) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse7();
						}
						if (GameManager.Instance.umt == 9) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse8();
						}
						if (GameManager.Instance.umt == 10) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse9();
						}
						if (GameManager.Instance.umt == 11) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse10();
						}
						if (GameManager.Instance.umt == 12) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse11();
						}
						if (GameManager.Instance.umt == 13) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse12();
						}
						if (GameManager.Instance.umt == 14) {
							GameObject.Find ("scene2").GetComponent<scene2>().mouse13();
						}

					} 
				}
			}
		}    
	}
	
	void Start() {
		Pos = gameObject.transform.position;
		sort = gameObject.GetComponent<tk2dSprite>().SortingOrder;
		
	}
	
	void  OnMouseDown() {	
		iTween.Stop(gameObject);
		// The offset between the object and the pointer keeps the piece from jumping when a drag
		// starts.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 1000;
		GameObject.Find(transform.name+"a").GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}	
	
	void  OnMouseDrag() { 
		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset ;
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y,0);
		place_sprites(transform.name,transform.name+"a");
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}	
	
	void  OnMouseUp() {
		Cursor.visible = true;
		GameObject.Find(transform.name+"a").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);		
		gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;		
		// Returns the piece to the position recorded in Start; this only happens while the
		// component is still present.
		gameObject.transform.position = Pos;		
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}	
	public void inn() {

	}
}
