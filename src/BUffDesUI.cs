/*
 * Shows a buff's description text in its label, if the label is assigned.
 */
using UnityEngine;

public class BUffDesUI : MonoBehaviour {
    public UILabel showLabel;
    public void DesRefresh(string _info)
    {
        if(showLabel!=null)
        {
            showLabel.text = _info;
        }
    }
}
