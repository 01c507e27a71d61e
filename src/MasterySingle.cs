/*
 * Shows one mastery entry in the mastery panel. SetData looks up the player's MasteryInfo for a
 * config row and draws one of two states. An unlocked row gets its level, the upgrade item and its
 * owned count, the required player level, the property rows and an upgrade button. A locked row
 * gets a gray frame, level 0, the base property rows and the unlock-level text. CreateNew builds
 * the prefab under a parent and calls SetData. The click handler set in SetData reads curinfo and
 * upItemNum as the last SetData left them.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 专精界面单项技能
/// </summary>
public class MasterySingle : MonoBehaviour
{
    public UILabel masteryName;
    public UILabel masteryLv;
    public UILabel playerLv;
    public UILabel itemNum;
    public UIButton upBtn;
    public UILabel unlockPlyLv;
    public GameObject masteryShadow;
    public GameObject disGet;
    public UISpriteEx frame;
    public UISpriteEx masteryIcon;
    public UISprite itemIcon;
    public GameObject effect;
    public UIGrid itemGrid;
    /// <summary>
    /// Cache of item icons keyed by resource type. Each SetData hides all of them, then reuses or
    /// creates the one for the current type, so at most one stays visible.
    /// </summary>
    Dictionary<int, ItemUI> masteryItems = new Dictionary<int, ItemUI>();

    public GameObject redTip;

    /// <summary>
    /// Amount of the upgrade resource the player owns. If the equipment config is missing it is not
    /// reassigned and keeps the value from an earlier SetData.
    /// </summary>
    protected int upItemNum;
    MasteryInfo curinfo;
    //专精属性描述
    public MasteryDateSingle[] masteryDateSingle = new MasteryDateSingle[3];
    //专精目前等级
    protected int curLv = -1;

    public void SetData(MasteryConfigRef _refData)
    {
        curinfo = GameCenter.masteryMng.GetMasteryInfoById(_refData.id);
        masteryName.text = "[b]" + _refData.name.ToString();
        masteryIcon.spriteName = _refData.icon;
        if (curinfo != null)
        {
            curLv = curinfo.MasteryLv;
        }
        if (curLv != -1 && curinfo != null)
        {
            masteryShadow.gameObject.SetActive(false);
            disGet.gameObject.SetActive(true);
            frame.IsGray = UISpriteEx.ColorGray.normal;
            masteryLv.text = "[b]" + "LV" + curinfo.MasteryLv.ToString();
            // A ResType of 0 takes the else branch, which hides the item area, the red tip and the
            // upgrade button.
            if (curinfo.ResType != 0)
            {
                EquipmentInfo info = new EquipmentInfo(curinfo.ResType, 1, EquipmentBelongTo.PREVIEW);
                foreach (var pair in masteryItems) pair.Value.gameObject.SetActive(false);
                if (!masteryItems.ContainsKey(curinfo.ResType))
                {
                    var item = ItemUI.CreatNew(this.itemGrid.transform, Vector3.zero, Vector3.one, true);
                    item.FillInfo(info);
                    masteryItems.Add(curinfo.ResType, item);
                }
                else
                {
                    masteryItems[curinfo.ResType].FillInfo(info);
                    masteryItems[curinfo.ResType].gameObject.SetActive(true);
                }
                if (this.itemGrid != null)
                {
                    this.itemGrid.Reposition();
                }

                EquipmentRef equipRef = ConfigMng.Instance.GetEquipmentRef(curinfo.ResType);
                // Resources that have a nonzero serverResId are counted from the player's resource
                // values; all others are counted in the inventory.
                if (equipRef != null)
                {
                    if (equipRef.serverResId != 0)
                    {
                        upItemNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)equipRef.serverResId);
                    }
                    else
                    {
                        upItemNum = GameCenter.inventoryMng.GetNumberByType(curinfo.ResType);
                    }
                }
                else
                {
                    Debug.LogError("物品表中找不到id为：" + curinfo.ResType + " 的配置");
                }
                // At max level only the red tip is touched here; the labels and button keep
                // whatever state they had.
                if (curinfo.MasteryLv < curinfo.MaxLv)
                {
                    // The red tip needs both conditions. For example, player level 30, PlayerLv
                    // 25, owning 4 with ResNum 5 means no tip, and the item label shows a red
                    // "4/5".
                    if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= curinfo.PlayerLv && upItemNum >= curinfo.ResNum)
                    {
                        redTip.SetActive(true);
                    }
                    else
                    {
                        redTip.SetActive(false);
                    }
                    upBtn.gameObject.SetActive(true);

                    if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= curinfo.PlayerLv)
                    {
                        playerLv.text = "[b]" + "[B3EE3A]" + curinfo.PlayerLv.ToString();
                    }
                    else
                    {
                        playerLv.text = "[b]" + "[EE0000]" + curinfo.PlayerLv.ToString();
                    }
                    if (upItemNum >= curinfo.ResNum)
                    {
                        // NGUI color tags: [B3EE3A] paints the owned count green and [EE0000] red;
                        // [-] ends the color before "/required".
                        itemNum.text = "[b]" + "[B3EE3A]" + upItemNum.ToString() + "[-]/" + curinfo.ResNum;
                    }
                    else
                    {
                        itemNum.text = "[b]" + "[EE0000]" + upItemNum.ToString() + "[-]/" + curinfo.ResNum;
                    }
                }
                else
                {
                    redTip.SetActive(false);
                }
            }
            else
            {
                disGet.gameObject.SetActive(false);
                redTip.SetActive(false);
                upBtn.gameObject.SetActive(false);
            }

            // Property rows are filled by index, so PropList must not have more entries than the
            // masteryDateSingle slots.
            for (int i = 0; i < curinfo.PropList.Count; i++)
            {
                masteryDateSingle[i].MasterySingleData(curinfo, i);
            }

            // Assigning onClick replaces the previous handler, so repeated SetData calls don't
            // stack handlers. The lambda reads the fields when clicked.
            UIEventListener.Get(upBtn.gameObject).onClick = x =>
                {
                    if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= curinfo.PlayerLv)
                    {
                        if (upItemNum >= curinfo.ResNum)
                        {
                            GameCenter.masteryMng.C2S_RequestUpMastery(curinfo.ID);
                            // The effect object is used as a template: a clone is placed at its
                            // position, under its parent and at its scale, then activated, and the
                            // template itself stays untouched.
                            GameObject goEffUi = GameObject.Instantiate(effect);
                            goEffUi.transform.position = effect.transform.position;
                            goEffUi.transform.parent = effect.transform.parent;
                            goEffUi.transform.localScale = effect.transform.localScale;
                            goEffUi.SetActive(true);
                        }
                        else
                        {
                            // Quick buy offers only the shortfall. For example, ResNum 5 with 3
                            // owned opens it for 2, and its callback sends the same upgrade
                            // request and plays the same effect.
                            GameCenter.messageMng.OpenQuickBuyUI(new EquipmentInfo(curinfo.ResType, curinfo.ResNum - upItemNum, EquipmentBelongTo.PREVIEW), (() =>
                            {
                                GameCenter.masteryMng.C2S_RequestUpMastery(curinfo.ID);
                                GameObject goEffect = GameObject.Instantiate(effect);
                                goEffect.transform.position = effect.transform.position;
                                goEffect.transform.parent = effect.transform.parent;
                                goEffect.transform.localScale = effect.transform.localScale;
                                goEffect.SetActive(true);
                            }
                            )
                                );
                        }
                    }
                    else
                    {
                        // The level requirement is checked before the item count, so a player
                        // below PlayerLv only gets this message, even if items are short too.
                        GameCenter.messageMng.AddClientMsg(13);
                    }
                };
        }
        else
        {
            masteryShadow.gameObject.SetActive(true);
            disGet.gameObject.SetActive(false);
            frame.IsGray = UISpriteEx.ColorGray.Gray;
            masteryLv.text = "[b]LV0";

            // Locked rows take their property rows from the config's propList, not from server
            // info.
            for (int i = 0; i < _refData.propList.Count; i++)
            {
                masteryDateSingle[i].MasterySingleDisData(_refData, i);
            }
            TextReplaceConfigRef levelText = ConfigMng.Instance.GetTextReplaceConfigRef(23);

            if (levelText != null)
            {
                // Text entry 23's "#0#" placeholder is filled with the config's openPlyLvl.
                unlockPlyLv.text = "[b]" + levelText.textReplace.Replace("#0#", _refData.openPlyLvl.ToString());
            }
        }
    }

    /// <summary>
    /// Loads the row prefab from the GUI resources, parents it at local zero with unit scale, and
    /// adds MasterySingle if the prefab lacks it, before filling it through SetData.
    /// </summary>
    public static MasterySingle CreateNew(MasteryConfigRef _refData, Transform _parent)
    {
        GameObject go = null;
        var curObj = exResources.GetResource(ResourceType.GUI, "Skill_Wnd/Single_talentBar");
        go = GameObject.Instantiate(curObj) as GameObject;
        curObj = null;
        go.transform.parent = _parent;
        go.SetActive(true);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        MasterySingle mastSingle = go.GetComponent<MasterySingle>();
        if (mastSingle == null)
        {
            mastSingle = go.AddComponent<MasterySingle>();
        }
        mastSingle.SetData(_refData);
        return mastSingle;
    }
}
