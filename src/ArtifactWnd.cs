/*
 * Artifact forge window. On open, and on every forge or backpack change while events are bound, it
 * refills the groups from the config table, sorted by id and grouped by level range. It then
 * redraws the selected entry. Material lines count the items the player owns, and the forge button
 * asks artifactMng whether the forge can go ahead before sending a request.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 神器铸造界面：按等级段分组列出铸造配置（ArtifactClassify / Artifact），选中一件显示基础装备与三种材料，
/// 铸造按钮向服务器请求；服务器铸造返回后刷新材料与红点。
/// </summary>
public class ArtifactWnd : GUIBase
{
    public UIGrid classGrid;             //分组列表
    public UILabel artifactName;         //选中神器名称
    public UILabel needEquip;            //所需基础装备
    public UILabel[] materials;          //三种材料 名称 拥有/需要
    public UIButton forgeBtn;            //铸造
    public GameObject closeBtn;          //关闭

    /// <summary>
    /// The selected entry; it survives refreshes, so a redraw keeps the same selection.
    /// </summary>
    protected ArtiFactForgRef curRef;
    /// <summary>等级段 → 分组</summary>
    protected Dictionary<string, ArtifactClassify> classDic = new Dictionary<string, ArtifactClassify>();

    protected void Awake()
    {
        mutualExclusion = true;
        if (forgeBtn != null) UIEventListener.Get(forgeBtn.gameObject).onClick = OnClickForge;
        if (closeBtn != null) UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.ARTIFACT); };
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        RefreshList(true);
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.artifactMng.OnChangeEvent += OnForgeChange;
            GameCenter.inventoryMng.OnBackpackUpdate += OnForgeChange;
        }
        else
        {
            GameCenter.artifactMng.OnChangeEvent -= OnForgeChange;
            GameCenter.inventoryMng.OnBackpackUpdate -= OnForgeChange;
        }
    }

    /// <summary>
    /// 填充分组；_first 为首次打开（注册点击并选中第一件），之后只刷新显示
    /// </summary>
    protected void RefreshList(bool _first)
    {
        List<ArtiFactForgRef> refs = new List<ArtiFactForgRef>();
        // The table holds objects, so entries of other types are skipped.
        foreach (object item in ConfigMng.Instance.ArtifactRefTable.Values)
        {
            ArtiFactForgRef refe = item as ArtiFactForgRef;
            if (refe != null) refs.Add(refe);
        }
        // Sorting by id fixes the fill order, so groups are created in order of their lowest id
        // and the default selection is the lowest id.
        refs.Sort((a, b) => a.id.CompareTo(b.id));
        for (int i = 0; i < refs.Count; i++)
        {
            // Each level range gets one group, kept in classDic, so later refreshes refill the
            // same groups instead of adding new ones.
            if (!classDic.ContainsKey(refs[i].levelrange))
            {
                classDic[refs[i].levelrange] = ArtifactClassify.Create(classGrid.transform);
            }
            // Artifact.FillData adds the click callback on every fill, so it is passed only once.
            classDic[refs[i].levelrange].Fill(refs[i], _first ? ShowArtifact : null);
        }
        classGrid.repositionNow = true;
        // The first refresh selects the lowest id, and later refreshes keep the player's choice.
        if (curRef == null && refs.Count > 0) curRef = refs[0];
        ShowArtifact(curRef);
    }

    protected void ShowArtifact(ArtiFactForgRef _refe)
    {
        curRef = _refe;
        if (_refe == null) return;
        artifactName.text = _refe.artifactsname;
        needEquip.text = MaterialText(_refe.equipment, 1);
        // The three lists feed the three material labels, and only the first entry of each list is
        // shown.
        List<ArtiFactMaterial>[] lists = { _refe.materialOneList, _refe.materialTwoList, _refe.materialThreeList };
        // Both bounds guard against a length mismatch; for example, two labels show only the first
        // two lists.
        for (int i = 0; i < materials.Length && i < lists.Length; i++)
        {
            // An empty list leaves its label blank.
            materials[i].text = lists[i].Count > 0 ? MaterialText(lists[i][0].materialOne, lists[i][0].materialNum) : string.Empty;
        }
        // The button is enabled on every show; whether there is enough material is checked on
        // click.
        forgeBtn.isEnabled = true;
    }

    /// <summary>"名称 拥有/需要"，不足时数量标红</summary>
    protected string MaterialText(int _itemID, int _need)
    {
        EquipmentRef er = ConfigMng.Instance.GetEquipmentRef(_itemID);
        int have = GameCenter.inventoryMng.GetNumberByType(_itemID);
        string num = have + "/" + _need;
        // Example: owning 3 of 5 gives the name followed by "[ff0000]3/5[-]" in NGUI colour
        // markup, while 5 of 5 is plain. An unknown item id shows the id number instead of a name.
        return (er != null ? er.name : _itemID.ToString()) + " " + (have < _need ? "[ff0000]" + num + "[-]" : num);
    }

    protected void OnClickForge(GameObject _go)
    {
        if (curRef == null) return;
        if (!GameCenter.artifactMng.CanUpdata(curRef))
        {
            // When the manager refuses, client message 110 is shown and no request is sent.
            GameCenter.messageMng.AddClientMsg(110);
            return;
        }
        GameCenter.artifactMng.C2S_EquireForge(curRef.id);
    }

    protected void OnForgeChange()
    {
        // Passing false redraws for the current choice without registering the click callbacks
        // again.
        RefreshList(false);
    }
}
