/*
 * Lists the military levels of the main player's camp as MilitaryItem rows under a grid. The list
 * is rebuilt whenever the camp manager raises OnShowMilitary, and this view only listens for it
 * while enabled. Rows are reused by index between rebuilds, and new ones are created from the
 * militaryItem template when more are needed.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampMilitaryView : MonoBehaviour
{
    public UIButton closeBtn;

    public MilitaryItem militaryItem;
    public UIGrid uiFather;
    protected Dictionary<int, MilitaryItem> allItems = new Dictionary<int, MilitaryItem>();

    private List<MilitaryLevelRef> militaryLevelList = new List<MilitaryLevelRef>();

    void OnEnable()
    {
        GameCenter.campMng.OnShowMilitary += ShowMilitary;
    }
    void OnDisable()
    {
        GameCenter.campMng.OnShowMilitary -= ShowMilitary;
    }

    void OnDestroy()
    {
        GameCenter.campMng.OnShowMilitary -= ShowMilitary;
    }

    private void ShowMilitary()
    {
        // Rows follow the enumeration order of the table's values. Rows from an earlier call at
        // indices beyond the new count are left unchanged.
        militaryLevelList.Clear();

        FDictionary militaryDic = ConfigMng.Instance.GetMilitaryRefTable();

        foreach (MilitaryLevelRef levelRef in militaryDic.Values)
        {
            if (levelRef.camp == GameCenter.mainPlayerMng.MainPlayerInfo.Camp)
            {
                militaryLevelList.Add(levelRef);
            }
        }

        for (int i = 0; i < militaryLevelList.Count; i++)
        {
            if (!allItems.ContainsKey(i))
            {
                MilitaryItem item = CreateNew(uiFather.transform);
                item.SetData(militaryLevelList[i]);
                allItems[i] = item;
            }
            else
            {
                allItems[i].SetData(militaryLevelList[i]);
            }
        }

    }

    protected MilitaryItem CreateNew(Transform _panel)
    {
        // Each copy is parented under the grid with zero local position and unit scale, then
        // activated.
        MilitaryItem tmpItem = Instantiate(militaryItem);
        tmpItem.transform.parent = _panel;
        tmpItem.transform.localPosition = Vector3.zero;
        tmpItem.transform.localScale = Vector3.one;
        tmpItem.gameObject.SetActive(true);
        return tmpItem;
    }

    /// <summary>
    /// Hiding the object also runs OnDisable, which stops listening for OnShowMilitary.
    /// </summary>
    public void CloseThisObj()
    {
        gameObject.SetActive(false);
    }
}
