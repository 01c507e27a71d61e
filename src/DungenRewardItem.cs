/*
 * Draws one chapter reward and handles claiming it. The item is previewed from the reward's item
 * id and count. It then takes one of three states from the manager's dungenTimes, the reward's
 * required time and haveGetRewardList: locked with a progress label, claimable with an effect, or
 * already claimed with a finish mark. The claim button sends a request by reward id.
 */
using UnityEngine;

public class DungenRewardItem : MonoBehaviour 
{
    public ItemUI itemUI;
    public UISpriteEx itemSp;
    public GameObject finshGo;
    public GameObject canGetEffect;
    public UILabel num;
    public UIButton getRewadBtn;


    public void RefreshRewardItem(DungenrewardRef _refData)
    {
        if (_refData != null)
        {
            EquipmentInfo equip = new EquipmentInfo(_refData.itemid, _refData.itemnum, EquipmentBelongTo.PREVIEW);

            if (itemUI != null)
            {
                itemUI.FillInfo(equip);
            }

            // Example: with a required time of 5 and dungenTimes of 3, the item is gray and shows
            // "通关副本 3/5次". At 5 or more the item is in color, and the claimable effect shows
            // unless the id is already claimed.
            if (GameCenter.dungeonMng.dungenTimes >= _refData.time)
            {
                if (canGetEffect != null)
                {
                    canGetEffect.SetActive(true);
                }

                if (num != null)
                {
                    num.gameObject.SetActive(false);
                }

                if (finshGo != null)
                {
                    finshGo.SetActive(false);
                }

                if (itemSp != null)
                {
                    itemSp.IsGray = UISpriteEx.ColorGray.normal;
                }

                //检查一下是否已经领取了奖励
                if (!GameCenter.dungeonMng.haveGetRewardList.Contains(_refData.id))
                {
                    if (finshGo != null)
                    {
                        finshGo.SetActive(false);
                    }
                }
                else
                {
                    if (finshGo != null)
                    {
                        finshGo.SetActive(true);
                    }

                    if (canGetEffect != null)
                    {
                        canGetEffect.SetActive(false);
                    }
                }
            }
            else
            {
                if (canGetEffect != null)
                {
                    canGetEffect.SetActive(false);
                }

                if (itemSp != null)
                {
                    itemSp.IsGray = UISpriteEx.ColorGray.Gray;
                }

                if (num != null)
                {
                    num.gameObject.SetActive(true);
                    num.text = "通关副本 " + GameCenter.dungeonMng.dungenTimes + "/" + _refData.time + "次";
                }

                if (finshGo != null)
                {
                    finshGo.SetActive(false);
                }
            }

            if (getRewadBtn != null)
            {
                // Assigned with =, so repeated refreshes keep a single handler. The count is read
                // again at click time. When the count is met, a full bag shows client message 18
                // instead of sending the request.
                UIEventListener.Get(getRewadBtn.gameObject).onClick = delegate(GameObject a)
                {
                    if (GameCenter.dungeonMng.dungenTimes >= _refData.time)
                    {
                        //检查一下背包是否已满
                        if (GameCenter.inventoryMng.IsBagFull)
                        {
                            GameCenter.messageMng.AddClientMsg(18);
                        }
                        else
                        {
                            GameCenter.dungeonMng.C2S_ReqGetReward(_refData.id);
                        }
                    }
                };
            }
        }
    }
}
