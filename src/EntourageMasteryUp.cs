/*
 * Fills the upgrade panel for one mastery id: the next grow step's first required item with its
 * owned count, name and description, and whether the max-level marker shows. The target step is
 * level+1, where level is the current mastery level kept below both the entourage level and the
 * configured maximum. A mastery absent from EntoutageMasteryDic previews step 1. The intoObj click
 * invokes the callback with the id only when the entourage level is above the mastery level and
 * enough of the item is held; otherwise it shows message 454 or shortage message 12.
 */
using UnityEngine;

public class EntourageMasteryUp : MonoBehaviour
{
    public GameObject intoObj;
    public GameObject gameobj;
    public GameObject hasFullLev;
    public UILabel nameNumLab;
    public UILabel desLab;

    public ItemUI reqItem;

    public void SetData(int _id,EntourageInfo _info, System.Action<int> _callback)
    {
        if (_info!=null)
        {
            if (_info.EntoutageMasteryDic.ContainsKey(_id))
            {
                // Clamps so the previewed step never passes what exists. For example, mastery 5
                // with entourage level 5 gives level 4 and step 5; mastery 10 with max 10 and
                // entourage level 20 gives level 9 and step 10, the last step.
                int level = 0;
                if (_info.EntoutageMasteryDic[_id].mastery_lev < _info.CurLevel)
                {
                    level = (int)_info.EntoutageMasteryDic[_id].mastery_lev;
                }
                else
                {
                    level = _info.CurLevel - 1;
                }
                int maxLev = ConfigMng.Instance.GetEntourageMasteryMaxLevel(_id);
                if (level >= maxLev)
                {
                    level = maxLev - 1;
                }
                HeroMasteryGrowStepRef refData = ConfigMng.Instance.GetHeroMasteryGrowRef(_id, level + 1);
                if (refData != null)
                {
                    // The full-level marker depends on the unclamped mastery level reaching the
                    // maximum, while the cost shown still comes from the clamped step.
                    if (_info.EntoutageMasteryDic[_id].mastery_lev < ConfigMng.Instance.GetEntourageMasteryMaxLevel(_id))
                    {
                        if (gameobj!=null)
                        {
                            gameobj.SetActive(true);
                        }
                        if (hasFullLev!=null)
                        {
                            hasFullLev.SetActive(false);
                        }
                    }
                    else
                    {
                        if (gameobj!=null)
                        {
                            gameobj.SetActive(false);
                        }
                        if (hasFullLev!=null)
                        {
                            hasFullLev.SetActive(true);
                        }
                    }
                    // Only medi[0] is read. The owned count is captured here, so the click handler
                    // compares against the count at SetData time, not at click time.
                    int mediNum = GameCenter.inventoryMng.GetNumberByType(refData.medi[0].itemID);
                    // Built with the owned count and EquipmentBelongTo.PREVIEW for display through
                    // reqItem and the labels.
                    EquipmentInfo eqInfo = new EquipmentInfo(refData.medi[0].itemID, mediNum, EquipmentBelongTo.PREVIEW);
                    if (eqInfo!=null)
                    {
                        if (reqItem!=null)
                        {
                            reqItem.FillInfo(eqInfo);
                        }
                        if (nameNumLab!=null)
                        {
                            nameNumLab.text = eqInfo.ItemName + "x" + refData.medi[0].itemNum;
                        }
                        if (desLab!=null)
                        {
                            // Template placeholders: '#*#' becomes the required count and '#0#'
                            // the item name, e.g. 'Needs #*# #0#' with 3 and X gives 'Needs 3 X'.
                            desLab.text = refData.text.Replace("#*#", refData.medi[0].itemNum.ToString()).Replace("#0#", eqInfo.ItemName);
                        }
                    }
                    UIEventListener.Get(intoObj.gameObject).onClick = (GameObject x) =>
                    {
                        // Re-reads the mastery level at click time; equal levels are refused with
                        // 454, matching the clamp above.
                        if (_info.CurLevel > (int)_info.EntoutageMasteryDic[_id].mastery_lev)
                        {
                            if (mediNum >= refData.medi[0].itemNum)
                            {
                                if (_callback != null)
                                {
                                    _callback(_id);
                                }
                            }
                            else
                            {
                                EquipmentRef eData = ConfigMng.Instance.GetEquipmentRef(refData.medi[0].itemID);
                                if (eData!=null)
                                {
                                    GameCenter.messageMng.AddClientMsg(12, new string[] { eData.name });
                                }
                            }
                        }
                        else
                        {
                            GameCenter.messageMng.AddClientMsg(454);
                        }
                    };
                }
            }
            else
            {
                // An unlearned mastery previews the level-1 step and shows the upgrade group,
                // never the full-level marker.
                HeroMasteryGrowStepRef refData = ConfigMng.Instance.GetHeroMasteryGrowRef(_id, 1);
                if (refData != null)
                {
                    int mediNum = GameCenter.inventoryMng.GetNumberByType(refData.medi[0].itemID);
                    EquipmentInfo eqInfo = new EquipmentInfo(refData.medi[0].itemID, mediNum, EquipmentBelongTo.PREVIEW);
                    if (eqInfo != null)
                    {
                        if (reqItem != null)
                        {
                            reqItem.FillInfo(eqInfo);
                        }
                        if (nameNumLab != null)
                        {
                            nameNumLab.text = eqInfo.ItemName + "x" + refData.medi[0].itemNum;
                        }
                        if (desLab != null)
                        {
                            desLab.text = refData.text.Replace("#*#", refData.medi[0].itemNum.ToString()).Replace("#0#", eqInfo.ItemName);
                        }
                    }
                    if (gameobj!=null)
                    {
                        gameobj.SetActive(true);
                    }
                    if (hasFullLev!=null)
                    {
                        hasFullLev.SetActive(false);
                    }
                    UIEventListener.Get(intoObj.gameObject).onClick = (GameObject x) =>
                    {
                        // Any positive entourage level allows learning level 1 here.
                        if (_info.CurLevel > 0)
                        {
                            if (mediNum >= refData.medi[0].itemNum)
                            {
                                if (_callback != null)
                                {
                                    _callback(_id);
                                }
                            }
                            else
                            {
                                EquipmentRef eData = ConfigMng.Instance.GetEquipmentRef(refData.medi[0].itemID);
                                if (eData!=null)
                                {
                                    GameCenter.messageMng.AddClientMsg(12, new string[] { eData.name });
                                }
                            }
                        }
                        else
                        {
                            GameCenter.messageMng.AddClientMsg(454);
                        }
                    };
                }
            }
        }
    }
}
