/*
 * Manages the buff display: a compact top row of icons and an expandable detail panel with one row
 * per buff plus a description box. FillBuffList(FDictionary) keeps only buffs flagged ClientShow
 * and passes them on. The list overload always refreshes the top row and refreshes the detail
 * panel only when isShowDetail is set. Both views reuse the objects they created before: they hide
 * them all, then show and refill as many as the list needs. Clicking a detail row shows its
 * BuffDes in desUI.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuffGroup : MonoBehaviour {
    public bool isShowDetail = true;//是否展开细节，竞技场竞技详细面板默认不需要展开详细
    public UIButton showBuffBtn;
    public UIGrid buffParent;
    public BuffItem instanceBuff;
    public BUffDesUI desUI;
    public GameObject buffGroup;

    /// <summary>
    /// 顶部所有Buff预设体的引用
    /// </summary>
    public BuffTitle toBuffMother;

    /// <summary>
    /// 顶部Buff生成的列表
    /// </summary>
    public GameObject parentGird;

    /// <summary>
    /// 关闭弹窗
    /// </summary>
    public GameObject closeBtn;


 

    /// <summary>
    /// Detail rows created so far; after a refresh, row i shows buff i and any extra rows stay
    /// hidden.
    /// </summary>
    List<BuffItem> allBuff = new List<BuffItem>();
    /// <summary>
    /// Filled only by the dictionary overload, and read by ShowBuff for its count; lists passed
    /// straight to the list overload do not change it.
    /// </summary>
    List<BuffInfo> buffList = new List<BuffInfo>();

    /// <summary>
    /// 顶部Buff列表
    /// </summary>
    List<BuffTitle> buffTitleList = new List<BuffTitle>();


    void Awake()
    {
        if (showBuffBtn != null)
        {
            UIEventListener.Get(showBuffBtn.gameObject).onClick = ShowBuff;
        }

        if(closeBtn!=null)
        {
            UIEventListener.Get(closeBtn).onClick =ShowBUffClose;
        }
    }
    /// <summary>
    /// 关闭详情界面
    /// </summary>
    /// <param name="go"></param>
    protected void ShowBUffClose(GameObject go)
    {
        buffGroup.SetActive(false);
    }
    /// <summary>
    /// 单点弹出
    /// </summary>
    /// <param name="obj"></param>
    public void ShowBuff(GameObject obj)
    {
        // With no buffs in buffList a click does nothing; otherwise the panel toggles between
        // shown and hidden.
        if (buffList.Count > 0)
        {
            buffGroup.SetActive(!buffGroup.activeSelf);

            buffParent.Reposition();
        }
    }

    /// <summary>
    /// 刷新Buff的数据
    /// </summary>
    /// <param name="buffDic"></param>
    public void FillBuffList(FDictionary buffDic)
    {
        buffList.Clear();
        // Each value is cast to BuffInfo, so the dictionary must hold only BuffInfo objects.
        foreach (object data in buffDic.Values)
        {
            if (((BuffInfo)data).ClientShow)
                buffList.Add(((BuffInfo)data));
        }
        FillBuffList(buffList);
    }

    public void FillBuffList(List<BuffInfo> buffList)
    {
        //更新最顶层的Buffer

        RefreshTopBuff(buffList);

        //更新展开的buff详细
        if (isShowDetail)
        {
             RefreshBuffGroup(buffList);
        }
    }

    /// <summary>
    /// 刷新头部Buff面板
    /// </summary>
    /// <param name="buffs"></param>
    private void RefreshTopBuff(List<BuffInfo> buffs)
    {
        // All existing titles are hidden first, so titles beyond the new count stay hidden.
        for (int i = 0; i < parentGird.transform.childCount; i++)
        {
            parentGird.transform.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < buffs.Count; i++)
        {
            // A clone is made when the grid has fewer than i + 1 children. It is attached to the
            // template's parent, so reuse by index depends on that parent being parentGird.
            if (parentGird.transform.childCount < i + 1)
            {
                GameObject go = Instantiate(toBuffMother.gameObject);
                BuffTitle buff = go.GetComponent<BuffTitle>();
                go.transform.parent = toBuffMother.transform.parent;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                buff.FillBuff(buffs[i]);
            }
            else
            {
                parentGird.transform.GetChild(i).GetComponent<BuffTitle>().FillBuff(buffs[i]);
                parentGird.transform.GetChild(i).gameObject.SetActive(true);
            }
        }

        // Repositions the grid after the title list changes.
        parentGird.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// 刷新Buff详细面板
    /// </summary>
    /// <param name="buffs"></param>
    private void RefreshBuffGroup(List<BuffInfo> buffs)
    {

        // An empty list hides the whole panel and leaves the rows as they were.
        if (buffs.Count <= 0)
        {
            buffGroup.SetActive(false);
            return;
        }

        List<BuffInfo> newBuffs = buffs;

        for (int i = 0; i < allBuff.Count; i++)
        {
            allBuff[i].gameObject.SetActive(false);
        }

        // With 3 rows already made and 5 buffs, rows 0 to 2 are refilled and 2 new rows are
        // created.
        for (int i = 0; i < newBuffs.Count; i++)
        {
            if (allBuff.Count < i + 1)
            {
                GameObject go = Instantiate(instanceBuff.gameObject);
                BuffItem buff = go.GetComponent<BuffItem>();
                go.transform.parent = buffParent.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                allBuff.Add(buff);
            }
            allBuff[i].gameObject.SetActive(true);
            // Passing RefBuffDes each time is harmless because FillBuff removes it before adding
            // it again.
            allBuff[i].FillBuff(newBuffs[i], RefBuffDes);
        }
        buffParent.Reposition();
    }
    /// <summary>
    /// 刷新描述
    /// </summary>
    /// <param name="go"></param>
    private void RefBuffDes(GameObject go)
    {
        // Reads back the BuffInfo that BuffItem.FillBuff stored as the click parameter.
        BuffInfo _info = UIEventListener.Get(go).parameter as BuffInfo;
        desUI.gameObject.SetActive(true);
        desUI.DesRefresh(_info.BuffDes);
    }
}
