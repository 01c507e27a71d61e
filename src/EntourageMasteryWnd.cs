/*
 * Shows an entourage member's mastery panel: the mastery slots, their summed level, the cost of
 * the next level-up and the medicine the selected slot needs. UpdateInfo stores the member, then
 * Refresh fills everything from the config tables and the inventory, and ResetRef switches back to
 * the no-selection view. Clicking a slot item calls Effect, which records the chosen mastery id,
 * runs RefMedi for that slot's next-level requirement and restarts the fill animation that Update
 * drives. OnClickUp checks gold, the cost item, the level cap and the medicine in that order
 * before sending the request. The manager's mastery event then calls Refresh again.
 */
using UnityEngine;
using System.Collections.Generic;

public class EntourageMasteryWnd : SubWnd
{

    public GameObject noEntourageObj;

    public GameObject topObj;

    public UILabel totalLev;

    /// <summary>
    /// Per-slot labels for the next-level bonus, indexed by mastery id minus one, so ids 1 to 4 use
    /// entries 0 to 3.
    /// </summary>
    public UILabel[] upNextValue = new UILabel[4];

    /// <summary>
    /// Per-slot sprites whose fillAmount Update animates for the selected slot, indexed like
    /// upNextValue.
    /// </summary>
    public UISprite[] effectObj = new UISprite[4];

    /// <summary>
    /// Slot items already placed in the scene, one per mastery id (id 1 at index 0); Refresh
    /// registers them in allItems the first time each id is seen.
    /// </summary>
    public EntourageMasteryItem[] prefab = new EntourageMasteryItem[4];

    public GameObject selectMediObj;

    public ItemUI reqItemOne;

    public UILabel reqItemOneName;

    public UILabel reqItemOneNum;

    public UILabel coinLab;

    public GameObject upBtn;

    public ItemUI mediItem;

    public UILabel mediNumLab;

    public GameObject upeffectObj;

    public GameObject noSelectObj;


    private EntourageInfo curInfo;
    /// <summary>
    /// Id of the selected mastery slot; 0 means no slot is selected.
    /// </summary>
    protected int upMasteryId = 0;
    protected int masteryLev;
    /// <summary>
    /// Sum of all slot levels; it selects the shared level-up cost row in Refresh.
    /// </summary>
    protected uint totallevel = 0;
    /// <summary>
    /// Set by RefMedi when the owned medicine covers the next level; OnClickUp reads it.
    /// </summary>
    protected bool canUp = false;

    protected int oneItemID = 0;
    /// <summary>
    /// costOneSelf, costOne and goldNum are cached by Refresh and read later by OnClickUp, so the
    /// click checks reflect the last refresh.
    /// </summary>
    protected int costOneSelf = 0;
    protected int costOne = 0;
    protected int goldNum = 0;
    /// <summary>
    /// Fill progress for the selected slot's effect sprite; Update adds 0.1 each frame.
    /// </summary>
    protected float duration = 0;
    private Dictionary<int, EntourageMasteryItem> allItems = new Dictionary<int, EntourageMasteryItem>();
       
    private HeroMasteryRef curinfoHeroMasteryRef = null;
    private HeroMasteryGrowStepRef refDataUp = null;
    private void Awake()
    {
        // The click handler is bound once here rather than on every open.
        if (upBtn != null)
        {
            UIEventListener.Get(upBtn.gameObject).onClick = OnClickUp;
        }


    }

    protected override void OnOpen()
    {
        base.OnOpen();


        // Clearing the selection makes Update stop animating until a slot is picked again.
        upMasteryId = 0;
        curinfoHeroMasteryRef = null;
        refDataUp = null;

        duration = 0;
        if (upeffectObj != null)
        {
            upeffectObj.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Hides every next-value label and empties every fill so nothing from the last selection
        // is left visible when the window reopens.
        HideValue();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            // Refresh reruns whenever the manager raises the mastery event, for example after a
            // level-up request.
            GameCenter.entourageMng.OnEntourageMasteryEvent += Refresh;
        }
        else
        {
            GameCenter.entourageMng.OnEntourageMasteryEvent -= Refresh;
        }
    }


    private void OnDisable()
    {
        // Dropping the selection and canUp means a later click is judged against a fresh RefMedi
        // result.
        upMasteryId = 0 ;

        canUp = false;

        curinfoHeroMasteryRef = null;
        refDataUp =null;

        duration = 0;

    }


    public void UpdateInfo(EntourageInfo _info)
    {
        curInfo = _info;

        Refresh();
        // Refresh turns the medicine panel on, and ResetRef then hides it again, so a newly shown
        // member starts with no slot selected.
        ResetRef();
    }

    private void ResetRef()
    {
       
        if (curInfo.IsActive)
        {
            if (noEntourageObj != null)
            {
                noEntourageObj.SetActive(false);
            }



            if (topObj != null)
            {
                topObj.SetActive(true);
            }




            if (selectMediObj != null)
            {
                selectMediObj.SetActive(false);
            }

            if (noSelectObj != null)
            {
                noSelectObj.SetActive(true);
            }

        }
        else
        {
            if (noEntourageObj != null)
            {
                noEntourageObj.SetActive(true);
            }
        }


    }


