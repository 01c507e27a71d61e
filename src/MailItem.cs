/*
 * One row in the mail list. Turning its toggle on asks the mail manager to select this mail. While
 * the row is enabled, it listens to the manager's select and attachment-collected events and
 * refills itself when the mail ID matches. FillInfo sets the icon, title, end time, read indicator
 * and attachment marker.
 */
using UnityEngine;

public class MailItem : MonoBehaviour
{
    public UIToggle checkToggle;
    public UISprite checkSprite;

    public UIToggle toggle;
    public UISprite sprite;
    public UILabel titleLable;
    public UILabel endTimeLable;
    public UISprite[] tipSprite;

    public UISprite containerAttachmentTip;


    protected MailBoxInfo curInfo;

    void Awake()
    {
        // EventDelegate.Set replaces any existing handlers on the toggle rather than adding to
        // them.
        EventDelegate.Set(toggle.onChange, OpenWndAlongToggle);
    }

    public void SelectToggle()
    {
        toggle.value = true;
    }

    void OpenWndAlongToggle()
    {
        if (toggle.value)
        {
            GameCenter.mailBoxMng.SelectMailItem(curInfo);
        }
    }

    void OnEnable()
    {
        GameCenter.mailBoxMng.SelectMailItemEvent += FillInfoMailIsReaded;
        GameCenter.mailBoxMng.GotAttachmentSuccessEvent += FillInfoMailIsGotAttachment;
    }

    void OnDisable()
    {
        GameCenter.mailBoxMng.SelectMailItemEvent -= FillInfoMailIsReaded;
        GameCenter.mailBoxMng.GotAttachmentSuccessEvent -= FillInfoMailIsGotAttachment;
    }


    void FillInfoMailIsGotAttachment(MailBoxInfo _info)
    {
        // Compares by mailID, so only the row showing that mail updates; a row not yet filled
        // ignores the event.
        if (curInfo != null && _info.mailID == curInfo.mailID)
        {
            FillInfo(_info);
            // If this row is still toggled on, the manager is told to select the refreshed info
            // again.
            OpenWndAlongToggle();
        }
    }

    void FillInfoMailIsReaded(MailBoxInfo _info)
    {
        if (curInfo != null && _info.mailID == curInfo.mailID)
        {
            FillInfo(_info);
        }
    }

    public void FillInfo(MailBoxInfo _info)
    {
        if (_info == null)
        {
            return;
        }

        curInfo = _info;
        sprite.spriteName = _info.MailSprite;
        titleLable.text = _info.MailTitle;
        endTimeLable.text = _info.EndTime;

        // A read mail activates tipSprite[1] and an unread one tipSprite[0]; every other entry is
        // hidden.
        SetTipSprite(_info.IsReaded == true ? 1 : 0);

        SetContainAttachmentTipSprite();
    }

    void SetTipSprite(int _index)
    {
        for (int i = 0; i < tipSprite.Length; i++)
        {
            tipSprite[i].gameObject.SetActive(_index == i);
        }
    }

    void SetContainAttachmentTipSprite()
    {
        containerAttachmentTip.gameObject.SetActive(curInfo.isContainAttachment);
    }

    public MailBoxInfo GetCurInfo()
    {
        return curInfo;
    }
}
