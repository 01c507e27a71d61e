/*
 * Fills one ranking-list row with NGUI labels and a sprite from a RankingInfo, then makes the row
 * clickable. CreateNewUnion clones the row prefab under a parent, places it by index, makes sure a
 * RankingSingle component is on it, and calls SetData. SetData first resets the shared layout. It
 * then uses the ranking type to choose which RankingInfo field goes into which label, and uses the
 * camp to tint the text. Next it shows a crown sprite or the numeric rank and toggles the self
 * highlight by comparing ids with the main player. Last, it installs a click handler that opens a
 * player menu at a position derived from the rank. The labels, the icon and the highlight object
 * are each null-checked before use, so a prefab may leave any of them unassigned.
 */
using UnityEngine;
/// <summary>排行榜单条脚本sin_union</summary>
public class RankingSingle : MonoBehaviour {
    /// <summary>头像</summary>
    public UISprite icon;
    /// <summary>名次</summary>
    public UILabel rank;
    /// <summary>名字</summary>
    public UILabel personName;
    /// <summary>pvp</summary>
    public UILabel pvpName;
    /// <summary>归属</summary>
    public UILabel belong;
    /// <summary>战力</summary>
    public UILabel fighting;
    /// <summary>等级排行榜，巅峰等级</summary>
    public UILabel peakLv;
    /// <summary>是自己高亮光效</summary>
    public GameObject myself;
    /// <summary>物体自身</summary>
    public GameObject rankingObj;
    /// <summary>设置数据</summary>
    /// <param name="info">排行数据</param>
    public void SetData(RankingInfo info)
    {
        // Reset the layout before the switch. Only the Lev case turns peakLv on and moves the
        // fighting label, so every other type must start from a hidden peakLv and the default x.
        // Without this, a second SetData call on a row first filled as Lev would keep the level
        // layout.
        if (peakLv != null)
        {
            // Hidden here and re-shown only by the Lev case further down.
            peakLv.gameObject.SetActive(false);
        }
        if (fighting != null)
        {
            // Default x of the fighting label. The Lev case puts it at 280.91, which is 17.69
            // units further left.
            fighting.transform.localPosition = new Vector3(298.6f, 0.0f, 0.0f);
        }
        // The ranking type decides which RankingInfo field lands in which label, and in most types
        // RankCamp then picks the text prefix. Camp 0 gets only the NGUI bold tag [b]; camp 2 adds
        // the hex color tag [95d8e8] and camp 3 adds [f2c875]. In a camp-split type, a RankCamp
        // other than 0, 2 or 3 matches no branch, so the labels keep their previous text. Ranking
        // types not listed here also leave the labels untouched.
        switch (info.myRankingDataType)
        {
            case RankingDataType.WorldFight:
                {
                    // World fight rows show the name, the camp name looked up in config by
                    // RankCamp, and the power value RankGS.
                    if (info.RankCamp == 0)
                    {
                        // Camp 0 text carries only the bold tag, with no color tag, so the label's
                        // own color applies.
                        if (personName != null)                  
                        {
                            personName.text = "[b]" + info.RankName;                             
                        }
                        if (belong != null)
                        {
                            // The camp name comes from config through ConfigMng.Instance, keyed by
                            // the same RankCamp value that chose this branch.
                            belong.text = "[b]" + ConfigMng.Instance.GetCampRef(info.RankCamp).campName;
                        }
                        if (fighting != null)
                        {
                            // RankGS is turned into text by string concatenation. Other cases call
                            // ToString explicitly, and the result is the same.
                            fighting.text = "[b]" + info.RankGS;
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        // Camp 2 repeats the camp 0 fields, with the [95d8e8] color tag placed
                        // after [b].
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName;
                        }
                        if (belong != null)
                        {
                            belong.text = "[b][95d8e8]" + ConfigMng.Instance.GetCampRef(info.RankCamp).campName;
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankGS;
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        // Camp 3 uses the [f2c875] color tag. Any camp value other than 0, 2 and 3
                        // passes all three branches without writing anything.
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName;
                        }
                        if (belong != null)
                        {
                            belong.text = "[b][f2c875]" + ConfigMng.Instance.GetCampRef(info.RankCamp).campName;
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankGS;
                        }
                    }
                }
                break;
            // The two-sided camp fight does not branch on RankCamp: every row gets the camp 2
            // color tag, and belong shows the guild text RankGuild instead of a camp name.
            case RankingDataType.CampFightTwo:
                {
                    //两界战场
                    if (personName != null)
                    {
                        personName.text = "[b][95d8e8]" + info.RankName;
                    }
                    if (belong != null)
                    {
                        // RankGuild is placed into belong as it is, without any config lookup.
                        belong.text = "[b][95d8e8]" + info.RankGuild;
                    }
                    if (fighting != null)
                    {
                        // The fighting label still shows power (RankGS) in this ranking.
                        fighting.text = "[b][95d8e8]" + info.RankGS.ToString();
                    }
                }
                break;
            // The three-sided camp fight mirrors CampFightTwo with the camp 3 color tag, again
            // whatever RankCamp holds.
            case RankingDataType.CampFightThree:
                {
                    //三界战场
                    if (personName != null)
                    {
                        personName.text = "[b][f2c875]" + info.RankName;
                    }
                    if (belong != null)
                    {
                        belong.text = "[b][f2c875]" + info.RankGuild;
                    }
                    if (fighting != null)
                    {
                        fighting.text = "[b][f2c875]" + info.RankGS.ToString();
                    }
                }
                break;
            case RankingDataType.Lev:
                {
                    // The level ranking is the only type that shows peakLv. It also moves the
                    // fighting label left to 280.91, overriding the reset made at the top of the
                    // method.
                    if (peakLv != null)
                    {
                        peakLv.gameObject.SetActive(true);
                    }
                    if (fighting != null)
                    {
                        fighting.transform.localPosition = new Vector3(280.91f, 0.0f, 0.0f);
                    }
                    //等级
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)           
                        {
                            personName.text = "[b]" + info.RankName + "";                             
                        }
                        if (belong != null)
                        {
                            // If config has no CampRef for RankCamp, belong is not written and
                            // keeps whatever text it had.
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            // In the level ranking the fighting label carries RankLev, not RankGS.
                            fighting.text = "[b]" + info.RankLev;
                        }
                        if (peakLv != null)
                        {
                            // RankProp is shown in parentheses next to the level. For example,
                            // camp 0 with RankProp 12 gives the text [b](12).
                            peakLv.text = "[b](" + info.RankProp + ")";
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][95d8e8]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankLev;
                        }
                        if (peakLv != null)
                        {
                            peakLv.text = "[b][95d8e8](" + info.RankProp + ")";
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][f2c875]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankLev;
                        }
                        if (peakLv != null)
                        {
                            peakLv.text = "[b][f2c875](" + info.RankProp + ")";
                        }
                    }
                }
                break;
            case RankingDataType.EntourageFight:
                { //伙伴
                    // Partner ranking. RankLev is passed as the id to GetEntourageRef, belong
                    // shows that entry's petname, and fighting shows RankGS. RankCamp still picks
                    // the color, as in the other camp-split cases.
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b]" + info.RankName + "";
                        }
                        if (belong != null)
                        {                           
                            // If no EntourageRef exists for the id, belong is left unchanged.
                            EntourageRef petRef = ConfigMng.Instance.GetEntourageRef(info.RankLev);
                            if (petRef != null)
                            {
                                belong.text = "[b]" + petRef.petname;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b]" + info.RankGS.ToString();
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {                         
                            EntourageRef petRef = ConfigMng.Instance.GetEntourageRef(info.RankLev);
                            if (petRef != null)
                            {
                                belong.text = "[b][95d8e8]" + petRef.petname;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankGS.ToString();
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            EntourageRef petRef = ConfigMng.Instance.GetEntourageRef(info.RankLev);
                            if (petRef != null)
                            {
                                belong.text = "[b][f2c875]" + petRef.petname;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankGS.ToString();
                        }
                    }
                }
                break;
            // The wealth ranking uses the level layout without peakLv: name, camp name from config
            // with a null check, and RankLev in the fighting label.
            case RankingDataType.Wealth:
                {
                    //财富
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            // RankLev is the value shown for this type. RankGS is not used here.
                            fighting.text = "[b]" + info.RankLev;
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][95d8e8]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankLev;
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][f2c875]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankLev;
                        }
                    }
                }
                break;
            // The achievement ranking uses the same fields and camp split as the wealth ranking.
            case RankingDataType.Achievement:
                {
                    //成就
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b]" + info.RankLev;
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][95d8e8]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankLev;
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][f2c875]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankLev;
                        }
                    }
                }
                break;
            // Camp honor rankings ignore RankCamp, as the camp fight cases do, and always use the
            // camp 2 color here. They put RankGuild in belong and show RankLev rather than RankGS
            // in the fighting label.
            case RankingDataType.CampHonorTwo:
                {
                    //两界荣誉
                    if (personName != null)
                    {
                        personName.text = "[b][95d8e8]" + info.RankName;
                    }
                    if (belong != null)
                    {
                        belong.text = "[b][95d8e8]" + info.RankGuild;
                    }
                    if (fighting != null)
                    {
                        // RankLev is the shown value for honor rows.
                        fighting.text = "[b][95d8e8]" + info.RankLev;
                    }
                }
                break;
            // The three-sided honor ranking is the same as the two-sided one, with the camp 3
            // color tag.
            case RankingDataType.CampHonorThree:
                {
                    //三界荣誉
                    if (personName != null)
                    {
                        personName.text = "[b][f2c875]" + info.RankName;
                    }
                    if (belong != null)
                    {
                        belong.text = "[b][f2c875]" + info.RankGuild;
                    }
                    if (fighting != null)
                    {
                        fighting.text = "[b][f2c875]" + info.RankLev;
                    }
                }
                break;
            // Military rank rankings swap the first two columns: personName gets RankGuild and
            // belong gets RankName. These two types are also the ones the click handler below
            // refuses to open a menu for.
            case RankingDataType.MilitaryHonorTwo:
                {
                    //两界军衔
                    if (personName != null)
                    {
                        personName.text = "[b][95d8e8]" + info.RankGuild;
                    }
                    if (belong != null)
                    {
                        // RankName goes into belong here, the opposite of every other case.
                        belong.text = "[b][95d8e8]" + info.RankName;
                    }
                    if (fighting != null)
                    {
                        fighting.text = "[b][95d8e8]" + info.RankLev;
                    }
                }
                break;
            // Same column swap as MilitaryHonorTwo, with the camp 3 color tag.
            case RankingDataType.MilitaryHonorThree:
                {
                    //三界军衔
                    if (personName != null)
                    {
                        personName.text = "[b][f2c875]" + info.RankGuild;
                    }
                    if (belong != null)
                    {
                        belong.text = "[b][f2c875]" + info.RankName;
                    }
                    if (fighting != null)
                    {
                        fighting.text = "[b][f2c875]" + info.RankLev;
                    }
                }
                break;
            // The per-class power rankings (Warrior, Knight, Mage) share one layout: name, camp
            // name from config with a null check, and RankGS.
            case RankingDataType.Warrior:
                {
                    //角色战力战士
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b]" + info.RankGS.ToString();
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][95d8e8]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankGS.ToString();
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][f2c875]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankGS.ToString();
                        }
                    }
                }
                break;
            // Same as the Warrior case; only the ranking type differs.
            case RankingDataType.Knight:
                {
                    //角色战力骑士
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b]" + info.RankGS.ToString();
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][95d8e8]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankGS.ToString();
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][f2c875]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankGS.ToString();
                        }
                    }
                }
                break;
            // Same as the Warrior and Knight cases.
            case RankingDataType.Mage:
                {
                    //角色战力魔法师
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b]" + info.RankGS.ToString();
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][95d8e8]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankGS.ToString();
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][f2c875]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankGS.ToString();
                        }
                    }
                }
                break;
            // Arena ranking. belong shows RankGuild, and the fighting label shows the camp name,
            // so no power or level value appears on arena rows.
            case RankingDataType.Arena:
                {
                    //竞技场
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            belong.text = "[b]" + info.RankGuild;
                        }
                        if (fighting != null)
                        {
                            // If config has no CampRef for RankCamp, the fighting label keeps its
                            // previous text.
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                fighting.text = "[b]" + campRef.campName;
                            }
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            belong.text = "[b][95d8e8]" + info.RankGuild;
                        }
                        if (fighting != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                fighting.text = "[b][95d8e8]" + campRef.campName;
                            }
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            belong.text = "[b][f2c875]" + info.RankGuild;
                        }
                        if (fighting != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                fighting.text = "[b][f2c875]" + campRef.campName;
                            }
                        }
                    }
                }
                break;
            // The admired ranking uses the name, camp name and RankLev layout shared with wealth
            // and achievement.
            case RankingDataType.Admired:
                {
                    //瞻仰
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b]" + info.RankLev;
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][95d8e8]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankLev;
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][f2c875]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankLev;
                        }
                    }
                }
                break;
            // The box ranking repeats that same name, camp name and RankLev layout.
            case RankingDataType.Box:
                {
                    //宝箱
                    if (info.RankCamp == 0)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b]" + info.RankLev;
                        }
                    }
                    else if (info.RankCamp == 2)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][95d8e8]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][95d8e8]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][95d8e8]" + info.RankLev;
                        }
                    }
                    else if (info.RankCamp == 3)
                    {
                        if (personName != null)
                        {
                            personName.text = "[b][f2c875]" + info.RankName + "";
                        }
                        if (belong != null)
                        {
                            CampRef campRef = ConfigMng.Instance.GetCampRef(info.RankCamp);
                            if (campRef != null)
                            {
                                belong.text = "[b][f2c875]" + campRef.campName;
                            }
                        }
                        if (fighting != null)
                        {
                            fighting.text = "[b][f2c875]" + info.RankLev;
                        }
                    }
                }
                break;
        }
        //控制名次显示
        if (icon != null)
        {
            // Both rank widgets are switched on first because each branch below hides exactly one
            // of them: ranks 1 to 3 hide the number, and other ranks hide the icon. Without this
            // step, a widget hidden by an earlier SetData call would stay hidden.
            icon.gameObject.SetActive(true);
        }
        if (rank != null)
        {
            rank.gameObject.SetActive(true);
        }
        // Ranks 1 to 3 show a crown sprite instead of a number. Any other value, including 0 and
        // negatives, hides the icon and prints the number. For example, Rank 2 sets
        // Icon_huangguan_2, while Rank 15 shows the text 15.
        switch (info.Rank)
        {
            case 1:
                {
                    if (icon != null)
                    {
                        // The sprite name is built into the code, one per top rank. The atlas must
                        // contain all three names.
                        icon.spriteName = "Icon_huangguan_1";
                    }
                    if (rank != null)
                    {
                        // For the top three the rank label's text is not updated, only hidden.
                        rank.gameObject.SetActive(false);
                    }
                }
                break;
            case 2:
                {
                    if (icon != null)
                    {
                        icon.spriteName = "Icon_huangguan_2";
                    }
                    if (rank != null)
                    {
                        rank.gameObject.SetActive(false);
                    }
                }
                break;
            case 3:
                {
                    if (icon != null)
                    {
                        icon.spriteName = "Icon_huangguan_3";
                    }
                    if (rank != null)
                    {
                        rank.gameObject.SetActive(false);
                    }
                }
                break;
            default:
                {
                    if (icon != null)
                    {
                        // Outside the top three the icon is hidden, so whatever sprite name it had
                        // is not shown.
                        icon.gameObject.SetActive(false);
                    }
                    if (rank != null)
                    {
                        // The rank text is written only in this branch, with no bold or color tag.
                        rank.text = info.Rank.ToString();
                    }
                }
                break;
        }
        //是否是自己
        if (GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID == info.RankID)
        {
            // The highlight shows only when the row's RankID equals the main player's
            // ServerInstanceID. It is set in both branches, so repeated SetData calls never leave
            // a stale highlight.
            if (myself != null)
            {
                myself.SetActive(true);
            }
        }
        else
        {
            if (myself != null)
            {
                myself.SetActive(false);
            }
        }

        // Assigning onClick with = replaces any handler set by an earlier SetData call, so a row
        // has one handler at a time. The lambda captures info, so a click acts on the data from
        // the latest call. The main player's id is read again when the click happens, not when
        // SetData runs.
        UIEventListener.Get(this.rankingObj.gameObject).onClick = (p) =>
        {
            // No menu opens for Arena rows, for the two military rank types, or for the player's
            // own row. Every other ranking type reaches CheckMenuWnd.
            if (info.myRankingDataType != RankingDataType.Arena)
            {
				// Clicks on military rank rows stop here with no action.
				if (info.myRankingDataType == RankingDataType.MilitaryHonorTwo || info.myRankingDataType == RankingDataType.MilitaryHonorThree)
				{
					//军衔查不了
				}
				else
				{
					// The same id comparison as the highlight above, so clicking one's own row
					// does nothing.
					if ( GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID != info.RankID )
					{
						Vector3 vec3;
						// The menu position repeats every seven ranks because it depends on Rank
						// modulo 7. Rank 2 and Rank 9 both give 2 and y -65.75, while Rank 7 and
						// Rank 14 give 0 and y -242.1. All cases share x 339.8.
						int a = info.Rank % 7;
						switch (a)
						{
							case 1:
								vec3 = new Vector3(339.8f, 0.0f, 0.0f);
								break;
							case 2:
								vec3 = new Vector3(339.8f, -65.75f, 0.0f);
								break;
							case 3:
								vec3 = new Vector3(339.8f, -129.73f, 0.0f);
								break;
							case 4:
								vec3 = new Vector3(339.8f, -194.2f, 0.0f);
								break;
							case 5:
								vec3 = new Vector3(339.8f, -204.8f, 0.0f);
								break;
							case 6:
								vec3 = new Vector3(339.8f, -175.1f, 0.0f);
								break;
							case 0:
								vec3 = new Vector3(339.8f, -242.1f, 0.0f);
								break;
							// Reached only for a negative Rank, because C# % keeps the sign of the
							// left operand (Rank -3 gives -3). The menu then opens at the origin.
							default:
								vec3 = Vector3.zero;
								break;
						}
						// The whole RankingInfo is passed along with the chosen position, so the
						// menu receives every field of this row.
						CheckMenuWnd.OpenMenuByRankingWnd( info, vec3 );
					}
				}
            }
        };
    }
    /// <summary>创建新的排行条目</summary> 
    /// <param name="info">排行数据</param>
    /// <param name="_index">序号</param>
    /// <param name="_parent">父物体</param>
    public static RankingSingle CreateNewUnion(RankingInfo info, int _index, Transform _parent)
    {
        GameObject singleObject;
        // Loads the row prefab from the GUI resource group by its path under RankLadder.
        Object Obj = exResources.GetResource(ResourceType.GUI, "RankLadder/Single_union");
        // Instantiate clones the loaded asset, and the as cast gives the GameObject that the lines
        // below position and configure.
        singleObject = Object.Instantiate(Obj) as GameObject;
        // Clears only the local reference to the loaded asset; the clone made above is not
        // affected.
        Obj = null;

        // Setting transform.parent keeps the world transform, so localPosition and localScale are
        // assigned after parenting to place the row relative to _parent.
        singleObject.transform.parent = _parent;
        // The clone is activated before SetData, so the widgets SetData toggles sit inside an
        // active row.
        singleObject.SetActive(true);
        // Rows stack downward 76 units apart by index: index 0 sits at y 0 and index 3 at y -228.
        singleObject.transform.localPosition = new Vector3(0, -76 * _index, 0);
        // Resets the scale that parenting may have adjusted, so each row keeps the prefab's size
        // under the parent.
        singleObject.transform.localScale = Vector3.one;

        // Uses the RankingSingle component from the prefab if present. Otherwise a new one is
        // added, whose widget fields are unassigned, and the null checks in SetData skip those
        // widgets.
        RankingSingle pet = singleObject.GetComponent<RankingSingle>();
        if(pet == null)
        {
            pet = singleObject.AddComponent<RankingSingle>();
        }
        // SetData runs after parenting and positioning, so the returned component already carries
        // its text, icon state and click handler.
        pet.SetData(info);
        return pet;
    }

}
