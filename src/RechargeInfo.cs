/*
 * Describes one recharge option from either of two sources: a server recharge_list entry or a
 * ChargeRef config row, each set by its own constructor. The two halves are independent. The
 * server getters and Update read serverData, while the config getters read refDate and fall back
 * to 0 or an empty string when it is null.
 */
using UnityEngine;

public class RechargeInfo
{
    #region 充值后台数据
    /// <summary>
    /// 最新数据
    /// </summary>
    protected st.net.NetBase.recharge_list serverData;

    public RechargeInfo(st.net.NetBase.recharge_list _serverData)
    {
        this.serverData = _serverData;
    }
    #endregion

    #region 充值静态数据
    /// <summary>
    /// 静态数据
    /// </summary>
    protected ChargeRef refDate;

    /// <summary>
    /// When _refDate is null an error is logged and refDate stays null, so every config getter
    /// returns its default.
    /// </summary>
    public RechargeInfo(ChargeRef _refDate)
    {
        if (_refDate == null)
        {
            Debug.LogError("找不到充值表静态配置");
            return;
        }

        this.refDate = _refDate;
    }
    #endregion

    #region 充值后台数据

    /// <summary>
    /// Needs an instance built from recharge_list. With the ChargeRef constructor serverData is
    /// null, and this getter, IsDouble and Update throw NullReferenceException.
    /// </summary>
    public int RechargeID { get { return (int)serverData.id; } }

    /// <summary>
    /// false，角色还有双倍获得钻石的机会
    /// true，角色已经用完双倍钻石的机会
    /// </summary>
    public bool IsDouble { get { return serverData.is_double == 0; } }

    /// <summary>
    /// Records the newest recharge id and clears is_double, after which IsDouble reads true.
    /// </summary>
    public void Update(pt_recharge_succ_d232 _data)
    {
        this.serverData.id = (uint)_data.recharge_id;

        //充值之后置为0，即角色已经用完了双倍钻石的机会
        this.serverData.is_double = 0;
    }

    #endregion

    #region 充值配置表数据

    /// <summary>
    /// Id
    /// </summary>
    public int ID { get { return RefDate == null ? 0 : RefDate.id; } }

    /// <summary>
    /// 充值金额名字
    /// </summary>
    public string ChargeName { get { return RefDate == null ? string.Empty : RefDate.chargeName; } }

    /// <summary>
    /// 金额图片
    /// </summary>
    public string NamePic { get { return RefDate == null ? string.Empty : RefDate.namePic; } }

    /// <summary>
    /// 标题图片
    /// </summary>
    public string TitlePic { get { return RefDate == null ? string.Empty : RefDate.titlePic; } }

    /// <summary>
    /// 钻石图片
    /// </summary>
    public string ChargePic { get { return RefDate == null ? string.Empty : RefDate.chargePic; } }

    //充值活动
    /// <summary>
    /// 充值文本
    /// </summary>
    public string TitleLabel { get { return RefDate == null ? string.Empty : RefDate.titleLabel; } }

    /// <summary>
    /// 充值文本（前）
    /// </summary>
    public string TitleLabelBefore { get { return RefDate == null ? string.Empty : RefDate.titleLabelBefore; } }

    /// <summary>
    /// 排列顺序
    /// </summary>
    public int Sort { get { return RefDate == null ? 0 : RefDate.sort; } }

    /// <summary>
    /// 充值所需金额
    /// </summary>
    public int Amount { get { return RefDate == null ? 0 : RefDate.chargeAmount; } }

    /// <summary>
    /// 充值金额
    /// </summary>
    public string ChargeAmount
    {
        get
        {
            // Amount is shown as hundredths: whole values print without decimals, others with
            // exactly two decimal digits. If Divide and Remainder give quotient and remainder, 600
            // gives "6" and 605 gives "6.05", because D2 pads the remainder 5 to "05".
            string RechargeAmount = string.Empty;

            if (Amount % 100 == 0)
            {
                int RechargeAmountTemp = IntCalculate.Divide(Amount, 100);
                RechargeAmount = RechargeAmountTemp.ToString();
            }
            else
            {
                int num1 = IntCalculate.Divide(Amount, 100);
                int num2 = IntCalculate.Remainder(Amount, 100);

                RechargeAmount = num1 + "." + num2.ToString("D2");
            }

            return RechargeAmount;
        }
    }
    /// <summary>
    /// 充值数量
    /// </summary>
    public int ChargeDiamond { get { return RefDate == null ? 0 : RefDate.chargeDiamond; } }

    /// <summary>
    /// 模型id
    /// </summary>
    public int IndexId { get { return RefDate == null ? 0 : RefDate.indexId; } }


    protected ChargeRef RefDate
    {
        get
        {
            return refDate;
        }
    }
    #endregion
}
