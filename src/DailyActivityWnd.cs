/*
 * A GUIBase window whose open, close and event-binding overrides only pass through to the base
 * class. Its click, message-box, toggle and sub-window methods have empty bodies, so it adds no
 * behaviour of its own. It holds inspector references to toggles, a message box, a reward object
 * and an item container, plus a sub-window type enum.
 */
using UnityEngine;

public class DailyActivityWnd : GUIBase
{
    public UIToggle[] toggles;
    public DailyMessegeBox messegeBox;
    public GameObject rewardObj;
    public ItemUIContainer container;
    protected Vector3 objPos = Vector3.zero;

    /// <summary>
    /// OpenWndByType takes one of these values, with None as the first member.
    /// </summary>
    public enum SubWndType
    {
        None,
        DailyCheck,
        DailyActive,
    }
    void Awake()
    {
    }

    void ClickHideRewardObj(GameObject _obj)
    {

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
    }

    void OpenMessegeBoxAlongCheck(DailyCheckInfo _info)
    {
            
    }

    void OpenMessegeBoxAlongCheckStage(DailyCheckStageRewardInfo _info)
    {
        
    }

    void CheckStageCannotGot(DailyCheckStageRewardInfo _info)
    {
        
    }

    void OpenWndAlongToggle()
    {
        
    }

    void OpenWndByType(SubWndType _type)
    {
        
    }
}
