/*
 * Main abyss window. It shows the main player's portrait, name, profession, level, peak level and
 * fatigue bar, builds one entry per configured abyss zone, and shows a star strip and drop
 * previews, filtered by profession, for a zone passed to StarAndItemsWnd. HandEvent binds or
 * unbinds four abyss-manager events. Afterwards, if the information event still has handlers, it
 * requests player info and raises that event, which runs AbyssShow. AbyssShow fills the player
 * fields, then rebuilds the zone entries and sends a simulated click to the first entry. The walk
 * and fly buttons forward to the abyss manager.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class AbyssWnd : GUIBase
{
    public UISprite iconPlayer;
    public UILabel namePlayer;
    public UILabel jobPlayer;
    public UILabel levelPlayer;
    public UILabel topLevelPalyer;
    public UILabel tirdValue;
    public UISlider tirdPlayer;
    public UISprite star;
    public UISprite starBack;
    public GameObject parentUI;
    public GameObject desBtn;
    public GameObject desOk;
    public GameObject des;
    public UIGrid container;

    public UISpriteEx flyToBtn;
    public GameObject walkToBtn;
    /// <summary>
    /// Reused buffer for the "current/max" fatigue text; it is emptied before each build.
    /// </summary>
    protected StringBuilder tirdsb = new StringBuilder(128);
    /// <summary>
    /// Drop preview slots keyed by position, reused across zones; keys are added only in order from
    /// 0 upward, so HideItems can index them from 0 to Count-1.
    /// </summary>
    private Dictionary<int, ItemUI> bossDropItems = new Dictionary<int, ItemUI>();
    /// <summary>
    /// Drop ids from the selected zone that suit the main player's profession; the list is rebuilt
    /// on each StarAndItemsWnd call.
    /// </summary>
    private List<int> equipmentList = new List<int>();
    /// <summary>
    /// Zone entry objects created by InitEveryAbyss, kept so that the next call can destroy them.
    /// </summary>
    private List<GameObject> abyssEntries = new List<GameObject>();

    private void Awake()
    {
        // Flags read by GUIBase: mutual exclusion and the top-window layer.
        mutualExclusion = true;
        layer = GUIZLayer.TOPWINDOW;

        if (desBtn != null)
        {
            UIEventListener.Get(desBtn).onClick = SetDesTrue;
        }
        if (desOk != null)
        {
            UIEventListener.Get(desOk).onClick = SetDesFalse;
        }
        if (walkToBtn != null)
        {
            UIEventListener.Get(walkToBtn).onClick = WalkThing;
        }
        if (flyToBtn != null)
        {
            // The click listener sits on the fly sprite's parent object rather than on the sprite
            // itself.
            UIEventListener.Get(flyToBtn.transform.parent.gameObject).onClick = FlyThing;
        }
    }
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.abyssMng.AbyssInformationShow += AbyssShow;
            GameCenter.abyssMng.AbyssStarAndItems += StarAndItemsWnd;
            GameCenter.abyssMng.CloseAbyssMainUI += CloseMainUI;
            GameCenter.abyssMng.RefreshVirlues += RefreshTirdValueAndLEvel;
        }
        else
        {
            GameCenter.abyssMng.AbyssInformationShow -= AbyssShow;
            GameCenter.abyssMng.AbyssStarAndItems -= StarAndItemsWnd;
            GameCenter.abyssMng.CloseAbyssMainUI -= CloseMainUI;
            GameCenter.abyssMng.RefreshVirlues -= RefreshTirdValueAndLEvel;
        }
        // After either binding or unbinding, if any handler remains on the information event,
        // player info is requested and the event is raised at once; after binding, this fills the
        // window immediately through AbyssShow.
        if (GameCenter.abyssMng.AbyssInformationShow != null)
        {
            GameCenter.abyssMng.GetPlayerInfo();
            GameCenter.abyssMng.AbyssInformationShow();
        }
    }


    void OnDisable()
    {
        // Resets the inventory's next window type whenever this window is disabled.
        InventoryUtility.SetNextWndType(GUIType.NONE);
    }
    void CloseMainUI()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.ABYSS);
    }
    /// <summary>
    /// 地上移动
    /// </summary>
    /// <param name="go"></param>
    void WalkThing(GameObject go)
    {
        GameCenter.abyssMng.WalkThing();
    }/// <summary>
    /// 飞行
    /// </summary>
    /// <param name="go"></param>
    void FlyThing(GameObject go)
    {
        GameCenter.abyssMng.C2S_FlyThing();
    }
    /// <summary>
    /// 按钮
    /// </summary>
    /// <param name="go"></param>
    void SetDesTrue(GameObject go)
    {
      des.SetActive(true);
    }/// <summary>
    /// 确定按钮。
    /// </summary>
    /// <param name="go"></param>
    void SetDesFalse(GameObject go)
    {
       des.SetActive(false);
    }

    public void RefreshTirdValueAndLEvel()
    {
         MainPlayerInfo _info = GameCenter.mainPlayerMng.MainPlayerInfo;
        if (_info == null)
        {
            Debug.LogError("主角管理数据为空，找赵一");
            return;
        }
        // The buffer is emptied first so that repeated refreshes do not append to the old text;
        // e.g. a fatigue of 30 out of 100 gives "30/100" and a slider value of 0.3.
        tirdsb.Remove(0, tirdsb.Length);
        tirdsb.Append(_info.TirdValue.ToString());
        tirdsb.Append("/");
        tirdsb.Append(_info.MaxTirdValue.ToString());
        tirdValue.text = tirdsb.ToString();
        // The float cast keeps the ratio fractional; integer division would give 0 for any value
        // below the maximum.
        tirdPlayer.value = ((float)_info.TirdValue) / _info.MaxTirdValue;
    }
    private void AbyssShow()
    {
        MainPlayerInfo _info = GameCenter.mainPlayerMng.MainPlayerInfo;
        if (_info != null)
        {
            // The profession config supplies both the head icon and the profession name; without
            // it, the method logs an error and stops before setting the other fields.
            PlayerConfig config = ConfigMng.Instance.GetPlayerConfig(GameCenter.mainPlayerMng.MainPlayerInfo.Prof);
            if (config != null)
            {
                iconPlayer.spriteName = config.res_head_Icon;
            }
            else
            {
                Debug.LogError("角色配置表有问题，找相应策划");
                return;
            }
            namePlayer.text = _info.Name;
            jobPlayer.text = config.name;
            levelPlayer.text = _info.Level.ToString();
            topLevelPalyer.text = _info.PeakLv.ToString();
            // Here the fatigue text comes from the abyss manager's prepared string, whereas
            // RefreshTirdValueAndLEvel builds the text from the player's own values.
            tirdValue.text = GameCenter.abyssMng.tirdstring.ToString();
            tirdPlayer.value = ((float)_info.TirdValue) / _info.MaxTirdValue;
            // The fly button is drawn in normal color only above VIP level 2, e.g. level 3 is
            // normal and level 2 is gray; its click handler is bound either way.
            flyToBtn.IsGray = (_info.CurVipLevel > 2) ? UISpriteEx.ColorGray.normal : UISpriteEx.ColorGray.Gray;
            InitEveryAbyss();
        }
        else
        {
            Debug.LogError("主角管理数据为空，找赵一");
            return;
        }
    }
    /// <summary>
    /// Creates a new entry for every zone on each call; entries from earlier calls are destroyed first.
    /// </summary>
    private void InitEveryAbyss()
    {
        for (int j = 0; j < abyssEntries.Count; j++)
        {
            if (abyssEntries[j] != null) Destroy(abyssEntries[j]);
        }
        abyssEntries.Clear();
        int _count = GameCenter.abyssMng.TotalAbyss.Count;
        for (int i = 0; i < _count; i++)
        {
            AbyssConfigRef _info = GameCenter.abyssMng.TotalAbyss[i];
            GameObject _temp = null;
            // The entry prefab is fetched on each pass and instantiated under parentUI with zero
            // local position and unit scale.
            Object _prefab = exResources.GetResource(ResourceType.GUI, "Abyss/" + "Single_abyss");
            _temp = Instantiate(_prefab) as GameObject;
            abyssEntries.Add(_temp);
            _temp.transform.parent = parentUI.transform;
            _temp.SetActive(true);
            _temp.transform.localPosition = Vector3.zero;
            _temp.transform.localScale = Vector3.one;
            // Each entry receives its zone config and its index in TotalAbyss.
            _temp.GetComponent<AbyssEvery>().Show(_info,i);
            if (i == 0)
            {
                // Only the first entry gets a simulated OnClick, sent with its own check button as
                // the argument, so that entry's click handling runs as soon as the list is built.
                _temp.SendMessage("OnClick", _temp.GetComponent<AbyssEvery>().checkeBtn);
            }
        }
    }
    public void StarAndItemsWnd(AbyssConfigRef _info)
    {
        // Star width is explv times 70 pixels at a height of 66, e.g. explv 3 gives a 210 by 66
        // strip; the back strip gets the same size and takes the star's x and z, with y reset to
        // 0.
        star.GetComponent<UIWidget>().SetRect(0, 0, _info.explv * 70, 66);
        star.transform.localPosition = new Vector3(star.transform.localPosition.x, 0, star.transform.localPosition.z);
        starBack.GetComponent<UIWidget>().SetRect(0, 0, _info.explv * 70, 66);
        starBack.transform.localPosition = new Vector3(star.transform.localPosition.x, 0, star.transform.localPosition.z);
        equipmentList.Clear();
        HideItems();
        for (int i = 0; i < _info.droplistShow.Count; i++)
        {
            EquipmentRef _ref = ConfigMng.Instance.GetEquipmentRef(_info.droplistShow[i]);
            if (_ref != null)
            {
                int prof = _ref.req_prof;
                // A drop is kept when its required profession matches the main player's or is 0;
                // ids with no equipment config are skipped.
                if (prof == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || prof == 0)
                {
                    equipmentList.Add(_info.droplistShow[i]);
                }
            }
        }
        for (int i = 0; i < equipmentList.Count; i++)
        {
            EquipmentInfo _equip = new EquipmentInfo(equipmentList[i], EquipmentBelongTo.PREVIEW);
            // A slot is created only for a position not yet in the dictionary; existing slots are
            // refilled and shown again after HideItems hid them.
            if (!bossDropItems.ContainsKey(i))
            {
                ItemUI temp = ItemUI.CreatNew(container.transform, Vector3.zero, Vector3.one);
                temp.FillInfo(_equip);
                bossDropItems.Add(i, temp);
            }
            else
            {
                bossDropItems[i].FillInfo(_equip);
                bossDropItems[i].gameObject.SetActive(true);
            }
            if (container != null)
            {
                // The grid is repositioned on every pass of the loop, each time after a slot has
                // been filled.
                container.Reposition();
            }
        }
    }
    private void HideItems()
    {
        for (int i = 0; i < bossDropItems.Count; i++)
        {
            if (bossDropItems[i] != null)
            {
                bossDropItems[i].gameObject.SetActive(false);
            }
        }
    }
}
