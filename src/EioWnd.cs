/*
 * A window that shows experience-claim options and sends the player's choice to GameCenter.eioMng.
 * It subscribes to the manager's events while bound, so that InitEioUI refreshes the labels and
 * TypeOfGetExp closes the window. The labels are also filled on Awake and again on each OnOpen.
 * The three buttons only send requests, and the window reacts to what comes back through those
 * events.
 */
using UnityEngine;

public class EioWnd : GUIBase
{
    public GameObject getForFreeBtn;
    public GameObject getByCoinBtn;
    public GameObject getByDionBtn;
    public UILabel needCoins;
    public UILabel needDions;
    public UILabel extraExp;
    public UILabel extraExpByCoin;
    public UILabel extraExpByDiamond;
    public UILabel expLabelOne;
    public UILabel expLabelTwo;
    public UILabel timeLabelOne;
    public UILabel timeLabelTwo;
    public UILabel timeLabelThree;
    public GameObject plusOne;
    public GameObject plusTwo;
    /// <summary>
    /// The same two handlers are added when _bind is true and removed otherwise, so a released
    /// window stops reacting to manager events.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.eioMng.InitEioUI += ShowEioUIInfo;
            GameCenter.eioMng.TypeOfGetExp += AfterGetExp;
        }
        else
        {
            GameCenter.eioMng.InitEioUI -= ShowEioUIInfo;
            GameCenter.eioMng.TypeOfGetExp -= AfterGetExp;
        }
    }
    private void ShowEioUIInfo()
    {
        if (expLabelOne != null)
        {
            expLabelOne.text = GameCenter.eioMng.CurExp.ToString();
        }
        if (expLabelTwo!=null)
        {
            expLabelTwo.text = GameCenter.eioMng.VipPlus.ToString();
        }
        if (timeLabelOne!=null)
        {
            timeLabelOne.text = GameCenter.eioMng.TimeHour.ToString();
        }
        if (timeLabelTwo!=null)
        {
            timeLabelTwo.text = GameCenter.eioMng.TimeMinute.ToString();
        }
        // When the minute count is zero or below, the minute label and timeLabelThree are both
        // hidden, so only the hour value shows.
        if(GameCenter.eioMng.TimeMinute <=0)
        {
            if (timeLabelTwo != null)
            {
                timeLabelTwo.gameObject.SetActive(false);
            }
            if (timeLabelThree != null)
            {
                timeLabelThree.gameObject.SetActive(false);
            }
        }
        else
        {
            if (timeLabelTwo != null)
            {
                timeLabelTwo.gameObject.SetActive(true);
            }
            if (timeLabelThree != null)
            {
                timeLabelThree.gameObject.SetActive(true);
            }
        }
        // Each cost is the config value cast to int, then multiplied by TimeHour. For example, a
        // value of 10.7 with 3 hours gives 10 * 3 = 30.
        ParaConfigRef cost2Coin  = ConfigMng.Instance.GetParaRef(814);
        if (cost2Coin != null)
        {
            needCoins.text = (((int)cost2Coin.val) * GameCenter.eioMng.TimeHour).ToString();
        }
        ParaConfigRef cost2Dion = ConfigMng.Instance.GetParaRef(815);
        if (cost2Dion != null)
        {
            needDions.text = (((int)cost2Dion.val) * GameCenter.eioMng.TimeHour).ToString();            
        }
        if(extraExp!=null)
        {
            extraExp.text = GameCenter.eioMng.CurExp.ToString();
        }
        if(extraExpByCoin!=null)
        {
            // The coin option shows 1.5 times the current exp and the diamond option shows 2
            // times. Both are truncated to int, so 101 exp gives 151 and 202.
            extraExpByCoin.text = ((int)(GameCenter.eioMng.CurExp * 1.5f)).ToString();
        }
        if(extraExpByDiamond!=null)
        {
            extraExpByDiamond.text = ((int)(GameCenter.eioMng.CurExp * 2f)).ToString();
        }
    }
    /// <summary>
    /// Runs when the manager raises TypeOfGetExp after a claim, and releases this window.
    /// </summary>
    private void AfterGetExp()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.EIO);
    }
    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.TOPWINDOW;
        if(getForFreeBtn!=null)
        {
            UIEventListener.Get(getForFreeBtn).onClick = FreeGet;
        }
        if(getByCoinBtn!=null)
        {
            UIEventListener.Get(getByCoinBtn).onClick = CoinGet;
        }
        if(getByDionBtn!=null)
        {
            UIEventListener.Get(getByDionBtn).onClick = DionGet;
        }
        // This fills the labels once at creation, and OnOpen fills them again so a reopened window
        // shows current values.
        ShowEioUIInfo();
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        ShowEioUIInfo();
    }
    protected override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// Each claim handler forwards the click to its request method on the manager, and the window
    /// does not change its own state here.
    /// </summary>
    private void FreeGet(GameObject go)
    {
        GameCenter.eioMng.C2S_FreeGet();
    }
    private void CoinGet(GameObject go)
    {
        GameCenter.eioMng.C2S_CoinGet();
    }
    private void DionGet(GameObject go)
    {
        GameCenter.eioMng.C2S_DionGet();
    }
}
