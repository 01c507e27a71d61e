/*
 * Lists the player's titles and shows details for the selected one, driven by the title manager.
 * Its UpdateTitle event and OnEnable rebuild the list, and its RefreshState event redraws the
 * detail pane. RefreshTitle copies the manager's title dictionary, moves owned titles to the
 * front, and fills only as many rows as the scroll bar position allows, so Update refreshes again
 * when scrolling reaches a new band. Clicking a row stores its TitleInfo as curInfo, which
 * RefreshDescribe reads for the name, description, property columns and buttons. OnOpen resets the
 * per-open flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
public class TitleWnd : SubWnd
{
    public TitleSingle useing;//使用中

    public GameObject unuse;//未使用

    public UIScrollBar bar;

    public UIScrollView view;

    /// <summary>
    /// Set on each open and cleared after the first refresh that resets the scroll view, so the
    /// view jumps to its start once per open.
    /// </summary>
    private bool isReset = true;

    public TitleSingle titleInstance;

    public UIGrid grid;
    //显示区

    public UILabel curDescribeLable;

    public UILabel curName;

    public UILabel curProperty;//属性名

    public UILabel curPropValue;//属性值

    public UILabel curPermanent;//附带属性

    public UILabel curPermanentValue;//附带属性值

    public UIButton useTitle;
    public UIButton disableTitle;

    public GameObject activeObj;//已激活Obj

    public GameObject usingObj;//使用中Obj

    private StringBuilder info = new StringBuilder(64);
    private StringBuilder value = new StringBuilder(64);

    private TitleInfo curInfo = null;

    private List<TitleSingle> titleList = new List<TitleSingle>();

    private List<TitleInfo> temp = new List<TitleInfo>();

    private int titleCount = 0;

    /// <summary>
    /// Row components keyed by list position; rows are reused across refreshes and created only
    /// when a position has none yet.
    /// </summary>
    private Dictionary<int, TitleSingle> data = new Dictionary<int, TitleSingle>();

    /// <summary>
    /// Cleared on each open so the first refresh after opening clicks row 0 once, giving the detail
    /// pane a selection.
    /// </summary>
    private bool isFrist = false;

    void Awake()
    {
        // Paired with the removals in OnDestroy so the manager stops calling back into a destroyed
        // window.
        GameCenter.titleMng.UpdateTitle   += RefreshTitle;
        GameCenter.titleMng.RefreshState   += RefreshDescribe;
    }

    void OnDestroy()
    {
        GameCenter.titleMng.UpdateTitle   -= RefreshTitle;
        GameCenter.titleMng.RefreshState   -= RefreshDescribe;
    }
    // Use this for initialization
    void Start()
    {
        if (useTitle != null)
            UIEventListener.Get(useTitle.gameObject).onClick = OnClickUse;
        if (disableTitle != null)
            UIEventListener.Get(disableTitle.gameObject).onClick = OnClickDisable;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        temp.Clear();
        isReset = true;
        isFrist = false;
    }

    void OnEnable()
    {
        RefreshTitle(GameCenter.titleMng.CurUseTitle);
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }

    private void RefreshTitle(TitleInfo info)
    {
        Dictionary<int, TitleInfo> dic = GameCenter.titleMng.TitleDictionary;
        TitleInfo curTitle = GameCenter.titleMng.CurUseTitle;

        if(useing!=null)
        {
            
            // Only the argument's nullness is tested; the row itself is filled from the manager's
            // current title.
            if(info!=null)
            {
                useing.FillInfo(curTitle, true);
                useing.gameObject.SetActive(true);
                unuse.SetActive(false);
            }
            else
            {
                unuse.SetActive(true);
                useing.gameObject.SetActive(false);
            }
        }
        
        float UIcount = Mathf.CeilToInt(dic.Count / 10.0f);

        // temp is rebuilt from the dictionary on every refresh, so added or replaced titles are
        // listed with their current state.
        temp.Clear();
        foreach (int key in dic.Keys)
        {
            temp.Add(dic[key]);
        }
        // Owned titles go to the front, then the row count is capped by the scroll band and by the
        // number of titles.
        SortForTitle();


        if (CheckScrollValue() <= temp.Count)
            titleCount = CheckScrollValue();
        else
            titleCount = temp.Count;

        for (int i = 0;i<titleCount;i++)
        {
            // Rows at positions past titleCount are left as they are.
            if (!data.ContainsKey(i))
            {
                TitleSingle t = TitleSingle.CreateNew(grid.transform, OnClickTitle);
                t.FillInfo(temp[i], false);
                data.Add(i, t);
            }
            else
            {
                data[i].FillInfo(temp[i], false);
            }
        }

        // SendMessage runs the row's OnClick handler as if tapped; DontRequireReceiver avoids an
        // error when no handler is present.
        if(data.Count>0 && !isFrist)
        {
            data[0].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            isFrist = true;
        }
        if(grid!=null)
            grid.Reposition();
        if(isReset&&view!=null)
        {
            view.ResetPosition();
            isReset = false;
        }
        RefreshChoose();
    }

    private void SortForTitle()
    {
        // Moves owned titles to the front in their original order; unowned ones may reorder. [A, B
        // got, C, D got] becomes [B, D, C, A].
        int compareNum = 0;
        for (int i = 0; i < temp.Count; i++)
        {
            if (temp[i].HadGot)
            {
                TitleInfo src = temp[compareNum];
                temp[compareNum] = temp[i];
                temp[i] = src;
                compareNum = compareNum + 1;
            }
        }
    }
    private int CheckScrollValue()
    {
        // Each band of bar value adds ten rows: 0.05 gives 10, 0.2 gives ceil(2.25)×10 = 30.
        if (bar.value < 0.0888888f)
        {
            return 10;
        }
        else
        {
            return Mathf.CeilToInt(bar.value / 0.0888888f) * 10;
        }
    }

    int count = 0;

    void Update()
    {
        // count only grows, so scrolling back up triggers no refresh while scrolling further down
        // does.
        if (count < CheckScrollValue())
        {
            count = CheckScrollValue();
            RefreshTitle(GameCenter.titleMng.CurUseTitle);
        }
    }

    private void OnClickTitle(GameObject cur)
    {
        TitleSingle ts = cur.GetComponent<TitleSingle>();
        if (ts != null)
            curInfo = ts.GetInfo();
        RefreshDescribe();
    }

    /// <summary>
    /// Expects curInfo to be set, since every branch reads it without a null check.
    /// </summary>
    private void RefreshDescribe()
    {
        if (curName != null)
            curName.text = curInfo.Name;

        if (curDescribeLable != null)
            curDescribeLable.text = curInfo.Describe;

        // The two builders are shared by both property blocks, so each block clears them before
        // appending.
        info.Remove(0,info.Length);
        value.Remove(0, value.Length);
        if (curProperty!=null && curPropValue!=null)
        {
            curProperty.text = string.Empty;
            curPropValue.text = string.Empty;
            List<TitlesProp> propList = curInfo.PropList;

            // Names and values go into two labels line by line, so entry i sits on line i of each
            // column.
            for (int i = 0; i < propList.Count; i++)
            {
                info.Append(ConfigMng.Instance.GetAttributeTypeRef(propList[i].tag).stats);
                info.Append(":\n");
                value.Append(propList[i].value);
                value.Append("\n");
            }
            curProperty.text = info.ToString();
            curPropValue.text = value.ToString();
        }

        info.Remove(0, info.Length);
        value.Remove(0, value.Length);
        if (curPermanent != null && curPermanentValue != null)
        {
            curPermanent.text = string.Empty;
            curPermanentValue.text = string.Empty;
            List<TitlesProp> permanentList = curInfo.PermanentPropList;

            for (int i = 0; i < permanentList.Count; i++)
            {
                info.Append(ConfigMng.Instance.GetAttributeTypeRef(permanentList[i].tag).stats);
                info.Append(":\n");
                value.Append(permanentList[i].value);
                value.Append("\n");
            }
            curPermanent.text = info.ToString();
            curPermanentValue.text = value.ToString();
        }

        if (useTitle != null)
            useTitle.gameObject.SetActive(false);
        if (disableTitle != null)
            disableTitle.gameObject.SetActive(false);

        // Both buttons are hidden first; an owned title shows disable if it is the one in use and
        // use otherwise, and an unowned one shows neither.
        if (curInfo.HadGot)
        {
            if(GameCenter.titleMng.CurUseTitle!=null && GameCenter.titleMng.CurUseTitle.ID == curInfo.ID)
            {
                if (disableTitle != null)
                    disableTitle.gameObject.SetActive(true);
                if (usingObj != null)
                    usingObj.SetActive(true);
            }
            else
            {
                if (useTitle != null)
                    useTitle.gameObject.SetActive(true);
                if (usingObj != null)
                    usingObj.SetActive(false);
            }

            if (activeObj != null)
                activeObj.SetActive(false);
        }
        else
        {
            if (activeObj != null)
                activeObj.SetActive(true);
            if (usingObj != null)
                usingObj.SetActive(false);
        }
    }

    protected IEnumerator RefreshChoose()
    {
        yield return new WaitForFixedUpdate();
        TitleInfo useInfo = GameCenter.titleMng.CurUseTitle;
        for (int i = 0; i < titleList.Count; i++)
        {
            bool isUsing = false;
            if (useInfo != null && useInfo.ID == titleList[i].GetInfo().ID)
                isUsing = true;
            if ((i == 0 && titleList[i] != null && curInfo == null) || isUsing || curInfo.ID == titleList[i].GetInfo().ID)
            {
                OnClickTitle(titleList[i].gameObject);
                UIToggle toggle = titleList[i].GetComponent<UIToggle>();
                if (toggle != null)
                    toggle.Set(true);
            }
        }
        RefreshDescribe();
    }

    public void OnClickUse(GameObject obj)
    {
        GameCenter.titleMng.C2S_UseTitle(curInfo.ID);
    }

    public void OnClickDisable(GameObject obj)
    {
        // Sends ID 0 in place of the selected title's ID.
        GameCenter.titleMng.C2S_UseTitle(0);
    }
}
