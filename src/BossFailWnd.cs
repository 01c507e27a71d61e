/*
 * Shows a tip-layer window after a wild boss fight is lost. Awake hides the winFinish object and
 * wires the quit button, and Start reveals winFinish three seconds later through Invoke. While
 * events are bound, each OnBossFailUpdate from the wild boss manager rewrites the boss name from
 * the monster config for BossFailID. Quitting releases the WILDBOSSFAIL window.
 */
using UnityEngine;


public class BossFailWnd : GUIBase
{
    public GameObject winFinish;
    public UILabel bossName;
    public GameObject quitBtn;

    private void Awake()
    {
        mutualExclusion = false;
        layer = GUIZLayer.TIP;

        winFinish.SetActive(false);

        if(quitBtn != null)
        {
            UIEventListener.Get(quitBtn.gameObject).onClick = OnClickQuitBtn;
        }
    }

    private void Start()
    {
        winFinish.SetActive(false);
        // The string must match the method name delay, since Invoke finds the method by name.
        Invoke("delay", 3.0f);
    }

    private void delay()
    {
        winFinish.SetActive(true);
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
            GameCenter.wildBossMng.OnBossFailUpdate += Refresh;
        }
        else
        {
            GameCenter.wildBossMng.OnBossFailUpdate -= Refresh;
        }
    }

    private void OnClickQuitBtn(GameObject obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.WILDBOSSFAIL);
    }

    public void Refresh()
    {
        MonsterRef bossRef = ConfigMng.Instance.GetMonsterRef(GameCenter.wildBossMng.BossFailID);
        if(bossRef != null)
        {
            if(bossName != null)
            {
                bossName.text = "[b]" + bossRef.name;
            }
        }
        else
        {
            Debug.LogError("怪物表中找不到id为：" + GameCenter.wildBossMng.BossFailID + " 的配置");
        }
    }
}
