/*
 * Shows one player row in a ready check: name, level, profession head icon and a ready or
 * not-ready mark. The SetData overload for a matched dungeon player looks up readiness by name in
 * the dungeon manager's list. The overload for a team member looks it up by uid in the battlefield
 * manager's list. The static CreateNew overloads load a GUI prefab, attach it under a parent and
 * fill it.
 */
using UnityEngine;

public class DGMatchPlayerUI : MonoBehaviour
{
    public UILabel playerName;
    public UILabel lev;
    public UISprite icon;
    public UISprite readyYES;
    public UISprite readyNO;


    /// <summary>
    /// Marks the player not ready first, then switches to ready only if MatchReadySuccList exists
    /// and contains the player's name. A null list or a missing entry leaves the row not ready.
    /// </summary>
    public void SetData(DungeonInfo _info)
    {
        if (_info != null)
        {
            if (playerName != null)
            {
                // "[b]" is NGUI BBCode that makes the label bold.
                playerName.text = "[b]" + _info.MatchSuccPlayerName;
            }

            if (lev != null)
            {
                lev.text = "[b]" + _info.MatchSuccPlayerLev.ToString();

            }

            // The head icon comes from the player config keyed by profession. When no config
            // exists, the error is logged and the icon keeps its previous sprite.
            PlayerConfig config = ConfigMng.Instance.GetPlayerConfig(_info.MatchSuccPlayerProf);

            if (config != null)
            {
                icon.spriteName = config.res_head_Icon;
            }
            else
            {
                Debug.LogError("角色配置表中找不到id为：" + _info.MatchSuccPlayerProf + " 的配置");
            }

            if (readyNO != null)
            {
                readyNO.gameObject.SetActive(true);
            }

            if (readyYES != null)
            {
                readyYES.gameObject.SetActive(false);
            }


            if (GameCenter.dungeonMng.MatchReadySuccList != null &&
                GameCenter.dungeonMng.MatchReadySuccList.Contains(_info.MatchSuccPlayerName))
            {
                if (readyNO != null)
                {
                    readyNO.gameObject.SetActive(false);
                }

                if (readyYES != null)
                {
                    readyYES.gameObject.SetActive(true);
                }
            }
        }
    }

        public void SetData(TeamMenberInfo _info)
        {
            if (null != _info)
            {
                if (null != playerName)
                    playerName.text = "[b]" + _info.baseInfo.name;

                if (lev != null)
                {
                    lev.text = "[b]" + _info.baseInfo.lev;
                }

                PlayerConfig config = ConfigMng.Instance.GetPlayerConfig((int)_info.baseInfo.prof);

                if (config != null)
                {
                    icon.spriteName = config.res_head_Icon;
                }
                else
                {
                    Debug.LogError("角色配置表中找不到id为：" + _info.baseInfo.prof + " 的配置");
                }

                if (readyNO != null)
                {
                    readyNO.gameObject.SetActive(true);
                }

                if (readyYES != null)
                {
                    readyYES.gameObject.SetActive(false);
                }

                // Uses the same not-ready-then-ready order as the dungeon overload, but readiness
                // is matched by uid against BattleReadyMemList.
                if (GameCenter.battleFieldMng.BattleReadyMemList != null &&
                    GameCenter.battleFieldMng.BattleReadyMemList.Contains(_info.baseInfo.uid))
                {
                    if (readyNO != null)
                    {
                        readyNO.gameObject.SetActive(false);
                    }

                    if (readyYES != null)
                    {
                        readyYES.gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the prefab and parents it under _parent with zero local position and unit scale. A
        /// DGMatchPlayerUI is added if the prefab lacks one, filled from _info and returned.
        /// </summary>
        public static DGMatchPlayerUI CreateNew(DungeonInfo _info, Transform _parent)
        {
            GameObject newObj = null;

            Object obj = exResources.GetResource(ResourceType.GUI, "Dungeon/dungenReadyMate");
            newObj = Object.Instantiate(obj) as GameObject;

            newObj.transform.parent = _parent;
            newObj.SetActive(true);
            newObj.transform.localPosition = Vector3.zero;
            newObj.transform.localScale = Vector3.one;

            DGMatchPlayerUI script = newObj.GetComponent<DGMatchPlayerUI>();
            if (script == null)
            {
                script = newObj.AddComponent<DGMatchPlayerUI>();
            }

            script.SetData(_info);
            obj = null;

            return script;
        }

    public static DGMatchPlayerUI CreateNew(TeamMenberInfo _info, Transform _parent)
    {
        GameObject newObj = null;

        // The team-member overload loads a different prefab path from the dungeon overload.
        Object obj = exResources.GetResource(ResourceType.GUI, "Dungeon/dungenReadyMate(1)");
        newObj = Object.Instantiate(obj) as GameObject;

        newObj.transform.parent = _parent;
        newObj.SetActive(true);
        newObj.transform.localPosition = Vector3.zero;
        newObj.transform.localScale = Vector3.one;

        DGMatchPlayerUI script = newObj.GetComponent<DGMatchPlayerUI>();
        if (script == null)
        {
            script = newObj.AddComponent<DGMatchPlayerUI>();
        }

        script.SetData(_info);
        obj = null;

        return script;
    }
}
