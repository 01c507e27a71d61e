/*
 * Lists the inspected player's relics sorted by ID and fills a detail panel for the relic whose
 * state is 2. Like the entourage tab, it subscribes to the preview manager's inspect-reply event
 * while bound and refreshes at once on binding. It reuses a pool of cloned cards that is hidden
 * and then re-shown entry by entry. The detail panel reads the name, level and passive skill text
 * from ConfigMng tables keyed by that relic's type and level.
 */
using st.net.NetBase;
using System.Collections.Generic;
using UnityEngine;

public class OPCRelicSub : SubWnd
{
    public UIGrid grid;
    public RelicItemSingle entourage;
    public GameObject noSkillObj;
    public UILabel nameLab;
    public UILabel levLab;
    public UILabel skillDesLab;
    public GameObject hasObj;
    public GameObject emptyObj;
    private List<RelicItemSingle> relicList = new List<RelicItemSingle>();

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

    private void Refresh()
    {
        List<RelicInfo> list = new List<RelicInfo>();
        List<lost_item_info> relicList = GameCenter.previewManager.RelicList;
        // These stay 0 when no relic has state 2, and 0 then means "no active relic" below. If
        // several relics have state 2, the last one in server order wins.
        int itemID = 0;
        int itemLev = 0;

        for (int i = 0; i < relicList.Count; i++)
        {
            if (relicList[i].lost_item_state == 2U)
            {
                itemID = (int)relicList[i].lost_item_type;
                itemLev = (int)relicList[i].lost_item_lev;
            }
            RelicInfo item = new RelicInfo(relicList[i]);
            list.Add(item);
        }
        // Sorting runs on the converted RelicInfo list, so card order follows RelicInfo.ID rather
        // than server order.
        list.Sort(OpcRelicComparer.Instance);

        for (int j = 0; j < this.relicList.Count; j++)
        {
            this.relicList[j].gameObject.SetActive(false);
        }

        for (int i = 0; i < list.Count; i++)
        {
            if (this.relicList.Count < i + 1)
            {
                GameObject gameObject = Object.Instantiate(entourage.gameObject);
                RelicItemSingle component = gameObject.GetComponent<RelicItemSingle>();
                gameObject.transform.parent = grid.transform;
                gameObject.transform.localPosition = Vector3.zero;
                gameObject.transform.localScale = Vector3.one;
                this.relicList.Add(component);
            }
            this.relicList[i].gameObject.SetActive(true);
            this.relicList[i].FillInfo(list[i]);
            // Only the card whose ID equals the active relic's type gets the active mark.
            this.relicList[i].ShowActive(list[i].ID == itemID);
        }

        if (grid != null)
        {
            grid.Reposition();
        }

        // With no active relic, the no-skill placeholder replaces the name label. The level and
        // skill labels are not touched here, so they keep their earlier text.
        if (itemID == 0)
        {
            if (noSkillObj != null)
            {
                noSkillObj.SetActive(true);
            }
            if (nameLab != null)
            {
                nameLab.gameObject.SetActive(false);
            }
        }
        else
        {
            if (noSkillObj != null)
            {
                noSkillObj.SetActive(false);
            }
            if (nameLab != null)
            {
                nameLab.gameObject.SetActive(true);
                RelicRef relicRef = ConfigMng.Instance.GetRelicRef(itemID);
                if (relicRef != null)
                {
                    nameLab.text = "[b]" + relicRef.name;
                }
            }
            if (levLab != null)
            {
                levLab.text = itemLev.ToString();
            }
            // The skill text is looked up by type and level. If either lookup returns null, the
            // description label keeps its previous text.
            RelicLevelSkillStepRef relicLevelSkillRefTable = ConfigMng.Instance.GetRelicLevelSkillRefTable(itemID, itemLev);
            if (relicLevelSkillRefTable != null)
            {
                PassiveSkillRef passiveSkillRef = ConfigMng.Instance.GetPassiveSkillRef(relicLevelSkillRefTable.skillId);
                if (passiveSkillRef != null && skillDesLab != null)
                {
                    skillDesLab.text = "[b]" + passiveSkillRef.des;
                }
            }
        }
        // emptyObj and hasObj are always toggled as opposites, based on whether any relic exists.
        if (emptyObj != null)
        {
            emptyObj.SetActive(list.Count == 0);
        }
        if (hasObj != null)
        {
            hasObj.SetActive(!(list.Count == 0));
        }
    }
}
