/*
 * Counts down to a return to the city, on the TOPWINDOW layer with mutualExclusion set. Start
 * launches a coroutine that ticks once a second and advances the slider by a fifth on each tick.
 * On the fifth tick it releases this window and sends the return-city request.
 */
using UnityEngine;
using System.Collections;

public class ReturnCityWnd : GUIBase
{
    public UISlider slider;
    protected int returnTimes;

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
    }

    void Start()
    {
        ReadyReturnCityCountDown();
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
    }

    private void ReadyReturnCityCountDown()
    {
        StartDown();
    }

    private void StartDown()
    {
        StartCoroutine("TimeForReturnCity");
    }

    IEnumerator TimeForReturnCity()
    {
        while (returnTimes < 6)
        {
            yield return new WaitForSeconds(1f);
            returnTimes += 1;
            // For example, after 3 ticks returnTimes is 3 and the slider shows 0.6; at 5 it
            // reaches 1.
            slider.value = returnTimes / 5f;

            if (returnTimes == 5)
            {
                GameCenter.uIMng.ReleaseGUI(GUIType.RETURNCITY);
                GameCenter.changeLineMng.C2S_RequestReturnCity();
            }
        }
    }

    
}
