/*
 * Handles artifact forging on the client. C2S_EquireForge sends a forge request with a recipe id,
 * and S2C_ForgeReturn raises OnInitEvent and then OnChangeEvent when the reply casts to the
 * forging packet. Separately, it keeps the Forge red point in step with the inventory: Register
 * hooks player base updates and backpack updates to IsRedPoint, which shows the marker when CanIs
 * finds a recipe in ArtifactRefTable whose equipment and three materials are all in stock.
 * CanUpdata checks a single given recipe. CreateNew reuses GameCenter.artifactMng by unregistering
 * it and then registering it again.
 */
using System;
using UnityEngine;
using st.net;
using st.net.NetBase;

/// <summary>
/// ArtifactForgeMng
/// 神器铸造系统
/// </summary>
public class ArtifactForgeMng
{
    /// <summary>
    /// 刷新数据
    /// </summary>
    public Action OnChangeEvent;
    /// <summary>
    /// 初始化
    /// </summary>
    public Action OnInitEvent;
    /// <summary>
    /// 检查红点标志位
    /// </summary>
    public bool isUpdate = false;
    /// <summary>
    /// 刷新
    /// </summary>
    public static ArtifactForgeMng CreateNew(MainPlayerMng main)
    {
        // On reuse, UnRegister runs before Register so the subscriptions are removed before being
        // added again; each += on a C# delegate would otherwise add another invocation.
        if (GameCenter.artifactMng == null)
        {
            ArtifactForgeMng mng = new ArtifactForgeMng();
            mng.Register(main);
            return mng;
        }
        else
        {
            GameCenter.artifactMng.UnRegister(main);
            GameCenter.artifactMng.Register(main);
            return GameCenter.artifactMng;
        }
    }

    /// <summary>
    /// 注册
    /// </summary>
    private void Register(MainPlayerMng main)
    {
        // Any base-stat change or backpack update re-evaluates the Forge red point; UnRegister
        // removes the same three bindings.
        MsgHander.Regist(54295, S2C_ForgeReturn);
        //红点刷新
        main.MainPlayerInfo.OnBaseUpdate += RedPoint;
        GameCenter.inventoryMng.OnBackpackUpdate += IsRedPoint;
    }
    /// <summary>
    /// 注销
    /// </summary>
    /// <param name="main"></param>
    private void UnRegister(MainPlayerMng main)
    {
        MsgHander.UnRegist(54295, S2C_ForgeReturn);
        //红点刷新
        main.MainPlayerInfo.OnBaseUpdate -= RedPoint;
        GameCenter.inventoryMng.OnBackpackUpdate -= IsRedPoint;
    }

    #region S2C

    /// <summary>
    /// 强化返回
    /// </summary>
    /// <param name="pt"></param>
    private void S2C_ForgeReturn(Pt pt)
    {
        pt_artifact_forging_d417 info = pt as pt_artifact_forging_d417;
        if (info != null)
        {
            // Both events fire on the same reply, init first and then change; nothing from the
            // packet is stored.
            if (OnInitEvent != null)
            {
                OnInitEvent();
            }

            if (OnChangeEvent != null)
            {
                OnChangeEvent();
            }
        }
        else
        {
            // A reply that does not cast to the forging packet is only logged, and no event fires.
            Debug.LogError("找老王");
        }
    }


    #endregion

    #region C2S

    /// <summary>
    /// 强化请求
    /// </summary>
    public void C2S_EquireForge(int ID)
    {
        // The recipe id is cast to ulong and sent in data; nothing is returned here.
        NetMsgMng.SendMsg(new pt_action_int_d003() { data = (ulong)ID, action = 0x0544 });
    }

    #endregion

    #region 数据

    /// <summary>
    /// 检查神器铸造条件
    /// </summary>
    public bool CanUpdata(ArtiFactForgRef refe)
    {
        // Needs at least one piece of refe.equipment and, for each of the three material lists,
        // enough of the first entry only. Material ids are turned into an EID through a PREVIEW
        // EquipmentInfo before counting. For example, a materialNum of 3 needs 3 or more in the
        // inventory. A null refe gives false.
        if (refe != null)
        {
            if (GameCenter.inventoryMng.GetNumberByType(refe.equipment) >= 1 &&
            GameCenter.inventoryMng.GetNumberByType(new EquipmentInfo(refe.materialOneList[0].materialOne, EquipmentBelongTo.PREVIEW).EID) >= refe.materialOneList[0].materialNum &&
            GameCenter.inventoryMng.GetNumberByType(new EquipmentInfo(refe.materialTwoList[0].materialOne, EquipmentBelongTo.PREVIEW).EID) >= refe.materialTwoList[0].materialNum &&
            GameCenter.inventoryMng.GetNumberByType(new EquipmentInfo(refe.materialThreeList[0].materialOne, EquipmentBelongTo.PREVIEW).EID) >= refe.materialThreeList[0].materialNum)

            {
                return true;
            }

            return false;
        }

        return false;
    }

    #endregion

    #region 红点

    /// <summary>
    /// 红点信号接收
    /// </summary>
    public void RedPoint(ActorBaseTag _tag, int _i, bool _a)
    {
        // The three arguments are ignored; any base update triggers a full re-check.
        IsRedPoint();

    }

    /// <summary>
    /// 添加红点
    /// </summary>
    public void IsRedPoint()
    {
        // Adds or deletes the mark on every call, so the marker follows the latest CanIs result.
        if (CanIs())
        {
            GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Forge);
        }
        else
        {
            GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Forge);
        }
    }

    /// <summary>
    /// 红点判定
    /// </summary>
    /// <returns></returns>
    public bool CanIs()
    {
        FDictionary forge = ConfigMng.Instance.ArtifactRefTable;

        // Returns at the first recipe that passes. It counts material ids directly, without the
        // EID conversion used in CanUpdata, and only the first entry of each material list counts.
        foreach (int id in forge.Keys)
        {
            ArtiFactForgRef forg = forge[id] as ArtiFactForgRef;

            //检查进阶名额
            if (GameCenter.inventoryMng.GetNumberByType(forg.equipment) > 0 &&
            GameCenter.inventoryMng.GetNumberByType(forg.materialOneList[0].materialOne) >= forg.materialOneList[0].materialNum &&
            GameCenter.inventoryMng.GetNumberByType(forg.materialTwoList[0].materialOne) >= forg.materialTwoList[0].materialNum &&
            GameCenter.inventoryMng.GetNumberByType(forg.materialThreeList[0].materialOne) >= forg.materialThreeList[0].materialNum)
            {

                return true;
            }

        }

        // Also the result when the table is empty.
        return false;
    }
    #endregion
}
