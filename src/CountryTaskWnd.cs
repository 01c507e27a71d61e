using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Country-war tab listing the country tasks the task manager holds under the current country task
/// type (attack or protect), in the task rows the task bar uses.
/// </summary>
public class CountryTaskWnd : SubWnd
{
    public UIGrid uiFather;
    //任务条目模板
    public TaskListSingle taskItem;

    List<TaskListSingle> allItems = new List<TaskListSingle>();

    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.taskMng.OnTaskListUpdate += Refresh;
        }
        else
        {
            GameCenter.taskMng.OnTaskListUpdate -= Refresh;
        }
    }

    void Refresh(TaskDataType _dataType, TaskType _type)
    {
        Refresh();
    }

    void Refresh()
    {
        int i = 0;
        foreach (TaskInfo info in GameCenter.taskMng.GetTaskDic(GameCenter.taskMng.CurCountryTaskType).Values)
        {
            GUIBase.GridRow(allItems, taskItem, uiFather, i++).MyTaskInfo = info;
        }
        for (; i < allItems.Count; i++)
        {
            allItems[i].gameObject.SetActive(false);
        }
        uiFather.repositionNow = true;
    }
}
