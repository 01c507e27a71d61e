/*
 * Fills one story dungeon entry with its name, icon and item count labels. Until the main task
 * reaches the required step, the entry shows a gray locked look and the name of that step.
 * CreateNew instantiates the entry prefab under a parent, resets its local position and scale,
 * ensures the component exists and calls SetData. SetData also binds the click callback, with the
 * dungeon info as its parameter.
 */
using System;
using UnityEngine;

public class StoryDungeonUI : MonoBehaviour 
{
    /// <summary>
    /// 副本名称
    /// </summary>
    public UILabel dungeonName;
    /// <summary>
    /// 物品名称
    /// </summary>
    public UILabel itemName;
    /// <summary>
    /// 副本图片
    /// </summary>
    public UISpriteEx icon;
    /// <summary>
    /// 副本框架
    /// </summary>
    public UISpriteEx iconFrame;
    /// <summary>
    /// 背景
    /// </summary>
    public UISpriteEx background;
    /// <summary>
    /// 任务进度
    /// </summary>
    public UILabel stepObj;

    public GameObject dungeonObj;
    public void SetData(StoryDungeonInfo _info, UIEventListener.VoidDelegate _callback)
    {
        TaskInfo taskInfo = GameCenter.taskMng.GetMailTaskInfo();
        if (dungeonName != null)
        {
            dungeonName.text = string.Concat("[b]" , _info.name);
        }

        if (icon != null)
        {
            icon.spriteName = _info.icon;
        }
        if (itemName != null)
        {
           itemName.text = string.Concat("[b]"  , _info.ItemNum );
        }
        //主线最低进度限制
        {
            // Unlocked when the current step is past opentaskstep, or on it and finished. For
            // example, with opentaskstep 5, step 6 unlocks, step 5 Finished unlocks, and step 5 in
            // progress stays locked.
            if (taskInfo.Step > _info.opentaskstep || (taskInfo.Step == _info.opentaskstep && taskInfo.TaskState == TaskStateType.Finished))
            {
                if (stepObj != null)
                {
                    stepObj.gameObject.SetActive(false);
                }
                if (icon != null)
                {
                    icon.IsGray = UISpriteEx.ColorGray.normal;
                }
                if (iconFrame != null)
                {
                    iconFrame.IsGray = UISpriteEx.ColorGray.normal;
                }
                if (background != null)
                {
                    background.IsGray = UISpriteEx.ColorGray.normal;
                }
            }
            else
            {
                if (stepObj != null)
                {
                    stepObj.gameObject.SetActive(true);
                }
                // The locked label names the required step; if no step config is found, the label
                // keeps whatever text it had.
                TaskStepRef taskStepRef = ConfigMng.Instance.GetTaskStepRef(_info.opentask, _info.opentaskstep);
                if (taskStepRef != null)
                {
                    if (stepObj != null) stepObj.text = string.Concat("[b]" , taskStepRef.name);
                }
                if (icon != null)
                {
                    icon.IsGray = UISpriteEx.ColorGray.Gray;
                }
                if (iconFrame != null)
                {
                    iconFrame.IsGray = UISpriteEx.ColorGray.Gray;
                }
          
                if (background != null)
                {
                    background.IsGray = UISpriteEx.ColorGray.Gray;
                }
            }
        }


        // Removing before adding keeps the handler attached only once when SetData runs again on
        // the same entry.
        UIEventListener.Get(dungeonObj).onClick -= _callback;
        UIEventListener.Get(dungeonObj).onClick += _callback;
        // The listener's parameter carries the info, so the callback can tell which dungeon was
        // clicked.
        UIEventListener.Get(dungeonObj).parameter = _info;
    }
    public static StoryDungeonUI CreateNew(StoryDungeonInfo _info,  Transform _parent , UIEventListener.VoidDelegate _callback)
    {
        GameObject go = null;
        UnityEngine.Object res = exResources.GetResource(ResourceType.GUI, "Dungeon/Single_Storydungeon");
        go = GameObject.Instantiate(res) as GameObject;
        res = null;
        go.transform.parent = _parent;
        go.SetActive(true);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        StoryDungeonUI dungeonUI = go.GetComponent<StoryDungeonUI>();
        // Adds the component when the prefab lacks it. Its serialized fields are then unassigned,
        // and the null checks in SetData skip them.
        if (dungeonUI == null)
        {
            dungeonUI = go.AddComponent<StoryDungeonUI>();
        }
        dungeonUI.SetData(_info, _callback);
        return dungeonUI;
    }

}
