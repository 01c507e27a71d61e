/*
 * Drives one spot on the large map. FillMapSpot stores the map info and whether the player is
 * already there, greys the background when the map is locked, and shows the current-position
 * marker. A click on the target button then closes the window, rejects a locked map, or asks to
 * confirm a teleport. A click before FillMapSpot has run does nothing, because the stored spot is
 * still null.
 */
using UnityEngine;
using System;

public class SingleMapSpot : MonoBehaviour 
{
    public UILabel mapSpotName = null;
    public UISpriteEx back = null;
    public GameObject nowPos = null;

    public GameObject tagetBut = null;

    public Action CloseWnd;

    private LargeMapInfo curMapSpot;
    private bool isInMap;

    void Awake()
    {
        UIEventListener.Get(tagetBut).onClick += OnClickToFly;
    }

    public void FillMapSpot(LargeMapInfo info, bool isHere)
    {
        curMapSpot = info;
        isInMap = isHere;
        if (mapSpotName != null)
        {
            mapSpotName.text = curMapSpot.MapName;
        }
        if(back != null)
        {
            back.IsGray = curMapSpot.HadUnLock ? UISpriteEx.ColorGray.Normal : UISpriteEx.ColorGray.Gray;
        }
        if(nowPos != null)
        {
            nowPos.SetActive(isHere);
        }
    }

    protected void OnClickToFly(GameObject obj)
    {
        if (curMapSpot != null)
        {
            // Clicking the map the player is already on only runs the CloseWnd callback and never
            // sends a teleport.
            if (isInMap)
            {
                if (CloseWnd != null)
                {
                    CloseWnd();
                }
                return;
            }
            if (curMapSpot.HadUnLock)
            {
                // Message 181 takes the map name and teleport cost. Confirming sends the fly
                // request for this map's ID and then closes the large map; the cancel delegate
                // does nothing.
                GameCenter.messageMng.AddClientMsg(181, new string[] { curMapSpot.MapName, curMapSpot.CeleportCast.ToString() }, delegate (object[] a)
                {
                    GameCenter.largeMapMng.C2S_AskFlyMapPoint(curMapSpot.MapID);
                    GameCenter.uIMng.ReleaseGUI(GUIType.LARGEMAP);
                }
                , delegate (object[] a)
                {
                });
            }
            else
            {
                GameCenter.messageMng.AddClientMsg(180);
            }
        }
    }
}
