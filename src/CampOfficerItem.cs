/*
 * Shows one officer slot. SetData with an entry switches to the filled view and writes the head
 * icon, rank, level and name, while null switches to the empty view. Each null-checked widget is
 * skipped when missing. Every call also replaces the head icon's click handler, which opens the
 * preview window and requests the captured entry's uid.
 */
using UnityEngine;
using st.net.NetBase;
/// <summary>
/// 军团官员item类
/// </summary>
public class CampOfficerItem : MonoBehaviour
{

    public GameObject hasOfficerObj;                     // 有官员时显示
    public UISprite headIcon;                          // 头像
    public UILabel militaryLab;                        // 军衔
    public UILabel lvLab;                              // 官员等级
    public UILabel nameLab;                            // 官员姓名
    public GameObject noOfficerObj;                         // 没有官员就显示

    /// <summary>
    /// Only logs missing references; SetData checks most of these fields again before using them.
    /// </summary>
    protected void Awake()
    {
        if(hasOfficerObj == null)
        {
            Debug.Log("预制  hasOfficerObj  为空");
        }
        if(headIcon == null)
        {
            Debug.Log("预制  headIcon  为空");
        }
        if(militaryLab == null)
        {
            Debug.Log("预制  militaryLab  为空");
        }
        if (lvLab == null)
        {
            Debug.Log("预制  lvLab  为空");
        }
        if (nameLab == null)
        {
            Debug.Log("预制  nameLab  为空");
        }
        if (noOfficerObj == null)
        {
            Debug.Log("预制  noOfficerObj  为空");
        }
    }
    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_data"></param>
    public void SetData(deputy_list _data)
    {
        if(_data != null)
        {
            if(hasOfficerObj != null)
            {
                hasOfficerObj.SetActive(true);
            }
            if(noOfficerObj != null)
            {
                noOfficerObj.SetActive(false);
            }
            if(headIcon != null)
            {
                headIcon.spriteName = ConfigMng.Instance.GetPlayerConfig(_data.prof).res_head_Icon;
            }
            // Unity's implicit bool test is false both for null and for a destroyed component.
            if(militaryLab)
            {
                militaryLab.text = ConfigMng.Instance.GetMilitary(GameCenter.mainPlayerMng.MainPlayerInfo.Camp,_data.military_lev).pic;
            }
            if(lvLab != null)
            {
                // The level shown is the sum of the two fields, so lev 75 and limit_lev 5 show 80.
                lvLab.text = "[b]" + (_data.lev + _data.limit_lev);
            }
            if(nameLab !=null)
            {
                nameLab.text = "[b]" + _data.name;
            }                 
        }
        else
        {
            if (hasOfficerObj != null)
            {
                hasOfficerObj.SetActive(false);
            }
            if (noOfficerObj != null)
            {
                noOfficerObj.SetActive(true);
            }
        }
        // Assigning onClick replaces any earlier handler, so a click always uses the entry from
        // the latest SetData call.
        UIEventListener.Get(headIcon.gameObject).onClick = x =>
        {
            GameCenter.uIMng.GenGUI(GUIType.PREVIEWOTHERS, true);
            GameCenter.previewManager.C2S_AskOPCPreview(_data.uid);
        };
    }

}
