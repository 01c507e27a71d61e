/*
 * Keeps the abyss box state. GetBoxInfo fills a list of box config rows, and C2S_AbyssBoxRequest
 * sends an action request. The handler for message 53656 looks up the reported scene item, sets
 * the box's scene, lifetime, config row and position, then raises AbyssBoxInformationShow. Init
 * registers that handler; CreateNew calls it for a fresh instance, and calls it again for the
 * existing GameCenter.abyssBoxMng only when a listener is attached.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class AbyssBoxMng //深渊宝箱
{
    public int SceneID = 0; //场景ID
    public int BoxRefTime = 0; //寿命
    public string BoxName; //宝箱名字
    /// <summary>
    /// Filled by GetBoxInfo from the config table and cleared first, so repeated calls don't
    /// duplicate rows.
    /// </summary>
    protected List<AbyssBoxRef> AbyssBoxList = new List<AbyssBoxRef>();
    public Vector3 BoxPosition = Vector3.zero; //宝箱位置
    public int BoxInfoTime = 0;//宝箱的时间

    /// <summary>
    /// 当前的Info
    /// </summary>
    protected AbyssBoxRef curAbyssBoxInfo;
    public AbyssBoxRef CurAbyssBoxInfo { set { curAbyssBoxInfo = value; }get { return curAbyssBoxInfo; } }

    public Action CloseAbyssBoxMainUI;
    public Action AbyssBoxInformationShow;

    /// <summary>
    /// 创建一个对象
    /// </summary>
    /// <returns></returns>
    public static AbyssBoxMng CreateNew()
    {
        if(GameCenter.abyssBoxMng==null)
        {
            AbyssBoxMng abyssBoxMng = new AbyssBoxMng();
            abyssBoxMng.Init();
            return abyssBoxMng;
        }
        else
        {
            // An existing instance re-registers its handler only when a UI listener is attached;
            // otherwise it is returned unchanged.
            if(GameCenter.abyssBoxMng.AbyssBoxInformationShow !=null)
            {
                GameCenter.abyssBoxMng.Init();
            }
            return GameCenter.abyssBoxMng;
        }
    }

    private void Init()
    {
        MsgHander.Regist(53656, S2C_GetAbyssBoxInfo);
    }

    private void UnRegist()
    {
        MsgHander.UnRegist(53656, S2C_GetAbyssBoxInfo);
    }


    /// <summary>
    /// 获取深渊宝箱信息
    /// </summary>
    public void GetBoxInfo()
    {
        FDictionary AbyssBoxTable = ConfigMng.Instance.GetAbyssBoxRefTable();
        if (AbyssBoxTable == null)
        {
            Debug.LogError("深渊配置表有问题,后面操作都不会执行，负责人:张三");
            return;
        }
        // Reached only when the table exists, so a missing table leaves the previous list in
        // place.
        AbyssBoxList.Clear();
        foreach (AbyssBoxRef item in AbyssBoxTable.Values)
        {
            AbyssBoxList.Add(item);
        }
    }

    /// <summary>
    /// 发送获取深渊宝箱
    /// </summary>
    public void C2S_AbyssBoxRequest()
    {
        pt_action_d002 abyssboxinfo= new pt_action_d002 
        {
            action= 1306,
        };
        NetMsgMng.SendMsg(abyssboxinfo);
    }

    public void S2C_GetAbyssBoxInfo(st.net.NetBase.Pt _info)
    {
        pt_abyss_box_d198 abyssboxinfo = _info as pt_abyss_box_d198;
        if (abyssboxinfo == null)
        {
            Debug.LogError("pt_abyss_box_d198");
            return;
        }

        int sceneItemId = (int)abyssboxinfo.abyss_box_scene_item_id;
        if (ConfigMng.Instance.GetSceneItemDisRef(sceneItemId) != null)
        {
            SceneID = ConfigMng.Instance.GetSceneItemDisRef(sceneItemId).sceneId;
            AbyssBoxRef abyssboxRef = ConfigMng.Instance.GetAbyssBoxRefBySceneID(SceneID);
            // SceneID, BoxRefTime and the config row change only when the scene item is found;
            // otherwise they keep their old values, but the UI event below still fires.
            BoxRefTime = (int)abyssboxinfo.time;

            //当前的信息
            GameCenter.abyssBoxMng.CurAbyssBoxInfo = abyssboxRef;

            // Coordinates are copied into a fixed three-slot array, so missing ones stay zero: a
            // list of [12, 5] gives the position (12, 5, 0).
            int[] Array = new int[3];
            for (int i = 0; i < ConfigMng.Instance.GetSceneItemDisRef(sceneItemId).disCoordinateList.Count; i++)
            {
                Array[i] = ConfigMng.Instance.GetSceneItemDisRef(sceneItemId).disCoordinateList[i];
            }
            BoxPosition = new Vector3(Array[0], Array[1], Array[2]);
        }
        if(AbyssBoxInformationShow!=null)
        {
            AbyssBoxInformationShow();
        }
    }
}
