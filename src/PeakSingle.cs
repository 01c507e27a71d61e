/*
 * Draws one peak attribute row and sends add-point requests for its attribute while the add button
 * is held, through ButtonLongPress.
 */
using UnityEngine;

public class PeakSingle : MonoBehaviour 
{
    public UILabel tagName;
    public UILabel addValue;
    public GameObject addPoint;
    public ButtonLongPress btnLongPress;

    private AttributeTypeRef curTag;

    private void Awake()
    {
        UIEventListener.Get(addPoint).onPress += AddPeakPoint;
    }

    public void FillAttribute(AttributeTypeRef tag, int value, int sumValue, bool enough)
    {
        curTag = tag;
        if (tagName != null)
        {
            // Shows the stat name with its total bonus, weight times points; weight 5 with 3
            // points reads +15.
            tagName.text = curTag.stats + "+" + (curTag.weight * value).ToString();
        }
        if (addValue != null)
        {
            addValue.text = value.ToString() + "/" + sumValue.ToString();
        }
        // The add button shows only when the row is below its cap and the category has points
        // left.
        addPoint.SetActive(value<sumValue && enough);
    }

    protected void AddPeakPoint(GameObject obj, bool _state)
    {
        // Pressing arms the long press with a request for this row's attribute id, and releasing
        // stops it.
        if (_state)
        {
            if (btnLongPress != null)
            {
                btnLongPress.OnPressEvent = (() =>
                {
                    GameCenter.peakLevelMng.C2S_AddPeakPoint(curTag.id);
                });
                btnLongPress.OnLongPressBtn();
            }
        }
        else if (btnLongPress != null)
        {
            btnLongPress.StopPress();
        }
    }
}
