/*
 * Fills one recharge row from a RechargeInfo, sends a recharge request to the server when its
 * button is clicked, and then blocks the button for three seconds.
 */
using UnityEngine;

public class SingleRecharge : MonoBehaviour
{
    public UIButton rechargeBtn;
    public UILabel rmb;
    public UILabel rechargeName;
    public UILabel des;
    public UISprite rechargePic;
    public UISprite doublePic;

    public void SetData(RechargeInfo _info)
    {
        if(_info != null)
        {
            if(rechargeName != null)
            {
                rechargeName.text = _info.ChargeName;
            }

            if(rmb != null)
            {
                // Amount is stored in hundredths and divided as a double, so 648 shows as
                // "[b]$6.48" and 600 as "[b]$6".
                rmb.text = "[b]$" + (_info.Amount / 100d);
            }


            if(rechargePic != null)
            {
                rechargePic.spriteName = _info.ChargePic;
            }

            // The double flag decides both the badge visibility (for ids other than 2 and 3) and
            // which title text des shows.
            bool isDouble = GameCenter.rechargeMng.GetRechargeDoubleById(_info.ID).IsDouble;
            //小月卡，大月卡单独处理
            //双倍图片
            if (_info.ID != 2 && _info.ID != 3)
            {
                if (doublePic != null)
                {
                    // The badge is visible only while the offer is not doubled; for ids 2 and 3
                    // its active state is left as it was.
                    doublePic.gameObject.SetActive(!isDouble);
                }

                UISprite cb = rechargePic.GetComponent<UISprite>();
                if (cb != null)
                {
                    cb.MakePixelPerfect();
                }
            }

            if (doublePic != null)
            {
                doublePic.spriteName = _info.TitlePic;
            }

            //双倍显示文字
            if(!isDouble)
            {
                if (des != null)
                {
                    des.text = "[b]" + _info.TitleLabel;
                }
            }
            else
            {
                if (des != null)
                {
                    des.text = "[b]" + _info.TitleLabelBefore;
                }
            }

            // Assigning with = replaces any earlier handler, so repeated SetData calls do not
            // stack requests, and a click always uses the latest _info.
            UIEventListener.Get(rechargeBtn.gameObject).onClick = (obj) =>{
                GameCenter.rechargeMng.C2S_RequestRecharge(_info.ID);
                ForbidContinueClick();
            };
        }
    }

    //点击充值时禁用充值按钮防止连续点击  3秒后激活
    private void ForbidContinueClick()
    {
        BoxCollider boxcollider = rechargeBtn.GetComponent<BoxCollider>();
        if(boxcollider != null)
        {
            boxcollider.enabled = false;
            // Invoke looks the method up by its name string, so renaming delay would stop the
            // collider from being re-enabled.
            Invoke("delay", 3.0f);
        }
    }

    private void delay()
    {
        BoxCollider boxcollider = rechargeBtn.GetComponent<BoxCollider>();
        if (boxcollider != null)
        {
            boxcollider.enabled = true;
        }
    }
}
