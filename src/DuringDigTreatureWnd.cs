/*
 * A timed dig window. Dig hides the dig button, shows a full slider and starts a countdown. Update
 * then drains the slider over maxTime seconds; when time runs out it asks the server for the
 * search-treasure reward and closes the window. Being hit while the window is enabled, or pressing
 * the close button, closes it early without sending the request.
 */
using UnityEngine;

public class DuringDigTreatureWnd : GUIBase 
{
   
    public UISlider slider;
    public UILabel timer;

    public GameObject CloseObj;
    public GameObject digObj;
    public float maxTime = 3f;
    protected float startTime;
    protected bool skipFlag = false;

    void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;

        UIEventListener.Get(CloseObj).onClick = CloseWnd;
    }

    public void Dig (GameObject _obj)
    {
        Refresh();
    }

    void Update()
    {
        // skipFlag is true only between Refresh and the end of the countdown, so Update does
        // nothing while the dig button is still shown.
        if (skipFlag)
        {
            float time = Time.time - startTime;
            // Mathf.Lerp clamps its factor to the range 0 to 1. For example, with maxTime 3 and
            // 1.5 seconds elapsed, the value is 0.5 and the label reads "1.5".
            slider.value = Mathf.Lerp(1, 0, time / maxTime);
            timer.text = (maxTime * slider.value).ToString("0.0");
            if (time > maxTime)
            {
                // The flag is cleared before the request, so later frames never send the reward
                // request a second time.
                skipFlag = false;
                timer.text = "0";
                GameCenter.searchTreasureMng.C2S_AskSearchTreasureReward();
                CloseWnd(gameObject);
            }
        }
    }

    void OnEnable()
    {
        // The hit handler is attached only while the window is enabled, so hits taken while it is
        // hidden do not switch the UI.
        GameCenter.abilityMng.OnMainPlayerBeHit += BeHitCloseWnd;
    }

    void OnDisable()
    {
        GameCenter.abilityMng.OnMainPlayerBeHit -= BeHitCloseWnd;
    }

    void Refresh()
    {
        digObj.SetActive(false);
        slider.gameObject.SetActive(true);
        slider.value = 1;

        startTime = Time.time;
        skipFlag = true;
    }

    protected void BeHitCloseWnd(SmartActor _fromUser)
    {
        CloseWnd(gameObject);
    }

    void CloseWnd(GameObject _obj)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.NONE);
    }
}
