/*
 * Keeps the player's peak-level points in three dictionaries (attack, defense and composite),
 * keyed by ActorPropertyTag with int values. Init registers the reply handler and uses
 * AddAllPeakTag to set every configured tag to zero. Each server reply overwrites values in the
 * dictionary that matches the tag's configured propType, then raises UpdatePeakLevel. The C2S
 * methods only send action requests, and the three totals are summed again on every read.
 * CreateNew reuses GameCenter.peakLevelMng when it exists, calling UnRegist before Init so the
 * handler is registered only once.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

public class PeakLevelMng
{
    /// <summary>
    /// Raised after every reply that casts correctly, whether its values were written or reset to
    /// zero.
    /// </summary>
    public System.Action UpdatePeakLevel;
    private FDictionary peakAttValueDic;
    private FDictionary peakDefValueDic;
    private FDictionary peakComValueDic;
    //=========================================================
    public PeakLevelMng()
    {
        peakAttValueDic = new FDictionary();
        peakDefValueDic = new FDictionary();
        peakComValueDic = new FDictionary();
    }

    /// <summary>
    /// 创建新实例，单例
    /// </summary>
    /// <returns></returns>
    public static PeakLevelMng CreateNew()
    {
        // Returns the instance but does not assign GameCenter.peakLevelMng itself. On reuse, Init
        // calls AddAllPeakTag, which wipes all earlier values back to zero until the next reply.
        if (GameCenter.peakLevelMng == null)
        {
            PeakLevelMng newPeakLevelMng = new PeakLevelMng();
            newPeakLevelMng.Init();
            return newPeakLevelMng;
        }
        else
        {
            GameCenter.peakLevelMng.UnRegist();
            // 初始化相关
            GameCenter.peakLevelMng.Init();
            return GameCenter.peakLevelMng;
        }
    }



	//初始化
	private void Init()
	{
        MsgHander.Regist(53575, S2C_GetPeakLevelPoint);
        AddAllPeakTag();
	}


    private void UnRegist()
    {
        MsgHander.UnRegist(53575, S2C_GetPeakLevelPoint);
    }

    /// <summary>
    /// 攻击属性列表
    /// </summary>
    public FDictionary PeakAttValueDic
    {
        get
        {
            return peakAttValueDic;
        }
    }
    /// <summary>
    /// 攻击属性总和
    /// </summary>
    public int AttPoint
    {
        get
        {
            int returnValue = 0;
            // Each value is unboxed as int, so every entry must hold an int. An empty dictionary
            // gives 0, and values {A: 5, B: 3} give 8.
            foreach(int value in peakAttValueDic.Values)
            {
                returnValue += value;
            }
            return returnValue;
        }
    }
    

    /// <summary>
    /// 防御属性列表
    /// </summary>
    public FDictionary PeakDefValueDic
    {
        get
        {
            return peakDefValueDic;
        }
    }
    /// <summary>
    /// 防御属性总和
    /// </summary>
    public int DefPoint
    {
        get
        {
            int returnValue = 0;
            foreach (int value in peakDefValueDic.Values)
            {
                returnValue += value;
            }
            return returnValue;
        }
    }

    /// <summary>
    /// 复合属性列表
    /// </summary>
    public FDictionary PeakComValueDic
    {
        get
        {
            return peakComValueDic;
        }
    }
    /// <summary>
    /// 复合属性总和
    /// </summary>
    public int ComPoint
    {
        get
        {
            int returnValue = 0;
            foreach (int value in peakComValueDic.Values)
            {
                returnValue += value;
            }
            return returnValue;
        }
    }
    /// <summary>
    /// 返回巅峰等级点数信息
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetPeakLevelPoint(Pt _pt)
    {
        // A message of any other type fails the cast and is ignored without raising
        // UpdatePeakLevel.
        pt_paragon_level_d147 tmpMsg = _pt as pt_paragon_level_d147;
        if(null != tmpMsg)
        {
            // A non-empty list updates individual entries, while an empty list resets all
            // configured tags to zero through AddAllPeakTag.
            if(tmpMsg.paragon_level.Count > 0)
            {
                // Only tags present in the reply are overwritten, and other keys keep their
                // previous values. A tag whose configured propType matches none of the three cases
                // is dropped. For example, a tag configured as ATT with prop_val 5 sets
                // peakAttValueDic[tag] to 5.
                for(int i = 0; i < tmpMsg.paragon_level.Count; i++)
                {
                    switch(ConfigMng.Instance.GetAttributeTypeRef((ActorPropertyTag)tmpMsg.paragon_level[i].prop_type).propType)
                    {
                        case (int)AttributeTypeRef.PROPTYPE.ATT:
                            peakAttValueDic[(ActorPropertyTag)tmpMsg.paragon_level[i].prop_type] = (int)tmpMsg.paragon_level[i].prop_val;
                            break;
                        case (int)AttributeTypeRef.PROPTYPE.DEF:
                            peakDefValueDic[(ActorPropertyTag)tmpMsg.paragon_level[i].prop_type] = (int)tmpMsg.paragon_level[i].prop_val;
                            break;
                        case (int)AttributeTypeRef.PROPTYPE.COMPOSITE:
                            peakComValueDic[(ActorPropertyTag)tmpMsg.paragon_level[i].prop_type] = (int)tmpMsg.paragon_level[i].prop_val;
                            break;
                    }
                }
            }
            else
            {
                // 没有配置
                AddAllPeakTag();
            }

            if(null != UpdatePeakLevel)
            {
                UpdatePeakLevel();
            }
        }
    }
    /// <summary>
    /// 请求
    /// </summary>
    public void C2S_AskAllPeakPoint()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = 1209
        });
    }
    public void C2S_AskResetPeakPoint()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = 1207
        });
    }
    /// <summary>
    /// Sends tagID, widened to ulong, as the request data. No local dictionary changes here.
    /// </summary>
    public void C2S_AddPeakPoint(int tagID)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = 1208,
            data = (ulong)tagID
        });
    }
    /// <summary>
    /// 添加所有的id到请求列表里
    /// </summary>
    protected void AddAllPeakTag()
    {
        // Clearing first removes tags that are no longer configured. Each configured tag then goes
        // into exactly one dictionary according to its propType, with value 0, so every tag is
        // present before any server values arrive.
        List<AttributeTypeRef> tmpPeakPoint = ConfigMng.Instance.GetAllPeakTag();
        peakAttValueDic.Clear();
        peakDefValueDic.Clear();
        peakComValueDic.Clear();

        for(int i=0;i<tmpPeakPoint.Count;i++)
        {
            switch(tmpPeakPoint[i].propType)
            {
                case (int)AttributeTypeRef.PROPTYPE.ATT:
                    peakAttValueDic[(ActorPropertyTag)tmpPeakPoint[i].id] = 0;
                    break;
                case (int)AttributeTypeRef.PROPTYPE.DEF:
                    peakDefValueDic[(ActorPropertyTag)tmpPeakPoint[i].id] = 0;
                    break;
                case (int)AttributeTypeRef.PROPTYPE.COMPOSITE:
                    peakComValueDic[(ActorPropertyTag)tmpPeakPoint[i].id] = 0;
                    break;
            }
        }
    }
}
