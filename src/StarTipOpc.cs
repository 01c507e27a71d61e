/*
 * Fills a star tip panel from a PlayerBaseInfo: the current star count, the star count of the
 * current star level, its attribute text, and the next level's star count and attribute text. Text
 * replacement entry 11 is shown instead when there is no next level. The close button hides the
 * panel.
 */
using UnityEngine;

/// <summary>
/// 玩家星级 Tip
/// </summary>
public class StarTipOpc : MonoBehaviour
{
    [SerializeField]
    public UILabel curStar;
    [SerializeField]
    public UILabel curAtrriStar;
    [SerializeField]
    public UILabel startLabel;
    [SerializeField]
    public UILabel nextAtrriStar;
    [SerializeField]
    public UILabel nextStarAtrriLabel;
    [SerializeField]
    public GameObject close;//关闭按钮

    void Awake()
    {
        if (close != null)
        {
            // Bound once in Awake, so the handler is attached only one time for the object's life.
            UIEventListener.Get(close.gameObject).onClick = Hide;
        }
    }

    void Hide(GameObject _obj)
    {
        gameObject.SetActive(false);
    }

    public void ShowStarTipNow(PlayerBaseInfo info)
    {
        int _cStarNum = info.StarNum;

        if (curStar != null)
        {
            curStar.text = _cStarNum.ToString();
        }

        int _curLv = ConfigMng.Instance.GetCurStarNumLv(_cStarNum);
        if (curAtrriStar != null)
        {
            // A level of 0 or less shows "0" without looking up a star property row.
            curAtrriStar.text = _curLv > 0 ? ConfigMng.Instance.GetStarPropertyRef(_curLv).starNum.ToString() : "0";
        }

        if (startLabel != null)
        {
            startLabel.text = ConfigMng.Instance.GetStarAttri(_cStarNum);
        }

        StarPropertyRef _nextRef = ConfigMng.Instance.GetNextStartRef(_cStarNum);
        TextReplaceConfigRef replaceRef = ConfigMng.Instance.GetTextReplaceConfigRef(11);

        // Without the replacement config neither of the next-level labels is updated, even when a
        // next level exists.
        if (replaceRef != null)
        {
            if (nextAtrriStar != null)
            {
                nextAtrriStar.text = (_nextRef != null) ? _nextRef.starNum.ToString() : replaceRef.textReplace;
            }

            if (nextStarAtrriLabel != null)
            {
                nextStarAtrriLabel.text = (_nextRef != null) ? ConfigMng.Instance.GetStarAttri(_nextRef.starNum) : replaceRef.textReplace;
            }
        }
    }
}
