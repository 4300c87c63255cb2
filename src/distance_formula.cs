/*
 * Lets the player drag a sprite and snaps it when it nears a target named after it plus "a". On
 * press the piece rises in sorting order and the target shows at half alpha; during the drag the
 * piece follows the pointer and each move tests the target's 0.4-unit box. A hit hides the piece,
 * shows the target, removes this component, raises GameManager.cn and calls the scene2 step for
 * that count. On release the piece goes back to its start position and sorting order.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class distance_formula : MonoBehaviour
{
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;
	
	public Vector3 Pos;
	public int sort;


	/// <summary>
	/// Succeeds only when x and y both lie strictly within 0.4 of the target; e.g. a piece at (1.3,
	/// 2.0) and a target at (1.0, 2.2) pass, as 0.3 and 0.2 are under 0.4.
	/// </summary>
	void place_sprites(string first_object, string second_object) {		
		if(GameObject.Find(first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.4f) {	
			if (GameObject.Find(first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.4f) {	
				if (GameObject.Find(first_object).transform.position.x<GameObject.Find(second_object).transform.position.x+0.4f) {	
					if (GameObject.Find(first_object).transform.position.y<GameObject.Find(second_object).transform.position.y+0.4f) {	

						// Removing the component ends dragging for this piece, so later mouse
						// events no longer move it or send it back, and it counts only once.
						Destroy(GameObject.Find(first_object).GetComponent<distance_formula>()); 
						GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);		
						gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;
						// cn is shared by all such pieces, so the order of placement, not which
						// piece it is, decides the step; counts above 14 call nothing.
						GameManager.Instance.cn++;
						if (GameManager.Instance.cn == 1) {
						GameObject.Find ("scene2").GetComponent<scene2>().lu2();
						}
						if (GameManager.Instance.cn == 2) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu3();
						}
						if (GameManager.Instance.cn == 3) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu4();
						}
						if (GameManager.Instance.cn == 4) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu5();
						}
						if (GameManager.Instance.cn == 5) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu6();
						}
						if (GameManager.Instance.cn == 6) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu7();
						}
						if (GameManager.Instance.cn ==7) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu8();
						}
						if (GameManager.Instance.cn ==8) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu9();
						}
						if (GameManager.Instance.cn == 9) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu10();
						}
						if (GameManager.Instance.cn == 10) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu11();
						}
						if (GameManager.Instance.cn == 11) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu12();
						}
						if (GameManager.Instance.cn == 12) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu13();
						}
						if (GameManager.Instance.cn == 13) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu14();
						}
						if (GameManager.Instance.cn == 14) {
							GameObject.Find ("scene2").GetComponent<scene2>().lu15 ();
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
		 // Keeps the grab offset so that the piece does not jump to put its center under the
		 // pointer.
		 offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 2400;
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
		// Each release returns the piece to the position stored in Start, unless it snapped first.
		gameObject.transform.position = Pos;		
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}	
	public void inn() {

	}
}
