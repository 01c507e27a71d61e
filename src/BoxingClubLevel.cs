/*
 * Shows one of the five level slots of the boxing club window. UpdateData maps the slot index to a
 * level id around the player's current level, looks up that level's config, and shows it as
 * finished, ongoing or unfinished by comparing its boxLevel with the current config's boxLevel.
 * MaxLevel is re-read from the config table size on every call, and UpdateLevelState switches the
 * three state objects.
 */
using UnityEngine;

public class BoxingClubLevel : MonoBehaviour
{
    public GameObject unFinishedObj;
    public GameObject finishObj;
    public GameObject onGoingObj;

    public UILabel levelNumLabel;

    public UILabel onGoingGSLabel;
    public UILabel unFinishedGSLabel;

    private enum LevelState
    {
        UnFinished,
        Finish,
        OnGoing
    }

    private int MaxLevel = 100;

    private const int STAY_LEVEL = 2;

    void Start()
    {

    }


    public void UpdateData(int index)
    {
        // The number of entries in the config table is used as the highest level id.
        MaxLevel = ConfigMng.Instance.GetBoxingClubRefTable().Count;
        BoxingClubRef cfg = GameCenter.boxingClubMng.CurBoxClubRef;

        // With no current config the slot is left as it was.
        if (null == cfg)
            return;

        // Slots normally centre on the current level; near either end the window is pinned to the
        // first or last five ids.
        int levelOffset = 0;
        // Current id 1 to 3: slots show ids 1 to 5 (index + 1).
        if (cfg.id <= STAY_LEVEL + 1)
        {
            levelOffset = index + 1;
        }
        else if (cfg.id > MaxLevel - STAY_LEVEL)
        {
            // With MaxLevel 100, current id 99 gives 99 - (4 - index - 1) = 96 + index, and id 100
            // gives 100 - (4 - index) = 96 + index, so the slots show ids 96 to 100.
            levelOffset = cfg.id - (4 - index - ((MaxLevel - cfg.id)));
        }
        else
        {
            // Every branch here works out to cfg.id - 2 + index; with current id 10 the slots show
            // 8 to 12, with the current level in slot 2.
            if (index < STAY_LEVEL)
            {
                levelOffset = cfg.id - STAY_LEVEL + index;
            }
            else if (index == STAY_LEVEL)
            {
                levelOffset = cfg.id;
            }
            else if (index > STAY_LEVEL)
            {
                levelOffset = cfg.id - STAY_LEVEL + index;
            }
        }

        BoxingClubRef levelCfg = ConfigMng.Instance.GetBoxingClubRef(levelOffset);
        if (levelCfg != null)
        {
            levelNumLabel.text = levelCfg.boxLevel.ToString();

            if (levelCfg.boxLevel == cfg.boxLevel)
            {
                // Same boxLevel: ids below CurrentTower count as cleared; otherwise this is the
                // level in progress and its gs value is shown.
                if(levelCfg.id < GameCenter.boxingClubMng.BoxClubInfo.CurrentTower)
                    UpdateLevelState(levelCfg, LevelState.Finish);
                else
                {
                    onGoingGSLabel.text = levelCfg.gs.ToString();
                    UpdateLevelState(levelCfg, LevelState.OnGoing);
                }
            }
            else if (levelCfg.boxLevel > cfg.boxLevel)
            {
                // A higher boxLevel is still ahead, so its gs value is shown in the unfinished
                // style.
                unFinishedGSLabel.text = levelCfg.gs.ToString();
                UpdateLevelState(levelCfg, LevelState.UnFinished);
            }
            else
            {
                // A lower boxLevel has been passed.
                UpdateLevelState(levelCfg, LevelState.Finish);
            }
        }

    }

    private void UpdateLevelState(BoxingClubRef _cfg,LevelState _state)
    {
        // Afterwards exactly one of the three state objects is active.
        if(_state == LevelState.Finish)
        {
            unFinishedObj.SetActive(false);
            finishObj.SetActive(true);
            onGoingObj.SetActive(false);
        }
        else if(_state == LevelState.OnGoing)
        {
            unFinishedObj.SetActive(false);
            finishObj.SetActive(false);
            onGoingObj.SetActive(true);
        }
        else if(_state == LevelState.UnFinished)
        {
            unFinishedObj.SetActive(true);
            finishObj.SetActive(false);
            onGoingObj.SetActive(false);
        }
    }
}
