/*
 * Shows one guild dungeon reward item with the player's queue state for it and lets the player
 * queue for it. SetData looks up the guild's spoils entry for the scene and reward item, then
 * fills the labels and button from that entry. It creates the item icon once under uiFather and
 * refills it on later calls. CreateNew instantiates the row prefab under a parent.
 */
using System;

using st.net.NetBase;
using UnityEngine;

/// <summary>
/// å…¬ä¼šå‰¯æœ¬ç­‰å¾…ç®¡ç†å‘˜åŒæ„è´ªçš„è¯·æ±‚ç©å®¶æ¡ç›® æ²¡æœ‰ä½¿ç”¨é¢„ç•™æ ‡å¿—
/// </summary>
public class GuildSpoilsItem : MonoBehaviour
{
    public UILabel nameLab;
    public UILabel positionLab;
    public UILabel hasItemLab;
    public UILabel queuedNumLab;
    public UILabel applyedLab;

    public UIButton applyBtn;
    public UIExGrid uiFather;
    protected ItemUI itemUI;
    private guild_trophy_list spoils;

    /// <param name="_data">æ˜¯ä»€ä¹ˆæˆ˜åˆ©å“</param>
    /// <param name="_sceneID">åœ°å›¾ID</param>
    /// <param name="_callback">æ£€æŸ¥æ˜¯å¦å‘å‡ºè¯·æ±‚</param>
    public void SetData(DropContentRef _data, int _sceneID, Action<guild_trophy_list> _callback)
    {
        // A null entry counts as no queue at all: every count shows 0 and the apply button is
        // shown.
        spoils = GameCenter.guildMng.MyGuildInfo.GetGuildSpoils(_sceneID, _data.rewardItemId);
        if (spoils != null)
        {
            positionLab.text = spoils.apply_position.ToString();
            hasItemLab.text = spoils.item_num.ToString();
            queuedNumLab.text = spoils.queued_num.ToString();
            // An apply_position of 0 means the player hasn't queued yet, so the button shows. Any
            // other value hides the button and shows the applied label instead.
            applyBtn.gameObject.SetActive(spoils.apply_position == 0);
            applyedLab.gameObject.SetActive(spoils.apply_position != 0);
        }
        else
        {
            positionLab.text = "0";
            hasItemLab.text = "0";
            queuedNumLab.text = "0";
            applyBtn.gameObject.SetActive(true);
            applyedLab.gameObject.SetActive(false);
        }
        // The callback fires only for items the player has already queued for, and it receives
        // that spoils entry.
        if (spoils != null && spoils.apply_position != 0)
        {
            if (_callback != null)
            {
                _callback(spoils);
            }
        }
        EquipmentInfo itemInfo = new EquipmentInfo(_data.rewardItemId, EquipmentBelongTo.PREVIEW);
        nameLab.text = itemInfo.ItemName;
        // Sends the QUEUED action with the scene ID and the reward item ID, both widened to ulong.
        UIEventListener.Get(this.applyBtn.gameObject).onClick = (obj) =>
        {
            //ç”³è¯·å‰¯æœ¬æˆ˜åˆ©å“
            GameCenter.guildMng.C2S_TwoDataAsk(GuildAction.QUEUED, (ulong)_sceneID, (ulong)_data.rewardItemId);
        };
        if (uiFather != null)
        {
            // The icon is created once and then reused, so repeated SetData calls don't add more
            // icons under uiFather.
            if (itemUI == null)
            {
                ItemUI goodIcon = ItemUI.CreatNew(uiFather, 1, null);//è´ªçš„è¯„çº§(ç”¨åœºæ™¯è¯„åˆ†)
                goodIcon.FillInfo(itemInfo);
                itemUI = goodIcon;
            }
            else
            {
                itemUI.FillInfo(itemInfo);
            }
        }
    }

    public static GuildSpoilsItem CreateNew(Transform _parent)
    {
        GameObject itemObj = null;
        UnityEngine.Object p = exResources.GetResource(ResourceType.GUI, "Society/Single_loot");
        itemObj = GameObject.Instantiate(p) as GameObject;
        itemObj.transform.parent = _parent;
        itemObj.transform.localPosition = Vector3.zero;
        itemObj.transform.localScale = Vector3.one;
        itemObj.SetActive(true);
        p = null;
        GuildSpoilsItem component = itemObj.GetComponent<GuildSpoilsItem>();
        if (component == null)
            component = itemObj.AddComponent<GuildSpoilsItem>();
        return component;
    }
}
