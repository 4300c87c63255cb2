// Stand-in for tk2dSprite, 2D Toolkit's sprite, a commercial plug-in that can't be had: a component
// that keeps its color and sorting order and draws nothing.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
}
