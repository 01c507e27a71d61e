/*
 * Hides this GameObject whenever the assigned close object is clicked; the click handler is
 * attached in Start.
 */
using UnityEngine;

public class Close : MonoBehaviour {

    public GameObject close;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(close).onClick += CloseA;   
	}

    private void CloseA(GameObject gg)
    {
        gameObject.SetActive(false);
    }
}
