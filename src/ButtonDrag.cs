/*
 * Two buttons scroll a UIScrollView sideways. Each click springs the view 180 units left or right
 * from the current SpringPanel target, not from where the view is now, so clicks made during an
 * animation add together.
 */
using UnityEngine;

public class ButtonDrag : MonoBehaviour
{

    public UIButton LeftButton;
    public UIButton RightButton;
    public UIScrollView Scro;
	// Use this for initialization
	void Start () {
        UIEventListener.Get(LeftButton.gameObject).onClick = OnClickLeft;
        UIEventListener.Get(RightButton.gameObject).onClick = OnClickRight;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

    void OnClickLeft(GameObject obj)
    {
        // A SpringPanel is added when missing so its target can be read before Begin is called.
        var serc = Scro.GetComponent<SpringPanel>();
        if(serc == null)
        {
            serc = Scro.gameObject.AddComponent<SpringPanel>();
        }
        SpringPanel.Begin(Scro.gameObject, new Vector3(-180,0,0)+serc.target, 10);
    }

    void OnClickRight(GameObject obj)
    {
        var serc = Scro.GetComponent<SpringPanel>();
        if (serc == null)
        {
            serc = Scro.gameObject.AddComponent<SpringPanel>();
        }
        SpringPanel.Begin(Scro.gameObject, new Vector3(180, 0, 0) + serc.target, 10);
    }
}
