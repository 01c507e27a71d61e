/*
 * Fills a fixed array of attribute labels with the props of either the current or the next
 * achievement level. The type field chooses which: 0 means the current level, and any other value
 * means the next one. Labels refresh on enable and whenever the manager's total-data event fires
 * while the component is enabled.
 */
using UnityEngine;


public class AchieveIconUI : MonoBehaviour
{
    public int type;
    public AchieveAtrriLabel[] label;
    /// <summary>
    /// 当前级数据
    /// </summary>
    public AchieveTotalInfo CurInfo
    {
        get
        {
            if (type == 0)
            {
                if (GameCenter.achievementMng.CurAchieveTotalInfo == null)
                { return null; }
                // The current level counts as missing when its level config is null, and then
                // every label shows the placeholder.
                return (GameCenter.achievementMng.CurAchieveTotalInfo.curAchieveLevelRef == null) ? null : GameCenter.achievementMng.CurAchieveTotalInfo;
            }
            return GameCenter.achievementMng.NexturAchieveTotalInfo;
        }
    }
    /// <summary>
    /// awake
    /// </summary>
    void Awake()
    {
    }

    void OnEnable()
    {
        Refresh();
        GameCenter.achievementMng.GetAchieveTotalDatEvent += Refresh;
    }

    void OnDisable()
    {
        GameCenter.achievementMng.GetAchieveTotalDatEvent -= Refresh;
    }
    void Init(bool _isHide)
    {
    }
    /// <summary>
    /// 根据服务器发来的数据来确定现在是哪个级别
    /// </summary>
    void Refresh()
    {
        if (CurInfo == null)
        {
            for (int i = 0; i < label.Length;i++ )
            {
                label[i].Refresh(null);
            }
            return;
        }
        // Only as many labels are filled as the level has props; labels past that count keep their
        // earlier text.
        for (int i = 0; i < CurInfo.curAchieveLevelRef.achieveProp.Count; i++)
        {
            label[i].Refresh(CurInfo.curAchieveLevelRef.achieveProp[i]);
        }
    }
}
