/*
 * Fills a tip panel with an opening system's picture, description, name, required level and unlock
 * task, then plays its pop-out tweens from a given position. The close button hides the panel.
 * Nothing is changed when the config is null.
 */
using UnityEngine;
using XLua;

public class SysProFunTip : MonoBehaviour
{
    public GameObject closeBtn;
    public UILabel funLv;
    public UILabel funTask;
    public UISprite funPic;
    public UILabel funDes;
    public UILabel funName;
    public TweenPosition tweenPos;
    public TweenScale tweenScale;
    void Awake()
    {
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn).onClick += ClickCloseTip;
        }
    }

    /// <summary>
    /// 设置TipID；
    /// </summary>
    public void SetTipID(SysOpenRef _info ,Vector3 _pos)
    {
        if (_info != null)
        {
            if (funPic != null)
            {
                funPic.spriteName = _info.icon;
            }
            if (funDes != null)
            {
                funDes.text = _info.text;
            }
            if (funName != null)
            {
                funName.text = "[b]" + _info.sysName;
            }
            if (funLv != null)
            {
                // An openLvl of 0 means no level requirement, so the level label is cleared and
                // hidden; for example, openLvl 30 shows "[b]30".
                if (_info.openLvl != 0)
                {
                    funLv.text = "[b]" + _info.openLvl.ToString();
                    funLv.gameObject.SetActive(true);
                }
                else
                {
                    funLv.text = string.Empty;
                    funLv.gameObject.SetActive(false);
                }
            }
            if (funTask != null)
            {
                if (_info.openTask != 0)
                {
                    // The task name is looked up as step 1 of openTask, and an openTask of 0 hides
                    // the label in the same way.
                    funTask.text = "[b]" + CosmosEntry.ConfigManager.GetTaskStepRef(1, _info.openTask).name;
                    funTask.gameObject.SetActive(true);
                }
                else
                {
                    funTask.text = string.Empty;
                    funTask.gameObject.SetActive(false);
                }
            }
            //设置弹出的信息；
            if (tweenPos != null)
            {
                // The position tween starts from the given position and ends at its configured end
                // value, so the panel seems to fly out from that point.
                tweenPos.from = _pos;
                tweenPos.ResetToBeginning();
                tweenPos.PlayForward();
            }
			if (tweenScale != null)
			{
				tweenScale.ResetToBeginning();
				tweenScale.PlayForward();
			}
        }
    }



    public void ClickCloseTip(GameObject obj)
    {
        gameObject.SetActive(false);
    }
}
