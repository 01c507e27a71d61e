/*
 * Shows the player's own damage and a ranked damage list during a battle, with a button that asks
 * to quit the dungeon. Refresh runs on each damage update from the battlefield manager. It sorts
 * the manager's list and writes one row per entry into the fixed label and tip arrays. A scene
 * state change to true releases the dungeon settlement window.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;

public class DamageStatisticsWnd : GUIBase {

    public GameObject quitBtn;
    public UILabel selfDamage;

    public UILabel[] playerName = new UILabel[5];
    public UILabel[] playerDamage = new UILabel[5];
    public GameObject[] tips;


    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = false;         
        if (quitBtn != null)
        {
            UIEventListener.Get(quitBtn.gameObject).onClick = ClickQuit;
        }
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
            GameCenter.battleFieldMng.OnBattleDamageInfoUpdate += Refresh;
            GameCenter.sceneMng.SceneStateChange += SceneStateChange;
        }
        else
        {           
            GameCenter.battleFieldMng.OnBattleDamageInfoUpdate -= Refresh;
            GameCenter.sceneMng.SceneStateChange -= SceneStateChange;

        }
    }

    private void ClickQuit(GameObject _obj)
    {
        GameCenter.dungeonMng.C2S_RequestQuitDG();
        // The quit request is sent before this window is released.
        GameCenter.uIMng.ReleaseGUI(GUIType.DAMAGESTATISTICSWND);

    }

    private void Refresh()
    {
        if (selfDamage != null)
        {
            selfDamage.text = "[b]"+ GameCenter.battleFieldMng.SelfDamage.ToString();
        }     

        // Sorts the manager's list in place with BattleDamageComparer, so other readers of
        // battleDamageList also see the new order.
        GameCenter.battleFieldMng.battleDamageList.Sort(BattleDamageComparer.Instance);
        List<BattleFieldInfo> bfdList = GameCenter.battleFieldMng.battleDamageList;

        // All tips are hidden first, so rows beyond the current list size stay hidden.
        Hide();

        for (int i = 0; i < bfdList.Count; i++)
        {
            // Each array is bounds-checked on its own; with 7 entries and 5 labels, for example,
            // entries 5 and 6 are not shown.
            if (i < tips.Length)
            {
                if (tips[i] != null)
                {
                    tips[i].SetActive(true);
                }
               
            }
            if (i < playerName.Length)
            {
                if (playerName[i] != null)
                {
                    playerName[i].text = "[b]"+bfdList[i].PlayerName;
                }              
            }

            if (i < playerDamage.Length)
            {
                if (playerDamage[i] != null)
                {
                    playerDamage[i].text = "[b]" + bfdList[i].DamageValue;
                }
           
            }
        }

    }

    private void Hide()
    {
        for (int i = 0; i < tips.Length; i++)
        {
            if (tips[i] != null)
            {
                tips[i].SetActive(false);
            }            
        }
    }

    private void SceneStateChange(bool _bool)
    {
        if (_bool)
        {
            // Releases the settlement window, not this one.
            GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONSETTLEMENT);
        }
    }
}
