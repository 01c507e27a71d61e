/*
 * Shows one guild dungeon entry from a GuildDungeonRef: its name, recommended count, reset text
 * and picture. Clicks on dungeonObj go to the caller's callback, with the ref as the listener
 * parameter. CreateNew instantiates the entry prefab under a parent and fills it through SetData.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class GuildNewDungeonUI : MonoBehaviour
{
    public UILabel dungeonName;                                 //副本名称
    public UILabel recommendNum;                                //进入队伍主力数量
    
    public UITexture pic;                                   //副本图片

    public UITimer timers;                                  //剩余时间计时器
		
	public GameObject noProgress;				            //没有开启任何的进度
	
	public UILabel resetLab;						        //刷新时间

	public GameObject dungeonObj;
    public void SetData(GuildDungeonRef _refData, UIEventListener.VoidDelegate _callback)
    {
        if (_refData != null)
        {
            if (dungeonName != null)
            {
                dungeonName.text = _refData.teamCopyName;
            }
            if (recommendNum != null)
            {
                recommendNum.text = _refData.number.ToString();
            }
            if (resetLab != null)
            {
                resetLab.text = _refData.ronDays;
            }
            // A missing texture is only logged; the rest of the entry is still filled.
            Texture texture = exResources.GetResource(ResourceType.TEXTURE, _refData.pic) as Texture;
            if (texture != null)
            {
                if (pic != null)
                {
                    pic.mainTexture = texture;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("找不到名为" + _refData.pic + "的图片预制");
            }

            // Removing the callback before adding it keeps it registered once when SetData runs
            // again on the same entry.
            UIEventListener.Get(dungeonObj).onClick -= _callback;
            UIEventListener.Get(dungeonObj).onClick += _callback;
            // The ref is stored as the listener's parameter, so a shared callback can tell which
            // dungeon was clicked.
            UIEventListener.Get(dungeonObj).parameter = _refData;
        }
    }

    public static GuildNewDungeonUI CreateNew(GuildDungeonRef _refData, Transform _parent, UIEventListener.VoidDelegate _callback)
    {
        GameObject resultObj = null;
		UnityEngine.Object resource = exResources.GetResource(ResourceType.GUI, "Dungeon/Single_Dungen");
		resultObj = Object.Instantiate(resource) as GameObject;
		resultObj.transform.parent = _parent;
		resultObj.SetActive(true);
		resultObj.transform.localPosition = UnityEngine.Vector3.zero;
		resultObj.transform.localScale = UnityEngine.Vector3.one;
		// Uses the prefab's component if it has one and adds one otherwise, so SetData always has
		// a target.
		GuildNewDungeonUI result = resultObj.GetComponent<GuildNewDungeonUI>();
        if (result == null)
            result = resultObj.AddComponent<GuildNewDungeonUI>();
        result.SetData(_refData, _callback);
		resource = null;
		return result;
    }
}
