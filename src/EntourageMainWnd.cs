/*
 * Main entourage window that subscribes to manager events while bound. It rebuilds the card list
 * whenever all entourages or the in-use entourage change. ShowContent splits EntourageDic into two
 * groups and hands their concatenation to CardUIContainer.CreatCard. The OnClickEntourageUI event
 * switches the UI to this window and forwards the clicked ref's id through
 * OnOpenEntourageWndEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class EntourageMainWnd : GUIBase
{
    public GameObject CloseButton;

    public CardUIContainer cardUIContainer;

    /// <summary>
    /// Reused buffers, cleared on each ShowContent; fightList ends up holding the full ordered list
    /// that is passed to the cards.
    /// </summary>
    List<EntourageInfo> fightList = new List<EntourageInfo>();
    List<EntourageInfo> gotList = new List<EntourageInfo>();
    List<EntourageInfo> toGetList = new List<EntourageInfo>();
    protected int canGetID;

    void Awake()
    {
        // Awake registers the close click and sets the window's layer and mutual-exclusion flag.
        if (CloseButton != null)
        {
            UIEventListener.Get(CloseButton.gameObject).onClick += OnClickCloseBtn;
        }
        layer = GUIZLayer.NORMALWINDOW;
        mutualExclusion = true;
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
        // Every += here has a matching -= in the unbind branch, so the manager stops calling this
        // window once it is unbound.
        if (_bind)
        {
            GameCenter.entourageMng.OnClickEntourageUI += OpenEntourageWnd;
            GameCenter.entourageMng.OnAllEntourageEvent += ShowContent;
            GameCenter.entourageMng.OnUsingEntourageChangeEvent += ShowContent;
        }
        else
        {
            GameCenter.entourageMng.OnClickEntourageUI -= OpenEntourageWnd;
            GameCenter.entourageMng.OnAllEntourageEvent -= ShowContent;
            GameCenter.entourageMng.OnUsingEntourageChangeEvent -= ShowContent;
        }

    }

    private void ShowContent()
    {
        fightList.Clear();
        gotList.Clear();
        toGetList.Clear();

        FDictionary enRef = GameCenter.entourageMng.EntourageDic;
        foreach (EntourageInfo info in enRef.Values)
        {
            // Entries that are neither active nor in use and have at least the needed soul count
            // go first; every other entry goes to toGetList. For example, CurSoulNum 50 with
            // NeedSoulNum 50 qualifies.
            if (info.IsActive == false && info.IsUsing == false && info.CurSoulNum >= info.NeedSoulNum)
            {
                fightList.Add(info);
            }
            else
            {
                toGetList.Add(info);
            }
        }
        //已酬酢
        gotList.AddRange(toGetList);
        // gotList is only a copy of toGetList, so the final fightList is the qualifying entries
        // followed by all others, each group in dictionary enumeration order.
        fightList.AddRange(gotList);

        if (cardUIContainer != null)
        {
            cardUIContainer.CreatCard(fightList);
        }
    }


    private void OpenEntourageWnd(EntourageRef data)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE, GUIType.ENTOURAGE_MAIN);
       
       // The delegate is null-checked because invoking it with no subscribers would throw.
       if (GameCenter.entourageMng.OnOpenEntourageWndEvent != null)
       {
           GameCenter.entourageMng.OnOpenEntourageWndEvent(data.id);
       }
    }
    private void OnClickCloseBtn(GameObject obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.ENTOURAGE_MAIN);
    }
}
