/*
 * Shows the world map sub-window. Binding its events subscribes to the large-map update event and
 * then calls AllMapAdd, and each update refills the spot widgets. The close button, or a CloseWnd
 * event from any spot, closes the window.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldMapWnd : SubWnd
{
    public GameObject closeBtn;
    public SingleMapSpot[] mapSpots;

    private void Awake()
    {
        UIEventListener.Get(closeBtn.gameObject).onClick += OnClickClose;
        for (int i = 0; i < mapSpots.Length; i++)
        {
            mapSpots[i].CloseWnd += CloseThisWnd;
        }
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
        if (_bind)
        {
            // The subscription is made before AllMapAdd, so if that call raises UpdateLargeMap the
            // handler already receives it.
            GameCenter.largeMapMng.UpdateLargeMap += ReFreshMapSpot;
            GameCenter.largeMapMng.AllMapAdd();
        }
        else
        {
            GameCenter.largeMapMng.UpdateLargeMap -= ReFreshMapSpot;
        }
    }

    private void OnClickClose(GameObject _obj)
    {
        CloseUI();
    }

    private void ReFreshMapSpot()
    {
        Dictionary<int, LargeMapInfo> mapDic = GameCenter.largeMapMng.LargeMapDic;
        int sceneId = GameCenter.mainPlayerMng.MainPlayerInfo.SceneID;
        foreach (int id in mapDic.Keys)
        {
            // Map ids index mapSpots starting at 1, so id 1 fills mapSpots[0], and ids above the
            // array length are skipped. A spot is marked current when its target scene is the
            // player's scene.
            if (id <= mapSpots.Length)
            {
                mapSpots[id - 1].FillMapSpot(mapDic[id], sceneId == mapDic[id].TargetScene);
            }
        }
    }

    private void CloseThisWnd()
    {
        CloseUI();
    }
}