    void Refresh()
    {
        if (curInfo.IsActive)
        {
            if (noEntourageObj != null)
            {
                noEntourageObj.SetActive(false);
            }

    

            if (topObj != null)
            {
                topObj.SetActive(true);
            }

        

            if (selectMediObj != null)
            {
                selectMediObj.SetActive(true);
            }

            if (noSelectObj != null)
            {
                noSelectObj.SetActive(false);
            }
            // Ids are read as 1 to table count. Example: with a four-row table and levels {1:3,
            // 2:5}, totallevel = 8.
            totallevel = 0;
            for (int i = 0; i < ConfigMng.Instance.GetHeroMasteryRefTable().Count; i++)
            {
                if (curInfo.EntoutageMasteryDic.ContainsKey(i + 1))
                {
                    totallevel += curInfo.EntoutageMasteryDic[i+1].mastery_lev;
                }
            }
            if (totalLev != null)
            {
                totalLev.text = totallevel.ToString();
            }

            FDictionary Herotable = ConfigMng.Instance.GetHeroMasteryRefTable();
            // Each config id maps to prefab slot id minus one. A new id registers that slot in
            // allItems, while a known id only has its data reset. Effect is handed to the item
            // along with the data.
            foreach (HeroMasteryRef item in Herotable.Values)
            {
                if (!allItems.ContainsKey(item.id))
                {
                    if (item.id <= prefab.Length && prefab[item.id-1] != null)
                    {
                        prefab[item.id-1].SetData(curInfo, Herotable[item.id] as HeroMasteryRef, Effect);
                        allItems.Add(item.id, prefab[item.id - 1]);
                    }
                }
                else
                {
                    allItems[item.id].SetData(curInfo, Herotable[item.id]as HeroMasteryRef, Effect);
                }


                allItems[item.id].gameObject.SetActive(true);
            }


            // The cost row is looked up by the summed level of all slots, not by the selected
            // slot's level.
            HeroMasteryLevelRef curRef = ConfigMng.Instance.GetHeroMasteryLevelRef((int)totallevel);
            if (curRef != null)
            {
                EquipmentInfo info1 = new EquipmentInfo(curRef.consumableOne[0].itemID, EquipmentBelongTo.PREVIEW);
                if (reqItemOne != null)
                {
                    reqItemOne.FillInfo(info1);
                }
                oneItemID = curRef.consumableOne[0].itemID;
                // Counts owned copies of the first required item; OnClickUp later compares this
                // number with costOne.
                costOneSelf = GameCenter.inventoryMng.GetNumberByID(curRef.consumableOne[0].itemID);
                costOne = curRef.consumableOne[0].itemNum;
                reqItemOneName.text = info1.ItemName;
                // The label reads owned/needed, for example 3/5, and uses one colour when enough
                // is owned and another when short.
                if (costOneSelf >= costOne)
                {
                    reqItemOneNum.text = "[b][B3EE3A]" + costOneSelf + "[-]/" + costOne;
                }
                else
                {
                    reqItemOneNum.text = "[b][EE0000]" + costOneSelf + "[-]/" + costOne;
                }

                goldNum = curRef.gold;
                coinLab.text = goldNum.ToString();
            }

            RefMedi();

        }
        else
        {
            if (noEntourageObj != null)
            {
                noEntourageObj.SetActive(true);
            }
            if (topObj != null)
            {
                topObj.SetActive(false);
            }

   

            if (selectMediObj != null)
            {
                selectMediObj.SetActive(false);
            }

            if (noSelectObj != null)
            {
                noSelectObj.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Handles a slot selection: it hides the previous slot's label and fill, stores the slot's
    /// config, shows its next-value label and resets duration so the fill restarts from 0.
    /// </summary>
    void Effect(HeroMasteryRef _refData)
    {
        HideValue();
        curinfoHeroMasteryRef = _refData;

        upMasteryId = _refData.id;
        masteryLev = 0;
        if (curInfo.EntoutageMasteryDic.ContainsKey(upMasteryId))
        {
            masteryLev = (int)curInfo.EntoutageMasteryDic[upMasteryId].mastery_lev;
        }
        if (selectMediObj != null)
        {
            selectMediObj.SetActive(true);
        }

        if (noSelectObj != null)
        {
            noSelectObj.SetActive(false);
        }

       
     
        upNextValue[curinfoHeroMasteryRef.id-1].gameObject.SetActive(true);


        duration = 0;
        RefMedi();
    }
    void Update()
    {
        // The fill is frame based: after 10 frames duration reaches 1.0, and the sprite stops
        // being updated once its fillAmount reaches 1.
        duration+=0.1f;
        if (curinfoHeroMasteryRef != null && curinfoHeroMasteryRef.id != 0)
        {
            if (effectObj[curinfoHeroMasteryRef.id-1].fillAmount < 1)
            {
                effectObj[curinfoHeroMasteryRef.id-1].fillAmount = duration;
            }
        }
   }
    /// <summary>
    /// Looks up the growth row for the selected slot's next level. Example: a slot at level 2 reads
    /// row (id, 3). It then shows the required medicine with owned/needed and sets canUp.
    /// </summary>
    void RefMedi()
    {

        masteryLev = 0;
        if (curInfo.EntoutageMasteryDic.ContainsKey(upMasteryId))
        {
            masteryLev = (int)curInfo.EntoutageMasteryDic[upMasteryId].mastery_lev;
        }
        refDataUp = ConfigMng.Instance.GetHeroMasteryGrowRef(upMasteryId,masteryLev+1);
        if (refDataUp != null)
        {
          
            EquipmentInfo info = new EquipmentInfo(refDataUp.medi[0].itemID, EquipmentBelongTo.PREVIEW);
            if (mediItem != null)
            {
                mediItem.FillInfo(info);
            }
            int count = GameCenter.inventoryMng.GetNumberByType(refDataUp.medi[0].itemID);
            
            if (count >= refDataUp.medi[0].itemNum)
            {
                canUp = true;
                mediNumLab.text = "[b][B3EE3A]" + count + "[-]/" + refDataUp.medi[0].itemNum;
            }
            else
            {
                canUp = false;
                mediNumLab.text = "[b][EE0000]" + count + "[-]/" + refDataUp.medi[0].itemNum;

            }

            // The bonus text is the attribute name followed by the percentage the next level adds.
            if (upNextValue[curinfoHeroMasteryRef.id-1] != null)
            {
                upNextValue[curinfoHeroMasteryRef.id - 1].text = "[b]" + ConfigMng.Instance.GetAttributeTypeName(curinfoHeroMasteryRef.property) + "+" + refDataUp.propup + "%";
            }
        }
    }

    /// <summary>
    /// The checks run in a fixed order and each failure posts one client message: gold against
    /// goldNum, the cost item against costOne, then the member level, then canUp.
    /// </summary>
    void OnClickUp(GameObject _obj)
    {
        if (GameCenter.mainPlayerMng.MainPlayerInfo.GoldCount >= goldNum)
        {
            if (costOneSelf >= costOne)
            {
                int curLv = 0;
                if (curInfo.EntoutageMasteryDic.ContainsKey(upMasteryId))
                {
                    curLv = (int)curInfo.EntoutageMasteryDic[upMasteryId].mastery_lev;
                }
                // A slot can be raised only while its level is below the member's level. Example:
                // member level 10 with mastery 10 gives the level-limit message.
                if (curInfo.CurLevel > curLv)
                {
                    if (canUp)
                    {
                        // The request goes to the server; the displayed levels change only when
                        // the mastery event triggers Refresh.
                        GameCenter.entourageMng.C2S_UpMastery(curInfo.ConfigID, upMasteryId);
                        if (upeffectObj != null)
                        {
                            upeffectObj.SetActive(true);
                        }

                        // Invoke finds delay by its name as a string, so renaming delay breaks the
                        // one-second hide of the effect.
                        Invoke("delay", 1.0f);


                    }
                    else
                    {
                        EquipmentRef mediRef = refDataUp != null ? ConfigMng.Instance.GetEquipmentRef(refDataUp.medi[0].itemID) : null;
                        if (mediRef != null)
                        {
                            GameCenter.messageMng.AddClientMsg((int)ClientMsgType.CM_ITEM_NOT_ENOUGH, new string[1] { mediRef.name });
                        }
                    }

                }
                else
                {
                    GameCenter.messageMng.AddClientMsg((int)ClientMsgType.CM_UP_LEVEL_LIMITED);
                }
            }
            else
            {
                GameCenter.messageMng.AddClientMsg((int)ClientMsgType.CM_ENTOURAGE_ADD_MASTERY_COST_NOT_ENOUGH);
            }
        }
        else
        {
            // Looks up the item config for the gold money type so the message can name the missing
            // currency.
            EquipmentRef goldRef = ConfigMng.Instance.GetEquipmentRef((int)EntourageMoneyType.GoldCost);
            if (goldRef != null)
            {
                GameCenter.messageMng.AddClientMsg((int)ClientMsgType.CM_ITEM_NOT_ENOUGH, new string[1] { goldRef.name });
            }
        }
    }




    void delay()
    {
        if (upeffectObj != null)
                {
                    upeffectObj.SetActive(false);
                }
    }

    /// <summary>
    /// Runs over every entry of both arrays, so each slot's label and sprite must be assigned.
    /// </summary>
    void HideValue()
    {
        for (int i = 0; i < upNextValue.Length; i++)
        {
            upNextValue[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < effectObj.Length; i++)
        {
            effectObj[i].fillAmount = 0;
        }
    }
}
