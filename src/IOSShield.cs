using System;
using UnityEngine;

public class IOSShield
{
    protected static string testIPOne = "203.0.113.10";
    protected static int npcID = 520017;

    //激活码领取奖励
    public static bool CDKRewardIsShield()
    {
        bool isShield = false;
        isShield = CurPlaformNeedShield();

        return isShield;
    }

    //充值返利npc界面是否需要屏蔽
    public static bool ChargeReturnRewardNpcIsShield(int _npcID)
    {
        bool isShield = false;
        isShield = CurPlaformNeedShieldNpc() && _npcID == npcID;
        return isShield;
    }

    //微信分享是否屏蔽
    public static bool WeiXinIsShield()
    {
        bool isShield = false;
        isShield = CurPlaformNeedShield();
        return isShield;
    }

    /// <summary>
    /// 当前IP是否需要屏蔽功能
    /// </summary>
    /// <returns></returns>
    protected static bool CurIpNeedShield()
    {
        bool isShield = false;

        string ip = GameCenter.loginMng.Quaue_IP;
        if (!string.IsNullOrEmpty(ip) && string.Equals(testIPOne, ip))
        {
            isShield = true;
        }

        return isShield;
    }

    /// <summary>
    /// 当前平台是否需要屏蔽功能
    /// </summary>
    /// <returns></returns>
    protected static bool CurPlaformNeedShield()
    {
        bool isShield = false;
#if UNITY_IOS     //决定激活码功能 微信分享功能 屏蔽的地方在这里
        isShield = true;
#endif
        return isShield;
    }

    /// <summary>
    /// 当前平台是否需要屏蔽功能 NPc界面
    /// </summary>
    /// <returns></returns>
    protected static bool CurPlaformNeedShieldNpc()
    {
        bool isShield = false;
#if UNITY_IOS     //决定激活码功能 微信分享功能 屏蔽的地方在这里
        isShield = true;
#endif
        return isShield;
    }
}
