/*
 * Panel that shows the inscriptions of the currently selected skill. It turns the skill's runes
 * into an ordered list of performance IDs and fills one UI slot per ID from the shared
 * SkillInscriptionInfo. It also sets the level and description labels from the main skill ID.
 * Selecting a skill rebuilds the list; open and level-up events redraw from the cached list.
 */
using UnityEngine;
using System.Collections.Generic;


public class SkillInscription : MonoBehaviour {

    public UILabel level;
    public UILabel des;



    public SkillInscriptionUI[] skillInscriptionUIArray;

    protected List<int> ruinIDListTemp=new List<int>();

    public GameObject openObj;
    public GameObject closeObj;

    private void Awake()
    {

    }

    private void OnEnable()
    {
        // Builds the list right away on enable, so the panel reflects the skill that was already
        // selected.
        if (GameCenter.skillMng.CurSkillInfo != null)
        {
            
            InitRuinIDList(GameCenter.skillMng.CurSkillInfo);
        }
        else
        {
            Debug.LogError("GameCenter.skillMng.CurSkillInfo == null");
        }
        // Each handler is removed before it is added, so enabling the panel several times leaves
        // one subscription per event.
        GameCenter.skillMng.SelectSkillUIEvent -= RefreshDes;

        GameCenter.skillMng.OpenSkillInscriptionEvent -= RefreshAfterOpen;
        GameCenter.skillMng.UpLevelSkillInscriptionEvent -= RefreshAfterOpen;
        GameCenter.skillMng.UpLevelSkillInscriptionEvent += RefreshAfterOpen;
        GameCenter.skillMng.OpenSkillInscriptionEvent += RefreshAfterOpen;

        GameCenter.skillMng.SelectSkillUIEvent += RefreshDes;
    }

    private void OnDisable()
    {

        GameCenter.skillMng.UpLevelSkillInscriptionEvent -= RefreshAfterOpen;
        GameCenter.skillMng.OpenSkillInscriptionEvent -= RefreshAfterOpen;

        GameCenter.skillMng.SelectSkillUIEvent -= RefreshDes;
    }

    void SetState(SkillInfo _skillInfo)
    {

        if(_skillInfo == null)
        {
            Debug.LogError("_skillInfo==null");
            return;
        }

        // openObj shows only when the skill level equals its limit, closeObj only while below it.
        // A level above the limit hides both.
        openObj.SetActive(_skillInfo.SkillLv == _skillInfo.SkillLevelLimit);

        closeObj.SetActive(_skillInfo.SkillLv < _skillInfo.SkillLevelLimit);
    }

    void RefreshDes(SkillUI _UI)
    {       
        // Writes the selection back to the skill manager, so other readers of CurSkillInfo see the
        // same skill.
        GameCenter.skillMng.CurSkillInfo = _UI.CurSkillInfo;      
        InitRuinIDList(GameCenter.skillMng.CurSkillInfo);
    }

    void InitRuinIDList(SkillInfo _skillInfo)
    {
        if (_skillInfo != null)
        {
            SetState(_skillInfo);

            // Only nonzero pro rune entries are used. Their performance IDs are sorted, then the
            // base rune's ID goes in front, e.g. pro IDs 305, 301 and base 300 give [300, 301,
            // 305].
            List<int> ruinIDList = new List<int>();
            for (int i = 0; i < _skillInfo.SkillProRune.Count; i++)
            {
                if (_skillInfo.SkillProRune[i] != 0)
                {
                    RuneInfo rinfo = new RuneInfo(_skillInfo.SkillProRune[i], true);
                    if (rinfo != null && rinfo.RuneRef != null)
                    {
                        ruinIDList.Add(rinfo.RuneRef.performanceID);
                    }
                }

            }

            ruinIDList.Sort();
            RuneInfo runinfo = new RuneInfo(_skillInfo.SkillBaseRune, true);

            if (runinfo != null && runinfo.RuneRef != null)
            {
                ruinIDList.Insert(0, runinfo.RuneRef.performanceID);
            }

            Init(ruinIDList);

        }
        else
        {
            Debug.LogError("_skillInfo == null");
        }
    }


    


    public void Init( List<int> _ruinIDlist)
    {
        List<int> ruinIDList = new List<int>();
        // ruinIDListTemp holds the same list object passed in, not a copy; RefreshAfterOpen later
        // re-runs Init with it.
        ruinIDList = _ruinIDlist;
        ruinIDListTemp = _ruinIDlist;

        SkillInscriptionInfo info = GameCenter.skillMng.CurSkillInscriptionInfo;
        if (info != null)
        {
            int mainskill = 0;
            for (int i = 0; i < skillInscriptionUIArray.Length; i++)
            {
                // Each slot past the end of the ID list logs an error instead of being filled.
                if(i< ruinIDList.Count)
                {
                    int id = ruinIDList[i];
                    SkillInscriptionUIInfo data = info.GetSkillInscriptionUIInfo(id);

                    if (data != null)
                    {
                        // Slot contents are only refreshed while openObj is active, which SetState
                        // ties to the skill being at its level limit.
                        if (openObj.activeSelf)
                        {
                            skillInscriptionUIArray[i].Init(data);
                        }

                        // The main skill ID comes from the first slot whose data exists. If none
                        // is found it stays 0, and Level(0) returns 0 unless a main ID of 0
                        // exists.
                        if (mainskill == 0)
                        {
                            mainskill = data.CurRef.skillMainID;
                        }
                    }
                }
                else
                {
                    Debug.LogError("当前的预制数量:" + i + "多于铭文数量:" + ruinIDList.Count);
                }
            }

            level.text = info.Level(mainskill).ToString();
            des.text = info.Des(mainskill);
        }
        else
        {
            Debug.LogError("info == null");
        }
    }
    



    protected void RefreshAfterOpen()
    {
        // Needs a list from an earlier InitRuinIDList; before that the cached list is empty and
        // only an error is logged.
        if (ruinIDListTemp.Count > 0)
        {
            Init(ruinIDListTemp);
        }
        else
        {
            Debug.LogError("ruinIDListTemp.Count <= 0");
        }
    }


    protected void RefreshAfterUpLevel()
    {
        if (ruinIDListTemp.Count > 0)
        {
            Init(ruinIDListTemp);
        }
        else
        {
            Debug.LogError("ruinIDListTemp.Count <= 0");
        }
    }
}
