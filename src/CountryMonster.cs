/*
 * One boss entry in the war guide. SetData reads the boss's alive state from the camp's BossList,
 * sets the alive or dead visuals and the grey or normal head icon, and wires two clicks. Clicking
 * the entry paths the player to the boss point and passes 0 to the callback. The drop button
 * passes the monster's box id instead.
 */
using System;
using UnityEngine;

public class CountryMonster : MonoBehaviour
{
    public UILabel nameLab;
    public UISpriteEx headIcon;
    public GameObject aliveObj;
    public GameObject deadObj;

    public GameObject checkDropBtn;

    /// <summary>
    /// Only ever set to false, so once a boss has been seen dead, later SetData calls on the same
    /// object keep it dead.
    /// </summary>
    protected bool isAlive = true;

    public void SetData(WarFightHelpRef _data, Action<int> _callback)
    {
        for (int i = 0; i < GameCenter.campMng.MyCampInfo.BossList.Count; ++i)
        {
            // A boss with no matching BossList entry keeps the current isAlive value.
            if (GameCenter.campMng.MyCampInfo.BossList[i].boss_id == _data.id)
            {
                //0 表示死亡
                if (GameCenter.campMng.MyCampInfo.BossList[i].stat == 0)
                {
                    isAlive = false;
                }
            }
        }
        aliveObj.SetActive(isAlive);
        deadObj.SetActive(!isAlive);

        MonsterRef monster = ConfigMng.Instance.GetMonsterRef(_data.monsterId);
        // A missing monster config only logs an error; the name, visuals and clicks are still set.
        if (monster != null)
        {
            headIcon.spriteName = monster.res;
        }
        else
        {
            Debug.LogError("找不到怪物配置ID为：" + _data.monsterId + "的配置，为0请检查国战帮助配表");
        }

        nameLab.text = _data.bossName;
        headIcon.IsGray = isAlive ? UISpriteEx.ColorGray.NORAML : UISpriteEx.ColorGray.GRAY;
        // Assigning onClick replaces any earlier handler, so repeated SetData calls leave one
        // active handler.
        UIEventListener.Get(this.gameObject).onClick = delegate(GameObject x)
        {
            PathFindUtility.TraceToScene(GameCenter.curGameStage.SceneID, _data.point);
            GameCenter.curMainPlayer.GoTrace();

            if (_callback != null)
            {
                _callback(0);
            }
        };
        if (checkDropBtn != null)
        {
            UIEventListener.Get(checkDropBtn).onClick = delegate(GameObject x)
            {
                if (_callback != null)
                {
                    _callback(monster.monsterBoxId);
                }
            };
        }
    }
}
