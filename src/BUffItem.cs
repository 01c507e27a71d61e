/*
 * Renders one row of the expanded buff list. FillBuff stores the BuffInfo and copies its name,
 * icon, positive or negative marker, stack count and timer visibility into whichever widgets are
 * assigned, then registers the click callback. Update then rewrites the remaining-time text from
 * that stored BuffInfo every thirty frames, so the row follows RestSeconds without being refilled.
 */
using UnityEngine;

public class BuffItem : MonoBehaviour {
    
    public UILabel buffName;

    public UISprite buffIcon;

    public GameObject advBuff;

    public GameObject deBuff;

    public UILabel buffContinue;

    public UILabel buffLevel;

    private BuffInfo buffInfo;

    private void Update()
    {
        // Refreshes once per 30 frames (frames 30, 60, 90 and so on), not every frame.
        if (Time.frameCount % 30 == 0)
        {
            RefreshTime();
        }
    }

    public void FillBuff(BuffInfo info,UIEventListener.VoidDelegate _callback)
    {
        buffInfo = info;
        if(buffName!=null)
        {
            buffName.text = info.Name;
        }
        if (advBuff != null)
        {
            advBuff.SetActive(info.Positive);
        }
        if (deBuff != null)
        {
            deBuff.SetActive(!info.Positive);
        }
        if (buffIcon != null)
        {
            buffIcon.spriteName = info.IconName;
        }
        if(buffLevel!=null)
        {
            // The level text is info.Count followed by the replacement text of config entry
            // TextType.XUWEI; if that entry is missing, the label keeps its old text.
            TextReplaceConfigRef _cfg = ConfigMng.Instance.GetTextReplaceConfigRef((int)TextType.XUWEI);
            if((_cfg!=null))
            {
                buffLevel.text = info.Count + _cfg.textReplace;
            }
        }
        if(buffContinue!=null)
        {
            // A buff with zero or negative RestSeconds hides the timer label.
            if(info.RestSeconds<=0)
            {
                buffContinue.gameObject.SetActive(false);
            }else
            {
                buffContinue.gameObject.SetActive(true);
            }
            
        }
        RefreshTime();

        // Removing before adding means a reused row refilled with the same callback has it
        // attached once, not stacked; the BuffInfo is stored as the click parameter so the
        // callback can read it back.
        UIEventListener.Get(gameObject).onClick -= _callback;
        UIEventListener.Get(gameObject).onClick += _callback;
        UIEventListener.Get(gameObject).parameter = info;
    }

    private void RefreshTime()
    {
        if (buffContinue != null && buffInfo != null)
        {
            buffContinue.text = buffInfo.RestSeconds + "S";
        }
    }
}
