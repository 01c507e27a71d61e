/*
 * Shows an unlockable system's icon and name from the system-open config. A click on showFunBtn
 * opens a SysProFunTip with that config and pos's local position. Awake wires the click, so ShowID
 * should run before any click for the tip to get data.
 */
using UnityEngine;
using XLua;

public class SysProFun : MonoBehaviour
{
    public UISprite funIcon;         //系统图标；
    public UILabel funName;          //系统名称；
    public SysProFunTip tip;         //系统提示界面；
    public GameObject showFunBtn;    //弹提示的按钮；
    public GameObject pos;           //位置的点击；


    private SysOpenRef refInfo;      //引用信息；

    
	void Awake ()
	{
	    if (showFunBtn != null)
	    {
	        UIEventListener.Get(showFunBtn).onClick += ClickShowTip;
	    }
	}
	
    /// <summary>
    /// 设置系统的ID；
    /// </summary>
    /// <param name="ID">系统开放的ID</param>
    public void ShowID(int ID)
    {
        refInfo = CosmosEntry.ConfigManager.GetSysOpenRef(ID);
        if (refInfo != null)
        {
            if (pos != null)
            {
                // pos is moved onto the icon's world position, and the tip later uses pos's local
                // position as the start of its pop-out tween.
                pos.transform.position = funIcon.gameObject.transform.position;
            }    
            if (funIcon != null)
            {
                funIcon.spriteName = refInfo.icon;
            }
            if (funName != null)
            {
                // "[b]" is label bold markup, so the system name shows in bold.
                funName.text = "[b]" + refInfo.sysName;
            }
        }
    }

	public void ShowID(int ID ,bool isOpen)
	{
		refInfo = CosmosEntry.ConfigManager.GetSysOpenRef(ID);
		if (refInfo != null)
		{
			if (pos != null)
			{
				pos.transform.position = funIcon.gameObject.transform.position;
			}    
			if (funIcon != null)
			{
				funIcon.spriteName = refInfo.icon;
			}
			if (funName != null)
			{
				funName.text = "[b]" + refInfo.sysName;
			}
		}
	}

    public void SetFunName(string _name) { if (funName != null) funName.text = _name; }

    /// <summary>
    /// 弹出Tip；
    /// </summary>
    protected void ClickShowTip(GameObject obj)
    {
        if (tip != null)
        {
            tip.gameObject.SetActive(true);
            tip.SetTipID(refInfo, pos.transform.localPosition);
        }
    }
}
