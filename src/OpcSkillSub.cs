/*
 * Shows the skill tab for the player being previewed: one row per entry in the preview manager's
 * SkillList, the furnace value, and a description built from the furnace value, a skill level
 * config row and the player's attack. HandEvent binds Refresh to OnGotCurAskOpcInfo and calls it
 * immediately on bind. Rows are pooled in skillList: each refresh hides every row, then
 * reactivates and fills the first N, creating more only when the pool is short.
 */
using st.net.NetBase;
using System.Collections.Generic;
using UnityEngine;

public class OpcSkillSub : SubWnd
{
    public UIGrid grid;
    public SkillItemSingle entourage;
    public UILabel furnaceLab;
    public UILabel desLab;

    /// <summary>
    /// Pool of row instances; it grows as needed and is never trimmed, and surplus rows just stay
    /// hidden.
    /// </summary>
    List<SkillItemSingle> skillList = new List<SkillItemSingle>();

    protected override void OnOpen()
    {
        base.OnOpen();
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
            GameCenter.previewManager.OnGotCurAskOpcInfo += Refresh;
            Refresh();
        }
        else
        {
            GameCenter.previewManager.OnGotCurAskOpcInfo -= Refresh;
        }
    }

    void Refresh()
    {
        // Wraps each network skill entry in a SkillInfo, keeping list order, for the rows to read.
        List<SkillInfo> tmpSkillInfoList = new List<SkillInfo>();

        List<other_usr_skill> skillInfoList = GameCenter.previewManager.SkillList;
        for (int i = 0; i < skillInfoList.Count; ++i)
        {
            SkillInfo info = new SkillInfo(skillInfoList[i]);
            tmpSkillInfoList.Add(info);
        }

        // Hides every pooled row first, so rows beyond the current skill count stay hidden after
        // the list shrinks.
        for (int i = 0; i < skillList.Count; ++i)
        {
            skillList[i].gameObject.SetActive(false);
        }


        for (int i = 0; i < tmpSkillInfoList.Count; ++i)
        {
            {
                // Indices go up one at a time, so at most one row is added per index and
                // skillList[i] exists right after this block.
                if (skillList.Count < i + 1)
                {
                    GameObject newGo = GameObject.Instantiate(entourage.gameObject);
                    SkillItemSingle newItemSingle = newGo.GetComponent<SkillItemSingle>();
                    newGo.transform.parent = grid.transform;
                    newGo.transform.localPosition = Vector3.zero;
                    newGo.transform.localScale = Vector3.one;
                    skillList.Add(newItemSingle);
                }

                skillList[i].gameObject.SetActive(true);
                skillList[i].FillInfo(tmpSkillInfoList[i]);
            }
        }

        if (grid != null)
            grid.Reposition();


        if(furnaceLab != null)
            furnaceLab.text = GameCenter.previewManager.Furnace.ToString();

        if(desLab != null)
        {
            float _ratio = 0f;
            float _bias = 0f;
            double _backTips = 0;
            int _value = 0;
            // The profession value 3, 6 or 9 picks its own skill level row, attack share (0.3, 1
            // or 0.25) and text entry; any other value leaves desLab unchanged.
            if (GameCenter.previewManager.ProfOther == 3)
            {
                var _skillRef_1 = ConfigMng.Instance.GetSkillLvDataRef(9981, 1);
                if (_skillRef_1 != null)
                {
                    _ratio = _skillRef_1.powerOne;
                    _bias = _skillRef_1.powerTwo;
                    // One hundredth of the furnace value: a furnace of 200 shows 2.
                    _backTips = 0.01 * GameCenter.previewManager.Furnace;
                    // With a furnace of 200, powerOne 1.5, powerTwo 10 and attack 1000, the value
                    // is 200*1.5+10+1000*0.3 = 610, with the fraction truncated by the int cast.
                    _value = (int)(GameCenter.previewManager.Furnace * _ratio + _bias + GameCenter.previewManager.AtkOther * 0.3);
                    var paraRef = ConfigMng.Instance.GetParaRef(916);
                    if (paraRef != null)
                    {
                        // Fills the placeholders #0#, #1# and #2# with the furnace value, the
                        // hundredth and the computed value.
                        desLab.text = paraRef.des.Replace("#0#", GameCenter.previewManager.Furnace.ToString()).Replace("#1#", _backTips.ToString()).Replace("#2#", _value.ToString());
                    }
                }
            }
            else if (GameCenter.previewManager.ProfOther == 6)
            {
                var _skillRef_2 = ConfigMng.Instance.GetSkillLvDataRef(9982, 1);
                if (_skillRef_2 != null)
                {
                    _ratio = _skillRef_2.powerOne;
                    _bias = _skillRef_2.powerTwo;
                    _backTips = 0.01 * GameCenter.previewManager.Furnace;
                    _value = (int)(GameCenter.previewManager.Furnace * _ratio + _bias + GameCenter.previewManager.AtkOther);
                    var paraRef = ConfigMng.Instance.GetParaRef(917);
                    if (paraRef != null)
                    {
                        desLab.text = paraRef.des.Replace("#0#", GameCenter.previewManager.Furnace.ToString()).Replace("#1#", _backTips.ToString()).Replace("#2#", _value.ToString());
                    }
                }
            }
            else if (GameCenter.previewManager.ProfOther == 9)
            {
                var _skillRef_3 = ConfigMng.Instance.GetSkillLvDataRef(9983, 1);
                if (_skillRef_3 != null)
                {
                    _ratio = _skillRef_3.powerOne;
                    _bias = _skillRef_3.powerTwo;
                    _backTips = 0.01 * GameCenter.previewManager.Furnace;
                    _value = (int)(GameCenter.previewManager.Furnace * _ratio + _bias + GameCenter.previewManager.AtkOther * 0.25);
                    var paraRef = ConfigMng.Instance.GetParaRef(918);
                    if (paraRef != null)
                    {
                        desLab.text = paraRef.des.Replace("#0#", GameCenter.previewManager.Furnace.ToString()).Replace("#1#", _backTips.ToString()).Replace("#2#", _value.ToString());
                    }
                }
            }
        } 
    }
}
