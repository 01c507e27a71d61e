/*
 * Tints the assigned UI widget with a given color; StarUp uses it on star-up effects.
 */
using UnityEngine;

public class StarColor : MonoBehaviour {

    public UIWidget widget;
	// Use this for initialization
	void Start () {
	
	}

    public void FillColor(Color color)
    {
        if (widget != null)
        {
            widget.color = color;
        }
    }
}
