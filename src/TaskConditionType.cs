/// <summary>
/// Task completion condition codes, grouped in thousands blocks from 1001 to 9019, each with an
/// explicit value. The blocks have gaps, such as 2004, 2005 and 4002, so each number is fixed by
/// hand. Renumbering one changes the integer that any stored or compared value maps to.
/// </summary>
public enum TaskConditionType
{
    KillAnyKindMonster = 1001,
    KillOneKindMonster= 1002,
    KillAnyKindMonsterAnyScene = 1003,
    KillMonsterAboutFightTask = 1004,

    FinishAnyKindMap = 2001,
    FinishOneKindMap = 2002,
    FinishStoryMap = 2003,
    FightClub = 2006,
    HeroAddLev  = 2007,


    SubmitOneKindItem = 3001,
    HaveOneKindItem =3002,


    UpPlayerLevel = 4001,
    WoundedSoliderSee = 4004,
    FrontSee = 4005,
    HeroChanganle = 4006,
    BossCall = 4007,
    WildBossContention = 4008,
    SquareContention = 4009,
    DemonSquare = 4010,
    RefineWnd = 4012,
    FortressStation = 4013,
    AreaWnd = 4014,

    ArmyEquipment = 6001,
    StrenthenEquipment = 6002,
    UpStar = 6004,
    StrenthenNum = 6005,
    UpStarNum = 6006,
    StrenthenAllNum= 6007,
    UpAllStarNum = 6008,

    Map = 7001,
    Sports = 7002,

    CollectSceneItem = 8001,

    AchieveWnd = 9007,

    GemWnd = 9019
}
