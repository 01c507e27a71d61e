/*
 * Indexes the inscription config table at construction in three ways: a UI info per skill id, the
 * config row per inscription id, and a list of UI infos per main skill id. GetServerData maps each
 * server inscription id to its config row, then to the skill-id UI info, and stores the level
 * there. Level sums those stored levels for a main skill. CurDesGrade picks the highest reached
 * tier, which Des highlights and the cooldown methods apply as a percentage cut.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class SkillInscriptionInfo
{



    protected Dictionary<int, SkillInscriptionUIInfo> skillInscriptionUIInfoDic = new Dictionary<int, SkillInscriptionUIInfo>();

    protected Dictionary<int, List<SkillInscriptionUIInfo>> skillInscriptionInfoDicAlongSkillMainID = new Dictionary<int, List<SkillInscriptionUIInfo>>();

    protected Dictionary<int, InscriptionConfigRef> inscriptionConfigRefDic = new Dictionary<int, InscriptionConfigRef>();

    public SkillInscriptionInfo()
    {
        InitSkillInscriptionUIInfoDic();
    }


    protected void InitSkillInscriptionUIInfoDic()
    {
        FDictionary dic = ConfigMng.Instance.GetInscriptionConfigRefTable();

        if (dic != null)
        {
            foreach (object objIns in dic.Values)
            {
                InscriptionConfigRef iref = objIns as InscriptionConfigRef;

                if (iref != null)
                {
                    if (skillInscriptionUIInfoDic.ContainsKey(iref.skilid))
                    {
                        // If two rows share a skilid, the later row replaces the earlier one.
                        skillInscriptionUIInfoDic[iref.skilid] = new SkillInscriptionUIInfo(iref);
                    }
                    else
                    {
                        skillInscriptionUIInfoDic.Add(iref.skilid, new SkillInscriptionUIInfo(iref));
                    }

                    if (inscriptionConfigRefDic.ContainsKey(iref.id))
                    {
                        inscriptionConfigRefDic[iref.id] = iref;
                    }
                    else
                    {
                        inscriptionConfigRefDic.Add(iref.id, iref);
                    }

                    InitSkillInscriptionInfoDicAlongSkillMainID(iref);
                }
                else
                {
                    Debug.LogError("InscriptionConfigRef拆箱失败");

                }
            }
        }


    }

    protected void InitSkillInscriptionInfoDicAlongSkillMainID(InscriptionConfigRef _ref)
    {
        if(_ref == null)
        {
            Debug.LogError("_ref ==null");
            return;
        }
        if (skillInscriptionInfoDicAlongSkillMainID.ContainsKey(_ref.skillMainID))
        {
            // A new SkillInscriptionUIInfo is created here, separate from the one in
            // skillInscriptionUIInfoDic. Server levels land in the dictionary entry, which is why
            // Level looks each item up by skilid instead of reading the list entry.
            skillInscriptionInfoDicAlongSkillMainID[_ref.skillMainID].Add(new SkillInscriptionUIInfo(_ref));
        }
        else
        {
            List<SkillInscriptionUIInfo> _list = new List<SkillInscriptionUIInfo>();

            _list.Add(new SkillInscriptionUIInfo(_ref));

            skillInscriptionInfoDicAlongSkillMainID.Add(_ref.skillMainID, _list);
        }
    }

    public SkillInscriptionUIInfo GetSkillInscriptionUIInfo(int _id)
    {
        if (skillInscriptionUIInfoDic.ContainsKey(_id))
        {
            return skillInscriptionUIInfoDic[_id];
        }
        else
        {
            Debug.LogError("找不到ID为：" + _id + "的铭文数据");
            return null;
        }
    }

    public InscriptionConfigRef GetSkillInscriptionRef(int _id)
    {
        if (inscriptionConfigRefDic.ContainsKey(_id))
        {
            return inscriptionConfigRefDic[_id];
        }
        else
        {
            Debug.LogError("找不到ID为：" + _id + "的得到铭文静态数据");
            return null;
        }
    }


    public void GetServerData(pt_inscription_info_d187 _data)
    {
        for (int i = 0; i < _data.inscription_list.Count; i++)
        {
            // Server entries with an unknown inscription id are skipped after
            // GetSkillInscriptionRef logs them.
            int id = (int)_data.inscription_list[i].inscription_id;
            int level = (int)_data.inscription_list[i].inscription_lev;
            InscriptionConfigRef iref = GetSkillInscriptionRef(id);
            if (iref != null)
            {
                SkillInscriptionUIInfo info = GetSkillInscriptionUIInfo(iref.skilid);
                if (info != null)
                {
                    info.UpdateServerData(level);
                }
            }
        }
    }


    public int Level(int _skillMainID)
    {

        int level;
        if (skillInscriptionInfoDicAlongSkillMainID.ContainsKey(_skillMainID))
        {
            // Sums levels of every inscription under the main skill, e.g. levels 3, 4 and 5 give
            // 12. An unknown main ID returns 0.
            List<SkillInscriptionUIInfo> list = skillInscriptionInfoDicAlongSkillMainID[_skillMainID];
            level = 0;
            for (int i = 0; i < list.Count; i++)
            {
                int id = list[i].CurRef.skilid;
                if (skillInscriptionUIInfoDic.ContainsKey(id))
                {
                    level += skillInscriptionUIInfoDic[id].Level;
                }
                else
                {
                    Debug.LogError("找不到ID为：" + id + "的铭文数据");
                }
            }
            return level;
        }
        Debug.LogError("找不到主技能ID为:" + _skillMainID + "的铭文数据");
        return 0;
    }

    public string Des(int _skillMainID)
    {
        List<InscriptionClassRef> list = GetInscriptionClassRefList(_skillMainID);

        if (list != null)
        {
            int level = Level(_skillMainID);
            int curLevelGrade = CurDesGrade(list, level);

            StringBuilder stringB = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                // Each tier becomes "[color]text[-]" plus CRLF: green for the tier CurDesGrade
                // picked, gray for all others.
                string color = "[858686]";
                InscriptionClassRef iref = list[i];
                if (curLevelGrade == iref.inUnlock)
                {
                    color = "[53E238]";
                }
                stringB.Append(color).Append(iref.text).Append("[-]").Append("\r\n");
            }
            return stringB.ToString();
        }
        return string.Empty;
    }


    protected int CurDesGrade(List<InscriptionClassRef> _list, int _level)
    {
        int inUnlock = 0;
        for (int i = 0; i < _list.Count; i++)
        {
            int tempInUnlock = _list[i].inUnlock;
            if (_level < tempInUnlock)
            {
                break;
            }
            inUnlock = _list[i].inUnlock;
        }
        return inUnlock;
    }


    /// <summary>
    /// 技能冷却等级处理
    /// </summary>
    /// <param name="_cdTime">需要计算的技能冷却</param>
    /// <param name="_ruinID">符文ID</param>
    public float GetCurSkillCDEffect(float _cdTime,int _ruinID)
    {
        float cdTime = _cdTime;
        int skillID = 0;
        // A rune without a config, or whose skillMainId is 0, returns the cooldown unchanged.
        RuneInfo rinfo = new RuneInfo(_ruinID, true);
        if (rinfo != null && rinfo.RuneRef!=null)
        {
            skillID = rinfo.RuneRef.skillMainId;
        }
        if (skillID == 0)
        {
            return cdTime;
        }

        cdTime = GetCurSkillCDEffectAlongSkillID(cdTime, skillID);

        return cdTime;
    }

    /// <summary>
    /// 技能冷却等级处理
    /// </summary>
    /// <param name="_cdTime">需要计算的技能冷却</param>
    /// <param name="_skillID">技能ID</param>
    public float GetCurSkillCDEffectAlongSkillID(float _cdTime, int _skillID)
    {
        float cdTime = _cdTime;


        List<InscriptionClassRef> list = GetInscriptionClassRefList(_skillID);

        if (list != null)
        {
            int level = Level(_skillID);
            int curLevelGrade = CurDesGrade(list, level);

            for (int i = 0; i < list.Count; i++)
            {
                InscriptionClassRef iref = list[i];
                if (curLevelGrade == iref.inUnlock)
                {
                    // Cuts by shortenCD percent and floors to a whole number, e.g. 12 with 25
                    // gives 9 and 10.5 with 20 gives 8. Several rows with the matching inUnlock
                    // each apply their cut in turn.
                    cdTime = Mathf.FloorToInt((cdTime * (100f - iref.shortenCD) / 100f));
                }
            }

        }
        return cdTime;
    }



    /// <summary>
    /// Returns null for an unknown main skill ID; Des then yields an empty string and the cooldown
    /// methods return their input.
    /// </summary>
    protected List<InscriptionClassRef> GetInscriptionClassRefList(int _skillMianID)
    {
        var dic = ConfigMng.Instance.inscriptionClassRefDic;

        if (dic != null)
        {
            if (dic.ContainsKey(_skillMianID))
            {
                return dic[_skillMianID];
            }
        }
        else
        {
            Debug.LogError("inscriptionGrowStepRefDic == null");
        }
        return null;
    }
}
