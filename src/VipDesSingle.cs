/*
 * Shows one line of VIP description text in bold; null input leaves the label unchanged.
 */
using UnityEngine;

public class VipDesSingle : MonoBehaviour {

    public UILabel vipDes;

    public void SetData(string _info)
    {
        if (_info != null)
        {
            if (vipDes != null)
            {
                vipDes.text = "[b]" + _info;
            }
        }
    }
}
