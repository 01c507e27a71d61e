/*
 * Shows the current abyss treasure box. It displays the box's name, its map position, a countdown
 * and a grid of reward previews, with buttons to travel to the box or close the window. Awake
 * wires the buttons, subscribes AbyssBoxShow and RefreshTime to the box manager's information
 * event, and subscribes CloseMainUI to the abyss manager's close event; HandEvent(false) removes
 * those same handlers. Opening the window calls AbyssBoxShow, which reads the manager's current
 * box, fills the labels, rebuilds the rewards and then starts the timer. When the timer runs out,
 * or when no time remains, OutTime swaps the countdown for the FindBox object.
 */
using UnityEngine;
using System.Collections.Generic;

public class AbyssBoxWnd : GUIBase
{
    public UITimer DataTime;
    public UILabel Box_Name;
    public GameObject Go_Btn;
    public GameObject CloseUI;
    public AbyssBoxRef curAbyssBoxInfo = new AbyssBoxRef();
    public UILabel Position;
    public UIGrid itemGrid;
    public int TimeValue;
    public GameObject FindBox;
    /// <summary>
    /// Pool of reward slots reused across refreshes; slot i shows reward i, and surplus slots are
    /// hidden rather than destroyed.
    /// </summary>
    private List<ItemUI> itemList = new List<ItemUI>();
    private void Awake()
    {
        if (Go_Btn != null)
        {
            UIEventListener.Get(Go_Btn).onClick = Go;
        }
        if (CloseUI != null)
        {
            UIEventListener.Get(CloseUI).onClick = Close;
        }
        // Both handlers are added, so one information event runs AbyssBoxShow, which itself calls
        // RefreshTime, and then runs RefreshTime a second time.
        GameCenter.abyssBoxMng.AbyssBoxInformationShow += AbyssBoxShow;
        GameCenter.abyssBoxMng.AbyssBoxInformationShow += RefreshTime;

        GameCenter.abyssMng.CloseAbyssMainUI += CloseMainUI;
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        AbyssBoxShow();
    }
    protected override void OnClose()
    {
        base.OnClose();
        itemList.Clear();
    }
    void Go(GameObject _obj)
    {
        GameCenter.curMainPlayer.TraceToAbyssBox();
        // Releases the window once the trace toward the box has been started.
        CloseMainUI();
    }
    void Close(GameObject _obj)
    {
        CloseMainUI();
    }
    public void RefreshTime()
    {
        // A positive remaining time shows the countdown and hides FindBox; zero or less goes
        // straight to the expired state.
        if (GameCenter.abyssBoxMng.BoxInfoTime > 0)
        {
            if (!DataTime.gameObject.activeSelf)
            {
                DataTime.gameObject.SetActive(true);
                FindBox.SetActive(false);
            }
            DataTime.StartTimer(GameCenter.abyssBoxMng.BoxInfoTime);
            // The timeout callback is reassigned on each refresh, replacing the earlier one, and
            // it ignores its argument.
            DataTime.onTimeOut = (x)=>{OutTime();};
        }
        else
        {
            OutTime();
        }
    }
    public void OutTime()
    {
        DataTime.gameObject.SetActive(false);
        if (!FindBox.activeSelf)
        {
            FindBox.SetActive(true);
        }
        else
        {
            
        }

    }
    private void AbyssBoxShow()
    {
        curAbyssBoxInfo = GameCenter.abyssBoxMng.CurAbyssBoxInfo;
        // When the manager has no current box, the labels, rewards and timer keep their earlier
        // contents.
        if (curAbyssBoxInfo != null)
        {
            Box_Name.text = curAbyssBoxInfo.name;
            // The position is shown as the box's x and z values truncated to integers, e.g. (12.7,
            // 3, 45.2) displays as "12,45".
            int x = (int)GameCenter.abyssBoxMng.BoxPosition.x;
            int y = (int)GameCenter.abyssBoxMng.BoxPosition.z;
            Position.text = x.ToString() + "," + y.ToString();
            RefreshReward(curAbyssBoxInfo);
            RefreshTime();
        }
    }
    void CloseMainUI()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.ABYSSBOX);
    }
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
        }
        else
        {
            GameCenter.abyssBoxMng.AbyssBoxInformationShow -= AbyssBoxShow;
            GameCenter.abyssMng.CloseAbyssMainUI -= CloseMainUI;
            GameCenter.abyssBoxMng.AbyssBoxInformationShow -= RefreshTime;
        }
    }
    void RefreshReward(AbyssBoxRef _ref)
    {
        // All pooled slots are hidden first so that slots beyond the new reward count stay hidden;
        // e.g. with 5 pooled slots and 3 rewards, slots 3 and 4 remain inactive.
        HideItems();
        for (int i = 0; i < _ref.rewardList.Count; i++)
        {
            EquipmentInfo _equip = new EquipmentInfo(_ref.rewardList[i], EquipmentBelongTo.PREVIEW);
            ItemUI temp = null;
            // A new slot is created only when the pool has no slot at index i yet; otherwise the
            // existing slot is reused.
            if (itemList.Count <= i)
            {
                temp = ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one);
                itemList.Add(temp);
            }
            else
            {
                temp = itemList[i];
            }
            if (temp != null && _equip != null)
            {
                if (temp.gameObject != null)
                {
                    temp.gameObject.SetActive(true);
                }
                temp.FillInfo(_equip);
            }
        }
        if (itemGrid != null)
        {
            // Lays out the grid again after slot visibility has changed.
            itemGrid.Reposition();
        }
    }
    void HideItems()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].gameObject != null)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
    }
    void bgs(GameObject x)
    {
        OutTime();
    }
}
