/*
 * Shows one guild boss entry with its name and sprite from the monster config, plus a live or dead
 * marker chosen from the entry's position and the kill count; nothing changes if the config lookup
 * returns null.
 */
using UnityEngine;
public class GuildBossUI : MonoBehaviour
{
    public UILabel bossName;
    public UISprite bossPic;

    public GameObject liveObj;
    public GameObject deadObj;

    public void SetData(int _bossID, int _index, int _killNum)
    {
        MonsterRef monsterRef = ConfigMng.Instance.GetMonsterRef(_bossID);
        if (monsterRef != null)
        {
            if (bossName != null)
                bossName.text = monsterRef.name;

            if (bossPic != null)
            {
                bossPic.spriteName = monsterRef.res;
            }

            // Index 3 with 3 kills shows as dead, and index 4 with 3 kills shows as alive.
            if (_index <= _killNum)
            {
                if (liveObj != null)
                    liveObj.SetActive(false);

                if (deadObj != null)
                    deadObj.SetActive(true);
            }
            else
            {
                if (liveObj != null)
                    liveObj.SetActive(true);

                if (deadObj != null)
                    deadObj.SetActive(false);
            }
        }
    }
}
