/*
 * Shows one guild row of a camp ranking. Awake logs missing labels, SetData writes rank, guild
 * name, chairman name and RankLev with a bold prefix, and CreateNew clones a given template under
 * a parent.
 */
using UnityEngine;

public class CampGuildItem : MonoBehaviour
{
    public UILabel rankLab;
    public UILabel guildNameLab;
    public UILabel ChairmanNameLab;
    public UILabel hornorLab;

    /// <summary>
    /// 初始化时检查组件
    /// </summary>
    protected void Awake()
    {
        if (rankLab == null)
            Debug.Log("预制 ranklab 为空");
        if (guildNameLab == null)
            Debug.Log("预制 guildNameLab 为空");
        if (ChairmanNameLab == null)
            Debug.Log("预制 ChairmanNameLab 为空");
        if (hornorLab == null)
            Debug.Log("预制 hornorLab 为空");
    }

    public void SetData(RankingInfo _data)
    {
        if (rankLab != null)
            rankLab.text = "[b]" + _data.Rank;
        if (guildNameLab != null)
            guildNameLab.text = "[b]" + _data.RankGuild;
        if (ChairmanNameLab != null)
            ChairmanNameLab.text = "[b]" + _data.RankName;
        // The honor label shows the entry's RankLev value.
        if (hornorLab != null)
            hornorLab.text = "[b]" + _data.RankLev;
    }

    public static CampGuildItem CreateNew(CampGuildItem _cloneUI, Transform _parent)
    {
        // Cloning an existing item keeps its serialized label references; the clone is reset to
        // the parent's origin at unit scale and then activated.
        CampGuildItem _item = Instantiate(_cloneUI);
        _item.transform.parent = _parent;
        _item.transform.localPosition = Vector3.zero;
        _item.transform.localScale = Vector3.one;
        _item.gameObject.SetActive(true);

        return _item;
    }
}
