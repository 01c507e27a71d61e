/*
 * Holds display data for one participant, either the main player or a servant: level, name, icon,
 * fighting power and HP. The HP rules depend on GameCenter.heroKillerMng.GameBegin. Before the
 * game begins, current HP follows max HP; after it begins, current HP is only changed by explicit
 * updates. playerState is set from current HP in the constructors and in UpdateServantCurHp.
 */
using UnityEngine;

public class HeroKillerPlayerInfo
{
    public enum PlayerType
    {
        None,
        Master,
        Servant
    }

    public enum PlayerState
    {
        None,
        KingOfTheWorld,
        Live,
        Dead
    }

    public int id;
    public int lv;
    public string name;
    public string headIcon;
    public int gs;
    public PlayerState playerState;
    public int curHp;
    protected int maxHp;

    public HeroKillerPlayerInfo(EntourageInfo _info, int hp = 0)
    {
        //主角/随从 id
        id = _info.ConfigID;
        lv = _info.CurLevel;
        name = _info.Name;
        headIcon = _info.HeadIcon;
        // Before the game begins the servant shows full HP. After it begins the passed hp is used,
        // so the default of 0 makes the entry Dead.
        if (!GameCenter.heroKillerMng.GameBegin)
        {
            curHp = _info.MaxHP;
        }
        else
        {
            curHp = hp;
        }

        maxHp = _info.MaxHP;
        gs = _info.FightValue;
        playerState = curHp > 0 ? PlayerState.Live : PlayerState.Dead;
    }

    public HeroKillerPlayerInfo(MainPlayerInfo _info)
    {
        lv = _info.Level;
        name = _info.Name;
        headIcon = _info.IconName;

        //有主角存活，此处为取回最新的随从hp才有意义，
        //此处取回的是主角的Hp
        curHp = _info.MaxHP;
        maxHp = _info.MaxHP;
        gs = _info.FightValue;
        playerState = curHp > 0 ? PlayerState.Live : PlayerState.Dead;
    }

    public void UpdateServantData(EntourageInfo _info)
    {
        lv = _info.CurLevel;
        maxHp = _info.MaxHP;
        // Once the game has begun, a new max HP leaves current HP as it is, so the rate can drop
        // or exceed 1 before clamping.
        if (!GameCenter.heroKillerMng.GameBegin)
        {
            curHp = maxHp;
        }

        gs = _info.FightValue;
    }

    public void UpdateServantCurHp(int _curHp)
    {
        curHp = _curHp;
        playerState = curHp > 0 ? PlayerState.Live : PlayerState.Dead;
    }

    public void UpdatePlayerData(ActorBaseTag _tag, int _value)
    {
        if (_tag == ActorBaseTag.FightValue)
        {
            gs = _value;
        }
        else if (_tag == ActorBaseTag.Level)
        {
            lv = _value;
        }
    }

    public void UpdatePlayerMaxHp(int _value)
    {
        maxHp = _value;
        // Same rule as for servants: full HP only while the game has not begun.
        if (!GameCenter.heroKillerMng.GameBegin)
        {
            curHp = maxHp;
        }
    }

    public void UpdatePlayertCurHp(int _curHp, int _maxHp)
    {
        curHp = _curHp;
    }

    #region 对外展示用
    public float HpRate
    {
        get
        {
            if (maxHp > 0)
            {
                // Clamped to 0..1: 150/100 gives 1 and 50/200 gives 0.25. A max of zero or less
                // returns 0 instead of dividing.
                return Mathf.Clamp01((float)curHp / maxHp);
            }

            return 0;
        }
    }

    public string HpDes
    {
        get
        {
            return curHp + @"/" + maxHp;
        }
    }
    #endregion
}
