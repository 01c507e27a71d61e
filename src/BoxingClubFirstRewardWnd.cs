/*
 * Lists boxing club first rewards in a grid, one BoxingClubFRwardSingle row per config entry whose
 * id is a multiple of 5. UpdatePanel hides the existing rows and loads the row prefab once. It
 * then fills rows in table order, reusing rows by position in RewardList and creating new ones
 * under the grid when needed. It runs from Awake and again each time the object is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoxingClubFirstRewardWnd : MonoBehaviour {

    public UIGrid grid;

    private GameObject firstRewardPerfab = null;
    /// <summary>
    /// Keys are the positions 0, 1, 2 and so on in fill order, which lets ResetPanel walk the
    /// dictionary by index.
    /// </summary>
    private Dictionary<int, BoxingClubFRwardSingle> RewardList = new Dictionary<int, BoxingClubFRwardSingle>();
    void Awake()
    {
        UpdatePanel();
    }

    /// <summary>
    /// Not a Unity message; it only runs when OnEnable calls it.
    /// </summary>
    void Enable()
    {
        UpdatePanel();
    }

    void OnEnable()
    {
        Enable();
    }

    public void UpdatePanel()
    {
        ResetPanel();
        // The prefab is loaded on the first call and kept for later calls.
        if (firstRewardPerfab==null)
        {
            firstRewardPerfab = exResources.GetResource(ResourceType.GUI, "Boxing_club/Single_firstreward") as GameObject;
        }

        BoxingClubInfo clubInfo = GameCenter.boxingClubMng.BoxClubInfo;
        if (clubInfo == null)
        {
            return;
        }

        // Rows stay hidden when the club data or its reward list is missing.
        if (clubInfo.Rewards == null)
        {
            return;          
        }

        FDictionary table=ConfigMng.Instance.GetBoxingClubRefTable();
        int grindex = 0;
        foreach (var v in table.Values)
        {
            BoxingClubRef cfg = v as BoxingClubRef;
            if (cfg!=null)
            {
                // For example, with ids 1 to 12, only 5 and 10 get rows, at positions 0 and 1.
                if ((cfg.id%5)!=0)
                {
                    continue;
                }
                if (!RewardList.ContainsKey(grindex))
                {
                    GameObject go = UIUtil.CreateGameObject(grid.gameObject, firstRewardPerfab);
                    BoxingClubFRwardSingle obj = go.GetComponent<BoxingClubFRwardSingle>();
                    obj.FillInfo(cfg);
                    RewardList[grindex] = obj;
                    RewardList[grindex].gameObject.SetActive(true);
                }
                else
                {
                    RewardList[grindex].FillInfo(cfg);
                    RewardList[grindex].gameObject.SetActive(true);
                }
                grindex++;
            }
        }
    }

    

    private void ResetPanel()
    {
        for (int i = 0; i < RewardList.Count; i++)
        {
            if (RewardList[i]!=null)
            {
                RewardList[i].gameObject.SetActive(false);
            }
        }
    }

}
