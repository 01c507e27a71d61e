/*
 * Lists pet collection entries in a grid. Enabling subscribes Refresh to the pet manager's collect
 * event before sending the request, so the reply is caught; disabling unsubscribes.
 */
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 宠物收集界面
/// </summary>
public class PetCollectWnd : SubWnd
{
    public UIGrid parent;

    List<pet_coll_info> collect = new List<pet_coll_info>();
    /// <summary>
    /// Rows keyed by list index and kept across refreshes, so existing rows are refilled rather
    /// than recreated.
    /// </summary>
    Dictionary<int, CollectItem> dic = new Dictionary<int, CollectItem>();

    void Awake()
    {
    }

    void OnEnable()
    {
        GameCenter.petMng.OnCollect += Refresh;
        GameCenter.petMng.C2S_AskCollect();
    }

    void OnDisable()
    {
        GameCenter.petMng.OnCollect -= Refresh;
    }

    void Refresh()
    {
        collect = GameCenter.petMng.collectList;
      

        // Indices already in dic are refilled in place and new indices get a fresh row; rows past
        // the current count are left as they were.
        for (int i = 0; i < collect.Count; i++)
        {
            if (!dic.ContainsKey(i))
            {
                CollectItem it = CollectItem.CreateItem(parent.transform);
                it.FillData(collect[i]);
                dic.Add(i, it);
            }
            else
            {
                dic[i].FillData(collect[i]);
            }
            
        }
        // Lays out the grid after any rows were added.
        parent.Reposition();
    }
}
