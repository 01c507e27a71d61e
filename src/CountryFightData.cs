/*
 * Holds national war state from one server message. The message constructor copies each field with
 * an int cast, and the parameterless constructor leaves every field at zero.
 */
using UnityEngine;
using st.net.NetBase;

public class CountryFightData : ActorData
{
    public int stat = 0;                 //阵营战状态
    public int leftTime=0;             //剩余战斗时间
    public int tripeHonor = 0;         //部落获得荣耀
    public int unionHonor = 0;         //联盟获得荣耀
    public int defCamp=0;                //防御阵营
    public int winCamp=0;               //战胜阵营
    public int currHp = 0;            //当前生命
    public int maxHp = 0;             //最大生命

    public CountryFightData()
        : base()
    {

    }

    /// <summary>
    /// 加载数据 阵营战数据
    /// </summary>
    /// <param name="_info"></param>
    public CountryFightData(pt_national_war_data_d237 _info)
        : base()
    {
        stat = (int)_info.stat;
        leftTime = (int)_info.time;
        // camp2 feeds the union honor and camp3 the tribe honor.
        unionHonor = (int)_info.camp2_honor;
        tripeHonor = (int)_info.camp3_honor;
        defCamp = (int)_info.def_camp;
        winCamp = (int)_info.win_camp;
        currHp = (int)_info.curr_hp;
        maxHp = (int)_info.max_hp;
    }


}
