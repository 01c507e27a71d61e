/*
 * Draws one day of the seven-day login reward. SetData tints the icon and toggles the effect by
 * reward state, then shows the matching state marker through SetBtn. It also re-attaches the click
 * callback with the reward info as the listener parameter, so the caller's handler can read which
 * day was clicked.
 */
using UnityEngine;

/// <summary>
/// 7日登录奖励物体
/// </summary>
public class NewSevenItem : MonoBehaviour
{
    public GameObject newSevenItemObj;
    public UISprite icon;
    public GameObject[] stateObj;
    public GameObject effectObj;

    void Awake()
    {

    }
    public void SetData(SevenDaysRewardInfo _info, UIEventListener.VoidDelegate _callback)
    {
        if (_info != null)
        {
            //奖励状态图标变化
            if (_info.rewardState == RewardState.CanGet)
            {
                if (icon != null)
                {
                    // Claimable rewards keep a full-colour icon and show the effect. Claimed
                    // rewards are darkened, and unclaimable ones stay full colour without the
                    // effect.
                    icon.color = new Color(1, 1, 1, 1);
                }
                if (effectObj != null)
                {
                    effectObj.SetActive(true);
                }
            }
            else if (_info.rewardState == RewardState.IsGoted)
            {
                if (icon != null)
                {
                    icon.color = new Color(0.2217f, 0.2217f, 0.2217f, 1);
                }
                if (effectObj != null)
                {
                    effectObj.SetActive(false);
                }
            }
            else if (_info.rewardState == RewardState.CannotGet)
            {
                if (icon != null)
                {
                    icon.color = new Color(1, 1, 1, 1);
                }
                if (effectObj != null)
                {
                    effectObj.SetActive(false);
                }
            }
            SetBtn(_info.rewardState);
        }
        else
        {
            Debug.LogError("7日登陆奖励数据为空");
        }

        //事件添加
        UIEventListener.Get(newSevenItemObj).onClick -= _callback;
        UIEventListener.Get(newSevenItemObj).onClick += _callback;
        // Set even when _info is null, so the click parameter may be null after the error above.
        UIEventListener.Get(newSevenItemObj).parameter = _info;
    }
    public void SetBtn(RewardState _state)
    {
        for (int i = 0; i < stateObj.Length; i++)
        {
            // Marker i is shown only when the state's numeric value equals i + 1. A state value of
            // 2 shows stateObj[1], and a value of 0 hides every marker.
            stateObj[i].SetActive((int)_state == i + 1);
        }
    }

}
