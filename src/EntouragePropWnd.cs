/*
 * Lists an entourage member's max HP and attribute values in two parallel labels. UpdataInfo keeps
 * the member and subscribes Refresh to its state-update event. OnOpen draws once, and unbinding in
 * HandEvent removes the subscription.
 */
using UnityEngine;
using System.Text;

public class EntouragePropWnd : SubWnd {

    public UILabel HPLabel;
    public UILabel propList;
    public UILabel propValueList;

    protected EntourageInfo curEntourageInfo;
    void Awake()
    {
        
    }

    /// <summary>
    /// A null argument is only logged, and the previously stored member is kept and re-subscribed.
    /// </summary>
    public void UpdataInfo(EntourageInfo _info)
    {
        if (_info != null)
        {
            curEntourageInfo = _info;
        }
        else
        {
            Debug.Log("EntourageBriefWnd:  _info 为空");

        }
        if (curEntourageInfo != null)
        {
            // Removing before adding keeps at most one subscription when this is called repeatedly
            // for the same member.
            curEntourageInfo.OnStateUpdata -= Refresh;
            curEntourageInfo.OnStateUpdata += Refresh;
        }
        
    }
    protected override void OnOpen()
    {
        base.OnOpen();


        // Requires UpdataInfo to have stored a member before the window opens.
        Refresh();
        
   
    }
    protected override void OnClose()
    {
        base.OnClose();
     
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
          
        }
        else
        {
            if (curEntourageInfo  != null)
            {
                curEntourageInfo.OnStateUpdata -= Refresh;
            }
        }
    }

    /// <summary>
    /// Names and values are appended in the same loop, so line n of each label describes the same
    /// attribute. Two attributes give "Name1\nName2\n" and "v1\nv2\n".
    /// </summary>
    private void Refresh()
    {
        StringBuilder propNameStr = new StringBuilder(512);
        StringBuilder propValueStr = new StringBuilder(512);

        HPLabel.text = "[b]" + curEntourageInfo.MaxHP;
        foreach (var item in curEntourageInfo.PropList)
        {
            string text = ConfigMng.Instance.GetAttributeTypeName(item.Key);
            propNameStr.Append(text);
            propNameStr.Append("\n");
            propValueStr.Append(item.Value);
            propValueStr.Append("\n");
        }

        propList.text = "[b]" + propNameStr.ToString();
        propValueList.text = "[b]" + propValueStr.ToString();
    }
}
