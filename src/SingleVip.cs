/*
 * Fills one VIP level entry and shows a red tip when the player has reached that level but the
 * level is not yet in the VIP manager's claimed list.
 */
using UnityEngine;

public class SingleVip : MonoBehaviour
{
    public GameObject vipObj;
    public GameObject redTip;
    public UILabel viplevel;


    public void SetData(VipRechargeInfo _info, UIEventListener.VoidDelegate _callback)
    {
        if (_info != null)
        {
            if (viplevel != null)
            {
                viplevel.text = "[b]" + _info.Level;
            }

            //界面vip不高于主角vip
            if (_info.Level <= GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel)
            {
                //当主角领取到特权时
                if (GameCenter.vipRechargeMng.vipIDList.Count != 0 && GameCenter.vipRechargeMng.vipIDList.Contains(_info.Level))
                {
                    if (redTip != null)
                    {
                        redTip.SetActive(false);
                    }
                }
                else
                {
                    if (redTip != null)
                    {
                        redTip.SetActive(true);
                    }
                }
            }
            else
            {
                if (redTip != null)
                {
                    redTip.SetActive(false);
                }
            }

            // Removing before adding keeps a single subscription even when SetData runs again on
            // the same entry; parameter carries _info so the callback can tell which level was
            // clicked.
            UIEventListener.Get(vipObj).onClick -= _callback;
            UIEventListener.Get(vipObj).onClick += _callback;
            UIEventListener.Get(vipObj).parameter = _info;
        }
    }
}
