/*
 * Draws one chapter card from a DungeonChapter and the dungeon manager's CurPassId: name, icon, a
 * locked or unlocked look, the difficulty background, a progress bar and two effect objects. A
 * chapter is unlocked when CurPassId is at least its light value. Progress compares CurPassId with
 * each group's normalLev from the config. Clicking stores the chapter on the dungeon manager and
 * switches to the dungeon window.
 */
using UnityEngine;

public class ChapterItemUI : MonoBehaviour
{
    public UISpriteEx bgSp;
    public UISpriteEx iconSp;
    public GameObject lockGo;
    public UILabel nameLabel;
    public GameObject pointGo;
    public GameObject normalBgGo;
    public GameObject hardBgGo;
    public GameObject progressGo;
    public UISlider slider;
    public UILabel progressLabel;

    public GameObject effect;
    public GameObject spDown;


    public void RefreshChapterItem(DungeonChapter _data)
    {
        if (_data != null)
        {
            // Assigned with =, so each refresh replaces the previous handler and a click always
            // uses the latest chapter data.
            UIEventListener.Get(this.gameObject).onClick = delegate(GameObject a)
            {
                GameCenter.dungeonMng.curChooseChapter = _data;
                GameCenter.dungeonMng.isGoDungenFormTask = false;
                GameCenter.uIMng.SwitchToUI(GUIType.DUNGEON);
            };


            if (iconSp != null)
            {
                iconSp.spriteName = _data.icon;
            }

            if (nameLabel != null)
            {
                nameLabel.text = _data.name;
            }



            // On a locked chapter this collider is disabled, which stops clicks from reaching the
            // handler above.
            BoxCollider boxCollider = this.gameObject.GetComponent<BoxCollider>();

            //判断玩家最大通关副本满足该章节点亮条件
            UISpriteEx chapterBG = normalBgGo.GetComponent<UISpriteEx>();

            // Example: with light 30, a CurPassId of 30 or more unlocks the card, while 29 leaves
            // it locked.
            if (GameCenter.dungeonMng.CurPassId >= _data.light)
            {
                if (pointGo != null)
                {
                    pointGo.SetActive(true);
                }

                if (lockGo != null)
                {
                    lockGo.SetActive(false);
                }

                if (progressGo != null)
                {
                    progressGo.SetActive(true);
                }

                if (bgSp != null)
                {
                    bgSp.IsGray = UISpriteEx.ColorGray.normal;
                }

                if (iconSp != null)
                {
                    iconSp.IsGray = UISpriteEx.ColorGray.normal;
                }

                if (boxCollider != null)
                {
                    boxCollider.enabled = true;
                }

                if (null != chapterBG)
                {
                    chapterBG.IsGray = UISpriteEx.ColorGray.normal;
                }
            }
            else
            {
                //不满足则为暗状态
                if (pointGo != null)
                {
                    pointGo.SetActive(false);
                }

                if (lockGo != null)
                {
                    lockGo.SetActive(true);
                }

                if (progressGo != null)
                {
                    progressGo.SetActive(false);
                }

                if (bgSp != null)
                {
                    bgSp.IsGray = UISpriteEx.ColorGray.Gray;
                    // In the locked state, gray sprites also get their tint reset to white.
                    bgSp.color = Color.white;
                }

                if (iconSp != null)
                {
                    iconSp.IsGray = UISpriteEx.ColorGray.Gray;
                    iconSp.color = Color.white;
                }

                if (boxCollider != null)
                {
                    boxCollider.enabled = false;
                }

                if (null != chapterBG)
                {
                    chapterBG.IsGray = UISpriteEx.ColorGray.Gray;
                    chapterBG.color = Color.white;
                }
            }

            //判断显示的是普通章节还是噩梦章节
            if (normalBgGo != null)
            {
                normalBgGo.SetActive((Diff)_data.diff == Diff.NORMAL);
            }

            if (hardBgGo != null)
            {
                hardBgGo.SetActive((Diff)_data.diff == Diff.HARD);
            }


            //刷新进度条
            float value = 0;
            // value ends as one plus the index of the last group whose normalLev is reached; it is
            // not a count of reached groups. Example: four groups with normalLev 10, 20, 30 and 40
            // and a CurPassId of 25 give value 2, a slider at 0.5 and the label "50%".
            for (int i = 0; i < _data.idList.Count; i++)
            {
                int groupId = _data.idList[i];
                DungeonGroupRef groupref = ConfigMng.Instance.GetDungeonGroupRef(groupId);

                if (groupref != null)
                {
                    if (GameCenter.dungeonMng.CurPassId >= groupref.normalLev)
                    {
                        value = i + 1;
                    }
                }
            }

            //控制特效
            if (null != spDown)
            {
                // spDown is shown only when the last group is reached, which makes value equal the
                // group count.
                spDown.SetActive(value == _data.idList.Count);
            }

            if (slider != null)
            {
                slider.value = value / _data.idList.Count;
            }

            if (progressLabel != null)
            {
                progressLabel.text = (value / _data.idList.Count) * 100 + "%";
            }

            if (effect != null)
            {
                int lastGroupId = _data.idList[_data.idList.Count - 1];
                DungeonGroupRef lastGroupRef = ConfigMng.Instance.GetDungeonGroupRef(lastGroupId);
                if (lastGroupRef != null)
                {
                    // The effect is lit for an unlocked chapter whose last group is not yet
                    // passed. If the last group's config is missing, the effect keeps its previous
                    // state.
                    if (GameCenter.dungeonMng.CurPassId >= _data.light && GameCenter.dungeonMng.CurPassId < lastGroupRef.normalLev)
                    {
                        effect.SetActive(true);
                    }
                    else
                    {
                        effect.SetActive(false);
                    }
                }
            }
        }
    }
}
