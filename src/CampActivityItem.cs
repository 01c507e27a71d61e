/*
 * Fills one camp activity entry from a CampActivityRef: the id picks which progress counter or
 * fight-state marker is shown, and then a click handler goes on the item's own GameObject. The
 * click handler reads the stored type at click time, so the latest SetData call decides both what
 * is displayed and what a click does.
 */
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// 阵营活动项
/// </summary>
public class CampActivityItem : MonoBehaviour
{
    public UILabel times;
    public GameObject fightObj;
    public GameObject prepareObj;
    public GameObject endObj;

    protected int npcID;
    protected int type = 1;

    ///设置阵营数据
    public void SetData(CampActivityRef _data)
    {
        // Ids come in pairs (1/5, 2/6, 3/7, 4/8) that share one display; any other id changes no
        // widget but still gets the click handler.
        switch (_data.id)
        {
            //押镖
            case 1:
            case 5:
                if (times != null && times != null)
                {
                    times.text = "[b]" + GameCenter.dartMng.ProcessCampDart;
                }
                break;
            //任务
            case 2:
            case 6:

                if (times != null && times != null)
                {
                    times.text = "[b]" + GameCenter.taskMng.CampTaskProcess;
                }
                break;
            //巡逻
            case 3:
            case 7:
                if (times != null)
                {
                    times.text = "[b]" + GameCenter.moveSandMng.MoveSandTimesByNpcId(_data.npcId);
                }
                break;
            //公会和城市战
            case 4:
            case 8:
                if (fightObj != null && prepareObj != null && endObj != null)
                {
                    // State 4 shows only fightObj, state 5 shows only endObj, and any other value
                    // shows only prepareObj; for example, state 3 leaves both flags false, so
                    // prepareObj alone is active.
                    bool isfight = GameCenter.campMng.MyCampInfo.FightState == 4;
                    bool isEnd = GameCenter.campMng.MyCampInfo.FightState == 5;

                    fightObj.SetActive(isfight);
                    prepareObj.SetActive(!(isEnd || isfight));
                    endObj.SetActive(isEnd);
                }
                break;
        }
        npcID = _data.npcId;
        type = _data.type;
        // Assigning onClick replaces the earlier handler, so repeated SetData calls never stack
        // clicks.
        UIEventListener.Get(gameObject).onClick = (go) =>
        {
            // Type 1 needs the sysId function to be open before tracing to the NPC; any other type
            // needs level 55 or higher before opening the fight window.
            if (type == 1)
            {
                if (!GameCenter.mainPlayerMng.IsOpenFun((FunctionType)_data.sysId))
                {
                    GameCenter.messageMng.AddClientMsg(163);
                    return;
                }
                GameCenter.curMainPlayer.GoTraceNPC(_data.npcId);
            }
            else
            {
                if (GameCenter.mainPlayerMng.MainPlayerInfo.Level < 55)
                {
                    GameCenter.messageMng.AddClientMsg(13);
                    return;
                }
                OpenWnd();
            }
        };
    }
    private void OpenWnd()
    {
        GameCenter.uIMng.GenGUI(GUIType.COUNTRYFIGHTWND,true);
    }

}
