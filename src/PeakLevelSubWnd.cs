/*
 * Shows the peak-level attribute panel, with three point categories chosen by toggles. UpdateAll
 * loads the config row for the player's peak level, works out the remaining points for each
 * category and redraws the rows for the active category. It runs on open, on the peak level
 * manager's update event, and when the PeakLv base tag changes. Rows are PeakSingle copies pooled
 * in peaksList.
 */
using UnityEngine;
using System.Collections.Generic;

public class PeakLevelSubWnd : SubWnd
{
    public enum AttributeType
    {
        AttackTag,
        DefenseTag,
        CommonTag,
    }

    /// <summary>
    /// Indexes 0, 1 and 2 map to attack, defense and common in OnClickToggle, and numbPoint uses
    /// the same order.
    /// </summary>
    public UIToggle[] toggles = new UIToggle[3];

    public UILabel[] numbPoint = new UILabel[3];
    public UILabel costRePoint;
    public GameObject rePoint;
    public UIGrid peakParent;
    public PeakSingle peakSingle;

    /// <summary>
    /// Starts as AttackTag, the enum's first value, until a toggle is clicked.
    /// </summary>
    private AttributeType curType;
    private List<PeakSingle> peaksList = new List<PeakSingle>();

    PeakLevelRef peakLv;
    /// <summary>
    /// Remaining unspent points per category, set by UpdatePoint.
    /// </summary>
    int attPoint;
    int defPoint;
    int comPoint;

    private void Awake()
    {
        UIEventListener.Get(toggles[0].gameObject).onClick += OnClickToggle;
        UIEventListener.Get(toggles[1].gameObject).onClick += OnClickToggle;
        UIEventListener.Get(toggles[2].gameObject).onClick += OnClickToggle;
        UIEventListener.Get(rePoint).onClick += OnClickRePoint;

        costRePoint.text = ConfigMng.Instance.GetParaRef(802).val.ToString();
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // Set again on every open, not only in Awake, so the shown reset cost follows the current
        // config value.
        costRePoint.text = ConfigMng.Instance.GetParaRef(802).val.ToString();
        UpdateAll();

        // Handlers are added on open and removed in OnClose, so each open must be paired with a
        // close.
        GameCenter.peakLevelMng.UpdatePeakLevel += UpdateAll;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += BaseTagUpdate;
    }

    protected override void OnClose()
    {
        base.OnClose();
        GameCenter.peakLevelMng.UpdatePeakLevel -= UpdateAll;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= BaseTagUpdate;
    }

    protected void RefreshAttribute()
    {
        FDictionary tagValueDic;
        // enough is true when the active category still has unspent points, and each row uses it
        // to decide whether to show its add button.
        bool enough = false;
        switch (curType)
        {
            case AttributeType.AttackTag:
                tagValueDic = GameCenter.peakLevelMng.PeakAttValueDic;
                if (attPoint > 0)
                {
                    enough = true;
                }
                break;
            case AttributeType.DefenseTag:
                tagValueDic = GameCenter.peakLevelMng.PeakDefValueDic;
                if (defPoint > 0)
                {
                    enough = true;
                }
                break;
            default:
                tagValueDic = GameCenter.peakLevelMng.PeakComValueDic;
                if (comPoint > 0)
                {
                    enough = true;
                }
                break;
        }

        int index = 0;
        foreach (ActorPropertyTag _tag in tagValueDic.Keys)
        {
            // Rows are pooled: new ones are cloned only when the count grows, and existing rows
            // are reused in key order. Rows past the current key count are hidden.
            if (peaksList.Count < index + 1)
            {
                GameObject tagObj = UnityEngine.Object.Instantiate<GameObject>(peakSingle.gameObject);
                PeakSingle ps = tagObj.GetComponent<PeakSingle>();
                tagObj.transform.parent = peakParent.transform;
                tagObj.transform.localPosition = Vector3.zero;
                tagObj.transform.localScale = Vector3.one;
                peaksList.Add(ps);
            }
            peaksList[index].gameObject.SetActive(true);
            AttributeTypeRef tagRef = ConfigMng.Instance.GetAttributeTypeRef(_tag);
            int value = (int)tagValueDic[_tag];
            // propPointLimit from the level config is the per-attribute cap, shown as value/limit.
            peaksList[index].FillAttribute(tagRef, value, peakLv.propPointLimit, enough);
            index++;
        }
        for (int i = index; i < peaksList.Count; i++)
        {
            peaksList[i].gameObject.SetActive(false);
        }
        // Lays out the grid again after rows have been shown or hidden.
        peakParent.Reposition();
    }

    protected void BaseTagUpdate(ActorBaseTag tag, int value, bool isskill)
    {
        if (tag == ActorBaseTag.PeakLv)
        {
            UpdateAll();
        }
    }

    protected void UpdateAll()
    {
        // peakLv must be loaded before UpdatePoint and RefreshAttribute, because both read it.
        peakLv = ConfigMng.Instance.GetPeakLvRef(GameCenter.mainPlayerMng.MainPlayerInfo.PeakLv);
        UpdatePoint();
        RefreshAttribute();
    }

    /// <summary>
    /// 刷新属性点
    /// </summary>
    protected void UpdatePoint()
    {
        int maxPoint = peakLv.newPeakPoint;
        // Remaining points are the level allowance minus the points already spent; newPeakPoint 10
        // with AttPoint 4 gives 6.
        attPoint = maxPoint - GameCenter.peakLevelMng.AttPoint;
        defPoint = maxPoint - GameCenter.peakLevelMng.DefPoint;
        comPoint = maxPoint - GameCenter.peakLevelMng.ComPoint;
        numbPoint[0].text = attPoint.ToString();
        numbPoint[1].text = defPoint.ToString();
        numbPoint[2].text = comPoint.ToString();
    }
    #region 按钮操作
    public void OnClickToggle(GameObject obj)
    {
        // If no toggle is on, curType keeps its previous value and the list is redrawn unchanged.
        if (toggles[0].value)
        {
            curType = AttributeType.AttackTag;
        }
        else if (toggles[1].value)
        {
            curType = AttributeType.DefenseTag;
        }
        else if (toggles[2].value)
        {
            curType = AttributeType.CommonTag;
        }
        RefreshAttribute();
    }
    /// <summary>
    /// 重置属性点
    /// </summary>
    protected void OnClickRePoint(GameObject obj)
    {
        // A reset is requested only when at least one category has spent points; otherwise a
        // client message is shown.
        if (GameCenter.peakLevelMng.AttPoint == 0 && GameCenter.peakLevelMng.DefPoint == 0 && GameCenter.peakLevelMng.ComPoint == 0)
        {
            GameCenter.messageMng.AddClientMsg(310);
        }
        else
        {
            GameCenter.peakLevelMng.C2S_AskResetPeakPoint();
        }
    }
    #endregion
}
