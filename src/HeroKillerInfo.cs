/*
 * Pairs one challenge config row with a monster state for the player. At construction the state is
 * NoOneKillMe when the row's level requirement exceeds the player's level, and Live otherwise.
 * UpdateMonsterState applies the same rule again, which also turns a Dead monster back into Live.
 * Server progress must therefore be applied through UpdateServerData after it. The accessors read
 * the config row and fall back to fixed defaults when the row is null.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroKillerInfo
{
    public enum MonsterState
    {
        NoOneKillMe,
        Live,
        Dead,
    }

    public HerosChallengeRef herosChallengeRef;
    public MonsterState monsterState;

    public HeroKillerInfo(HerosChallengeRef _ref, int _playerLv)
    {
        herosChallengeRef = _ref;
        // With no config row NeedLevel is 9999, so such an entry starts locked for any player
        // below that level.
        monsterState = NeedLevel > _playerLv ? MonsterState.NoOneKillMe : MonsterState.Live;
    }

    public void UpdateMonsterState(int _playerLv)
    {
        monsterState = NeedLevel > _playerLv ? MonsterState.NoOneKillMe : MonsterState.Live;
    }

    public void UpdateServerData(int _process)
    {
        if (monsterState != MonsterState.NoOneKillMe)
        {
            // Progress is compared with the row id: progress 5 marks ids 1 to 5 Dead and leaves id
            // 6 unchanged. Locked entries are never marked Dead here.
            monsterState = (_process >= LocalID) ? MonsterState.Dead : monsterState;
        }
    }

    #region 元数据
    public int LocalID
    {
        get
        {
            return herosChallengeRef == null ? 0 : herosChallengeRef.id;
        }
    }

    public int DungeonID
    {
        get
        {
            return herosChallengeRef == null ? 0 : herosChallengeRef.dungeonID;
        }
    }

    public List<EquipmentInfo> RewardList
    {
        get
        {
            if (herosChallengeRef != null)
            {
                List<int> rewards = herosChallengeRef.rewardShowList;
                List<EquipmentInfo> list_data = new List<EquipmentInfo>();
                for (int i = 0; i < rewards.Count; i++)
                {
                    // Each read builds a new preview item list from the configured ids, so callers
                    // get a separate list every time.
                    list_data.Add(new EquipmentInfo(rewards[i], EquipmentBelongTo.PREVIEW));
                }
                return list_data;
            }
            return new List<EquipmentInfo>();
        }
    }

    public string MonsterHeadIcon
    {
        get
        {
            if (herosChallengeRef != null)
            {
                int curId = herosChallengeRef.monsterId;
                MonsterRef monsterRef = ConfigMng.Instance.GetMonsterRef(curId);
                // Falls back to a fixed icon name when the monster config is missing.
                return monsterRef == null ? "i_h_001c" : monsterRef.res;
            }
            return "i_h_001c";
        }
    }

    public int MonsterID
    {
        get
        {
            return herosChallengeRef == null ? 0 : herosChallengeRef.monsterId;
        }
    }

    public string MonsterName
    {
        get
        {
            if (herosChallengeRef != null)
            {
                int curId = herosChallengeRef.monsterId;
                MonsterRef monsterRef = ConfigMng.Instance.GetMonsterRef(curId);
                // A fixed placeholder name is shown when the monster config or the challenge row
                // is missing.
                return monsterRef == null ? "我叫王大锤" : monsterRef.name;
            }
            return "我叫王大锤";
        }
    }

    public string MonsterDes
    {
        get
        {
            return herosChallengeRef == null ? string.Empty : herosChallengeRef.des;
        }
    }

    public int NeedLevel
    {
        get
        {
            return herosChallengeRef == null ? 9999 : herosChallengeRef.levelRequire;
        }
    }
    #endregion
}
