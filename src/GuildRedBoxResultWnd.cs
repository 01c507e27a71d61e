/*
 * Shows the outcome of a guild red packet. Refresh runs on open and on the guild manager's result
 * event, and shows the grabbed amount. RefreshPassword runs on the password red packet event, and
 * shows the diamond amount and the grab count. Each path hides the other path's amount label, and
 * both drive the shared cannot-got marker, so whichever event fired last decides what is visible.
 */
using UnityEngine;

public class GuildRedBoxResultWnd : GUIBase
{
    public GameObject clostBtn;
    public UILabel rewardsNum;
    public GameObject cannotGotObj;

    //红包密码
    public UILabel passwordDiamond;
    public UILabel passwordRedNum;

    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        if (clostBtn != null)
        {
            UIEventListener.Get(clostBtn.gameObject).onClick = ClickClose;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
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
            GameCenter.guildMng.OnGuildRedBoxResultUpdate += Refresh;
            GameCenter.commonHeroEquipMng.OnPasswordRedResultEvent += RefreshPassword;
        }
        else
        {
            GameCenter.guildMng.OnGuildRedBoxResultUpdate -= Refresh;
            GameCenter.commonHeroEquipMng.OnPasswordRedResultEvent -= RefreshPassword;
        }
    }

    private void ClickClose(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDREDBOXRESULT);
    }

    private void Refresh()
    {
        // A zero result means nothing was obtained. The [b] prefix makes the amount bold in the
        // label.
        if (GameCenter.guildMng.RedBoxResult != 0)
        {
            if (rewardsNum != null)
            {
                rewardsNum.gameObject.SetActive(true);
                rewardsNum.text = "[b]" + GameCenter.guildMng.RedBoxResult;
            }

            if (cannotGotObj != null)
            {
                cannotGotObj.SetActive(false);
            }
        }
        else
        {
            if (rewardsNum != null)
            {
                rewardsNum.gameObject.SetActive(false);
            }

            if (cannotGotObj != null)
            {
                cannotGotObj.SetActive(true);
            }
        }

        // Hides the password amount so that a stale password result does not stay beside this
        // result.
        if (passwordDiamond != null)
        {
            passwordDiamond.gameObject.SetActive(false);
        }
    }

    private void RefreshPassword()
    {
        // A zero diamond count is treated as nothing obtained.
        if (GameCenter.commonHeroEquipMng.DiamondNum != 0)
        {
            if (passwordDiamond != null)
            {
                passwordDiamond.gameObject.SetActive(true);
                passwordDiamond.text = "[b]" + GameCenter.commonHeroEquipMng.DiamondNum;
            }

            if (passwordRedNum != null)
            {
                // Reads as grabbed over total: 3 of 10 packets gives "[b]3/10".
                passwordRedNum.text = "[b]" + GameCenter.commonHeroEquipMng.RedBagNum + "/" + GameCenter.commonHeroEquipMng.RedBagTotalNum;
            }

            if (cannotGotObj != null)
            {
                cannotGotObj.SetActive(false);
            }
        }
        else
        {
            if (passwordDiamond != null)
            {
                passwordDiamond.gameObject.SetActive(false);
            }

            if (cannotGotObj != null)
            {
                cannotGotObj.SetActive(true);
            }
        }

        // Hides the red-box amount that Refresh may have shown.
        if (rewardsNum != null)
        {
            rewardsNum.gameObject.SetActive(false);
        }
    }
}
