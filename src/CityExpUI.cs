/*
 * Runs the main-city experience panel: the player picks one of the inventory's city-experience
 * items, asks the server to start, and then sees a countdown of remaining gains. The panel
 * subscribes to inventory, player and team events while enabled. Each handler checks
 * GameCenter.inventoryMng.IsCityExp and leaves the chosen item alone while a session runs. The
 * selected index curItemNum picks from CityExpInfoList(), and its config entry sets curRef, the
 * total count and the tick length. CountTime then restarts itself by name, so OnDisable can stop
 * it with StopCoroutine("CountTime").
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CityExpUI : MonoBehaviour
{
    public UIButton changeItem;
    public ItemUI itemUI;
    public ItemUI itemUIDontClick;
    public UILabel itemName;
    public UILabel itemExp;
    public UIButton useItemBtn;
    public UISlider remainAddExpCountSlider;
    public UILabel remainAddExpCountLabel;
    public UILabel remainAddExpCountLabelObj;
    public UILabel curUseMaxCount;
    
    public GameObject openObj;
    public GameObject closeObj;
    public UILabel openLevel;
    public GameObject haveItemObj;
    public GameObject noItemObj;
    
    public GameObject useItemBtnObj;
    public GameObject finishTip;
    public UILabel teameExpBuf;
    public UILabel noTeameExp;


    public GameObject DoubleReward;
    public GameObject NoDoubleReward;

    /// <summary>
    /// Index into CityExpInfoList(). It cycles with the change button and resets to 0 when a
    /// session ends.
    /// </summary>
    protected int curItemNum = 0;
    /// <summary>
    /// Remaining gains, counted down by CountTime. The static copy holds the config total that the
    /// slider ratio divides by.
    /// </summary>
    protected int remainAddExpMaxCount;
    protected int remainAddExpStaticMaxCount;

    protected MainCityHangUpRef curRef;
    protected EquipmentInfo itemInfo;

    private void Awake()
    {
        UIEventListener.Get(changeItem.gameObject).onClick = ChangeCurItemNum;
        UIEventListener.Get(useItemBtn.gameObject).onClick = ClickStartCityExp;
    }

    private void OnEnable()
    {
        GameCenter.inventoryMng.StartCityExpEvent += StartCityExp;
        GameCenter.inventoryMng.EndCityExpEvent += EndCityExp;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += PlayerLevelChange;
        GameCenter.inventoryMng.OnBackpackUpdate += BackpackUpdateUpdate;
        GameCenter.teamMng.onTeammateUpdateEvent += RefreshItemWhenCurItemNumChange;
    }

    /// <summary>
    /// Unsubscribes, stops the countdown and clears the active flag, so a hidden panel does not
    /// leave a session marked active with no countdown running.
    /// </summary>
    private void OnDisable()
    {
        GameCenter.inventoryMng.StartCityExpEvent -= StartCityExp;
        GameCenter.inventoryMng.EndCityExpEvent -= EndCityExp;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= PlayerLevelChange;
        GameCenter.inventoryMng.OnBackpackUpdate -= BackpackUpdateUpdate;
        GameCenter.teamMng.onTeammateUpdateEvent -= RefreshItemWhenCurItemNumChange;
        StopCoroutine("CountTime");
        if (GameCenter.inventoryMng.IsCityExp)
        {
            GameCenter.inventoryMng.SetIsCityExp(false);
        }
    }

    private void PlayerLevelChange(ActorBaseTag tag, int _value, bool _state)
    {
        bool isCityExp = GameCenter.inventoryMng.IsCityExp;
        // Only a level change rebuilds the panel, and only when no session runs, since the open
        // state depends on level.
        if (tag == ActorBaseTag.Level && isCityExp == false)
        {
            Init();
        }
    }

    /// <summary> 背包开启时，检测是否可以刷新item（如果在进行城市历练时放弃 上下线广播机制）</summary>
    private void BackpackUpdateUpdate()
    {
        bool isCityExp = GameCenter.inventoryMng.IsCityExp;
        if (isCityExp == false)
        {
            RefreshItemWhenCurItemNumChange();
            ChangeSate();
        }
    }

    public void Init()
    {
        bool isOpen = GameCenter.inventoryMng.CityExpIsOpen;
        openObj.SetActive(isOpen);
        closeObj.SetActive(!isOpen);
        if (openObj.activeSelf)
        {
            InitOpenObj();
        }

        // The unlock level is only written when the closed view is shown.
        if (closeObj.activeSelf)
        {
            openLevel.text = GameCenter.inventoryMng.CityExpOpenLevel.ToString();
        }
    }

    private void InitOpenObj()
    {
        ChangeSate();
        RefreshItemWhenCurItemNumChange();
    }

    private void ChangeCurItemNum(GameObject _obj)
    {
        // Cycles the index through the list. For example, with 3 items it goes 0, 1, 2 and back to
        // 0, and with an empty list it stays 0.
        int maxType = GameCenter.inventoryMng.CityExpInfoList().Count;
        curItemNum++;
        if (curItemNum >= maxType)
        {
            curItemNum = 0;
        }
        RefreshItemWhenCurItemNumChange();
    }

    private void RefreshItemWhenCurItemNumChange()
    {
        bool isCityExp = GameCenter.inventoryMng.IsCityExp;
        // While a session runs the displayed item is frozen, so item changes mid-session do not
        // replace it.
        if (isCityExp == false)
        {
            List<EquipmentInfo> infoList = GameCenter.inventoryMng.CityExpInfoList();
            if (infoList.Count <= 0)
            {
                haveItemObj.SetActive(false);
                noItemObj.SetActive(true);
                // With no items, the team and double-reward indicators are left as they were.
                return;
            }
            haveItemObj.SetActive(true);
            noItemObj.SetActive(false);
            if (infoList.Count > curItemNum)
            {
                itemInfo = infoList[curItemNum];
                if (itemInfo != null)
                {
                    SetMainCityHangUpRefWhenCurItemChange(itemInfo);
                    itemExp.text = curRef != null ? curRef.exp.ToString() : string.Empty;
                    itemUI.FillInfo(itemInfo);
                    itemUI.ShowName();
                }
                else
                {
                    Debug.LogError("info == null");
                }
            }
            else
            {
                Debug.LogError("infoList.count小于" + curItemNum);
            }
            if (GameCenter.teamMng.isInTeam)
            {
                teameExpBuf.gameObject.SetActive(true);
                noTeameExp.gameObject.SetActive(false);
            }
            else
            {
                teameExpBuf.gameObject.SetActive(false);
                noTeameExp.gameObject.SetActive(true);
            }

            // The double-reward marker shows when the hour times 100 lies between the config
            // values 921 (inclusive) and 922 (exclusive). For example, hour 14 gives 1400, which
            // is checked against both bounds.
            if ((int)ConfigMng.Instance.GetParaRef(921).val <= GameCenter.mainPlayerMng.TimeDate.Hour * 100 &&
                  (int)ConfigMng.Instance.GetParaRef(922).val > GameCenter.mainPlayerMng.TimeDate.Hour * 100)
            {
                DoubleReward.gameObject.SetActive(true);
                NoDoubleReward.gameObject.SetActive(false);
            }
            else
            {
                DoubleReward.gameObject.SetActive(false);
                NoDoubleReward.gameObject.SetActive(true);
            }
           
        }
    }

    

    private void SetMainCityHangUpRefWhenCurItemChange(EquipmentInfo _info)
    {
        if (_info != null)
        {
            // Looks up the config entry by item id. A missing entry leaves curRef null and the
            // counts unchanged.
            curRef = ConfigMng.Instance.GetMainCityHangUpRef(_info.EID);
            if (curRef != null)
            {
                remainAddExpMaxCount = curRef.times;
                remainAddExpStaticMaxCount = curRef.times;
            }
        }
        else
        {
            Debug.LogError("_info=null");
        }
    }

    private void ChangeSate()
    {
        bool isCityExp = GameCenter.inventoryMng.IsCityExp;
        // In a session the change and use buttons are hidden and a non-clickable copy of the item
        // is shown. Otherwise the use-count label is refreshed and the button state is recomputed.
        if (isCityExp == true)
        {
            changeItem.isEnabled = false;
            useItemBtn.gameObject.SetActive(false);
            useItemBtnObj.SetActive(false);
            remainAddExpCountSlider.gameObject.SetActive(true);
            remainAddExpCountLabelObj.gameObject.SetActive(true);
            itemUI.gameObject.SetActive(false);
            itemUIDontClick.gameObject.SetActive(true);
            itemUIDontClick.FillInfo(itemInfo);
            itemUIDontClick.ShowName();
        }
        else
        {
            changeItem.isEnabled = true;
            useItemBtn.gameObject.SetActive(true);
            remainAddExpCountSlider.gameObject.SetActive(false);
            remainAddExpCountLabelObj.gameObject.SetActive(false);
            curUseMaxCount.text = GameCenter.inventoryMng.CurUseMaxCount.ToString();
            SetUseItemBtn();
            itemUI.gameObject.SetActive(true);
            itemUIDontClick.gameObject.SetActive(false);
        }
    }

    private void ClickStartCityExp(GameObject _obj)
    {
        if (itemInfo != null)
        {
            // Only asks the server. The panel changes when StartCityExpEvent fires, not here.
            GameCenter.inventoryMng.C2S_AskStartCityExp(itemInfo.EID);
        }
    }

    private void StartCityExp()
    {
        RefreshItemWhenCurItemNumChange();
        ChangeSate();
        // Shows the full count and slider before the first tick. For example, a count of 10 out of
        // 10 gives a slider of 1.
        remainAddExpCountLabel.text = remainAddExpMaxCount.ToString();
        float value = Mathf.Clamp01(remainAddExpMaxCount / (float)remainAddExpStaticMaxCount);
        remainAddExpCountSlider.value = value;
        StartCoroutine("CountTime");
    }

    private void EndCityExp()
    {
        curItemNum = 0;
        ChangeSate();
        RefreshItemWhenCurItemNumChange();
    }

    private IEnumerator CountTime()
    {
        // Each tick waits curRef.loadingTimes seconds, or 3 when no config entry is set.
        int expTime = curRef != null ? curRef.loadingTimes : 3;
        yield return new WaitForSeconds(expTime);
        remainAddExpMaxCount--;
        remainAddExpCountLabel.text = remainAddExpMaxCount.ToString();
        // The slider is the remaining share, clamped to 0..1. For example, 7 of 10 left gives 0.7.
        float value = Mathf.Clamp01(remainAddExpMaxCount / (float)remainAddExpStaticMaxCount);
        remainAddExpCountSlider.value = value;
        if (remainAddExpMaxCount <= 0)
        {
            // At zero the view is switched back and the session flag cleared. Otherwise the
            // coroutine starts itself again for the next tick.
            ChangeSate();
            GameCenter.inventoryMng.SetIsCityExp(false);
            StopCoroutine("CountTime");
        }
        else
        {
            StartCoroutine("CountTime");
        }
    }

    private void SetUseItemBtn()
    {
        List<EquipmentInfo> infoList = GameCenter.inventoryMng.CityExpInfoList();
        // The use button is enabled only when uses remain and at least one item exists. The finish
        // tip shows once no uses remain.
        bool isOK = GameCenter.inventoryMng.CurUseMaxCount <= 0 || infoList.Count <= 0 ? false : true;
        useItemBtn.isEnabled = isOK;
        useItemBtnObj.SetActive(isOK);
        finishTip.SetActive(GameCenter.inventoryMng.CurUseMaxCount <= 0 ? true : false);
    }
}
