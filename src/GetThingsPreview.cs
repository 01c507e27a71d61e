/*
 * Shows a popup that previews the model of a newly obtained mount, pet or entourage item. While
 * events are bound, each OnGetItemWithModelEvent from the inventory manager calls Refresh. Refresh
 * builds preview item info, fills the labels, starts a one-second countdown and hands off to a
 * family-specific preview method, which records curType. The close and fight buttons stay hidden
 * until the countdown ends, and the fight button is shown only for entourage items. Closing waits
 * 0.1 s, releases the popup and, for entourage items, switches to the entourage main screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GetThingsPreview : GUIBase
{
    protected enum GetThingsType
    {
        MOUNT,PET,ENTOURAGE,
    }

    public UILabel typeLab;
    public UILabel nameLab;
    public UIButton closeBtn;
    public UIButton entourageFightBtn;
    public UITexture modelTextrue;

    protected int itemID;
    protected EquipmentFamily family = EquipmentFamily.NORMAL;
    /// <summary>
    /// Only the three preview methods set this; for any other family, Refresh leaves the previous
    /// value, and CloseThisPreview acts on that.
    /// </summary>
    private GetThingsType curType;
   
    void Awake()
    {
        this.MutualExclusion = false;
        UIEventListener.Get(closeBtn.gameObject).onClick = ClickClose;
        UIEventListener.Get(entourageFightBtn.gameObject).onClick = SetFight;
        // Both buttons start hidden; StartCountDown reveals them after the delay.
        closeBtn.gameObject.SetActive(false);
        entourageFightBtn.gameObject.SetActive(false);
    }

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
            GameCenter.inventoryMng.OnGetItemWithModelEvent += Refresh;
        }
        else
        {
            GameCenter.inventoryMng.OnGetItemWithModelEvent -= Refresh;
        }
    }

    void Refresh(int _itemId)
    {
        itemID = _itemId;
        EquipmentInfo _info = new EquipmentInfo(_itemId, EquipmentBelongTo.PREVIEW);
        family = _info.Family;
        // Entourage items get their name from the entourage config in PreviewEntourage instead of
        // the item name.
        if (_info.Family != EquipmentFamily.ENTOURAGE)
            nameLab.text = "[b]"+_info.ItemName;
        typeLab.text = "[b]"+ _info.FamilyName;
        // The countdown restarts on every refresh, so the buttons appear about one second after
        // the latest item.
        CountDown();
        switch (_info.Family)
        {
            case EquipmentFamily.MOUNT:
                PreviewMount(_itemId);
                break;
            case EquipmentFamily.PET:
                PreviewPet(_itemId);
                break;
            case EquipmentFamily.ENTOURAGE:
                PreviewEntourage(_itemId);
                break;

        }
    }

    void ClickClose(GameObject go)
    {
        // Invoke calls the method by name after 0.1 s instead of closing immediately.
        Invoke("CloseThisPreview",0.1f);
    }

    void Test()
    {
        
    }

    void CloseThisPreview()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.NEWTHINGSGET);
         // Only the entourage case does anything after release; mount and pet just close.
         switch (curType)
        {
            case GetThingsType.MOUNT:

                break;
            case GetThingsType.PET:

                break;
            case GetThingsType.ENTOURAGE:
                GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE_MAIN); 
                break;

        }
    }

    void PreviewMount(int _itemId)
    {
        MountInfo _info = new MountInfo(_itemId, GameCenter.mountMng.CurMountInfo.EqDic,GameCenter.mainPlayerMng.MainPlayerInfo);
        GameCenter.previewManager.TryPreviewMount(_info, modelTextrue,ActorAnimFSM.EventType.Idle);
        curType = GetThingsType.MOUNT;
    }

    void PreviewPet(int _itemId)
    {
        PetRef _ref = ConfigMng.Instance.GetPetRefByItemId(_itemId);
        if (_ref != null)
        {
            GameCenter.previewManager.TryPreviewSingelMonster(_ref.previewsMonsterId, modelTextrue, PreviewConfigType.Task, "idle2");
        }
        else
        {
            Debug.Log("未找到配置itemId为" + _itemId + "的配置");
        }
        curType = GetThingsType.PET;
    }

    void PreviewEntourage(int _itemID)
    {
        EntourageRef _ref = ConfigMng.Instance.GetEntourageRefBySoulId(_itemID);
        nameLab.text = "[b]"+ _ref.petname;
        GameCenter.previewManager.TryPreviewSingelEntourage(_ref.id, modelTextrue);
        curType = GetThingsType.ENTOURAGE;
    }

    void SetFight(GameObject go)
    {
        // The stored itemID is used as a soul id here. If the player has no matching entourage
        // info, nothing is sent and the popup stays open.
        EntourageRef _ref = ConfigMng.Instance.GetEntourageRefBySoulId(itemID);
        EntourageInfo _info = GameCenter.entourageMng.GetEntourageInfoById(_ref.id);
        if (_info != null)
        {
            GameCenter.entourageMng.C2S_Entourage(_info.ConfigID, EntourageActionType.ASKTOFIGHT);
            Invoke("CloseThisPreview",0.1f);
        }
    }

    void CountDown()
    {
        StartCoroutine(StartCountDown(1));
    }


    IEnumerator StartCountDown(int _time)
    {
        // Each pass waits one second and counts down by one; for example, 3 restarts as 2, then 1,
        // then reaches 0 and reveals the buttons after three seconds in total. CountDown passes 1,
        // so this happens after one second.
        yield return new WaitForSeconds(1);
        _time -= 1;

        if (_time <= 0)
        {
            closeBtn.gameObject.SetActive(true);
            entourageFightBtn.gameObject.SetActive(family == EquipmentFamily.ENTOURAGE);
        }
        else
        {
            StopCoroutine("StartCountDown");
            StartCoroutine(StartCountDown(_time));
        }
    }
}
