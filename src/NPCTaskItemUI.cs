/*
 * Row for one task in an NPC task list: assigning Task shows the row and fills its label and two
 * state sprites, or hides the row when the value is null.
 */
using UnityEngine;

public class NPCTaskItemUI : MonoBehaviour 
{
    public UILabel taskName;
    public UISprite taskState;
    public UISprite taskBgState;



	public TaskInfo Task {
		set {
			if( value == null )
			{
				gameObject.SetActive( false );
			}
			else
			{
                gameObject.SetActive(true);
                // Each widget is optional, and unassigned ones are skipped.
                if (taskName != null)
                    taskName.text = "[b]" + value.TaskName;
                if (taskState != null)
                    taskState.spriteName = TaskStateUIName(value.TaskState);
                if (taskBgState != null)
                    taskBgState.spriteName = TaskBgStateUIName( value.TaskState );
                // Concatenating with an empty string turns the int ID into text; for example, ID
                // 105 gives "105".
                gameObject.name = string.Empty + value.ID;
			}
		}
	}

    string TaskBgStateUIName(TaskStateType taskState)
    {
        // Same mapping as TaskStateUIName; any state other than the three listed yields an empty
        // sprite name.
        switch (taskState)
        {
            case TaskStateType.UnTake:
                return "Pic_jingtanghao";
            case TaskStateType.Process:
                return "Pic_wenhaohui";
            case TaskStateType.Finished:
                return "Pic_wenhao";
            default:
                return string.Empty;
        }
        
    }

    string TaskStateUIName(TaskStateType taskState)
    {
        switch (taskState)
        {
            case TaskStateType.UnTake:
                return "Pic_jingtanghao";
            case TaskStateType.Process:
                return "Pic_wenhaohui";
            case TaskStateType.Finished:
                return "Pic_wenhao";
            default:
                return string.Empty;
        }
        
    }

    // Use this for initialization
    void Start()
    {

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
