/*
 * Shows a system-unlock announcement. SetTipID loads the system-open config, shows a copy of the
 * background effect, the icon, the title and the description, stops the main player, and then
 * starts ShowEffect. After delayTime the title hides and the icon tweens toward the widget named
 * in the config's position. After effectTime the window hides, the tweens reset, the current
 * system ID is finished, and a guide instance may be set.
 */
using UnityEngine;
using System.Collections;
using XLua;

public class SysFunctionWnd : MonoBehaviour
{
    public UISprite sysFunIcon;        //图标；
    public UISprite title;
    public UILabel titleName;
    public GameObject pos;
    public GameObject directionPos;
    public GameObject dragEffect;
    public GameObject backEffect;

    protected GameObject effect = null;

    public float delayTime = 2f;
    public float effectTime = 1f;

    private SysOpenRef refInfo;

	// Use this for initialization
	void Start()
    {
	
	}
	
	// Update is called once per frame
	void Update()
    {
	
	}


    /// <summary>
    /// 设置界面的信息；
    /// </summary>
    public void SetTipID(int ID)
    {
        refInfo = ConfigMng.Instance.GetSysOpenRef(ID);
        if (refInfo != null)
        {
            if (backEffect != null)
            {
                // The effect copy is made only once and reused on later calls, but each call
                // places it again under backEffect's parent with the same position and scale.
                if (effect == null)
                {
                    effect = GameObject.Instantiate(backEffect);
                }	
                effect.transform.parent = backEffect.transform.parent;
                effect.transform.position = backEffect.transform.position;
                effect.transform.localScale = backEffect.transform.localScale;
                effect.SetActive(true);
            }
            GameCenter.curMainPlayer.StopForCheckMsg();
            if (sysFunIcon != null)
            {
                sysFunIcon.spriteName = refInfo.icon;
                sysFunIcon.MakePixelPerfect();
            }
            if (title != null)
            {
                title.gameObject.SetActive(true);
                title.MakePixelPerfect();
            }
            if (titleName != null)
            {
                titleName.text = refInfo.des;
            }
            StartCoroutine(ShowEffect());
        }
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    IEnumerator ShowEffect()
    {
        // The title stays on screen for delayTime seconds, 2 by default, before the icon starts
        // moving.
        yield return new WaitForSeconds(delayTime);

        if (title != null)
        {
            title.gameObject.SetActive(false);
        }
        if (dragEffect != null)
        {
            //设置滑动中的效果；
            dragEffect.SetActive(true);
        }
        if (pos != null)
        {
            //设置位置的变化；
            var tPos = pos.GetComponent<TweenPosition>();
            if (tPos != null)
            {
                tPos.ResetToBeginning();
                // The widget's world position is put on directionPos, so its local position can be
                // read back as the tween's end point.
                directionPos.transform.position = GameCenter.newbieGuideMng.GetPosByWidgetID(refInfo.position);
                tPos.to = directionPos.transform.localPosition;
                tPos.PlayForward();
            }
            var rPos = pos.GetComponent<TweenRotation>();
            if (rPos != null)
            {
                rPos.ResetToBeginning();
                rPos.PlayForward();
            }
        }
        yield return new WaitForSeconds(effectTime);
        gameObject.SetActive(false);
        if (pos != null)
        {
            //设置位置的变化；
            var tPos = pos.GetComponent<TweenPosition>();
            if (tPos != null)
            {
                tPos.ResetToBeginning();
                // Setting the end equal to the start keeps the tween at its start point until the
                // next run sets a new target.
                tPos.to = tPos.from;
            }
            var rPos = pos.GetComponent<TweenRotation>();
            if (rPos != null)
            {
                rPos.ResetToBeginning();
            }
        }
        GameCenter.mainPlayerMng.FinishCurSysID();
        // A guide ID of 0 leaves the current guide instance unchanged.
        if (refInfo.guildId != 0)
        {
            GameCenter.newbieGuideMng.CurGuildInstanceID = refInfo.guildId;
        }
    }
}
