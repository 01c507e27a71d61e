/*
 * Shows one member row of the camp congress vote list and sends a vote request when its button is
 * clicked. CreateNew clones the row prefab under a parent and returns its CampCongressItem, adding
 * the component if the prefab lacks it. SetData then fills the labels from a camp_vote_list entry.
 * The rank name comes from config, looked up with the local player's camp and the member's
 * military level. Awake only logs missing prefab references and does not stop setup.
 */
using UnityEngine;

public class CampCongressItem : MonoBehaviour
{
    public UISprite rankIcon;
    public UILabel rankLab;
    public UILabel nameLab;
    public UILabel fightLab;
    public UILabel militaryLab;
    public UILabel votesLab;
    public UIButton voteBtn;
    public UILabel btnLab;

    protected void Awake()
    {
        if (rankIcon == null)
            Debug.Log("预制 rankIcon 为空");
        if (rankLab == null)
            Debug.Log("预制 rankLab 为空");
        if (nameLab == null)
            Debug.Log("预制 nameLab 为空");
        if (fightLab == null)
            Debug.Log("预制 fightLab 为空");
        if (militaryLab == null)
            Debug.Log("预制 militaryLab 为空");
        if (votesLab == null)
            Debug.Log("预制 votesLab 为空");
        if (voteBtn == null)
            Debug.Log("预制 voteBtn 为空");
        if (btnLab == null)
            Debug.Log("预制 btnLab 为空");

    }

    public void SetData(st.net.NetBase.camp_vote_list _memberInfo,bool _canVote)
    {
        // The camp comes from the local player, not the member; a failed lookup only logs and
        // leaves militaryLab's earlier text.
        MilitaryLevelRef _data = ConfigMng.Instance.GetMilitary(GameCenter.mainPlayerMng.MainPlayerInfo.Camp, (int)_memberInfo.military);
        if (_data == null)
        {
            Debug.Log("获取不到军衔信息，王小明");
        }
        else if (militaryLab != null)
            militaryLab.text = "[b]" + _data.rankname;

        // When voting is closed, the button is disabled and its label gradient is switched off
        // together.
        if (voteBtn != null)
            voteBtn.isEnabled = _canVote;
        if (btnLab != null)
            btnLab.applyGradient = _canVote;

        if (rankLab != null)
            rankLab.text = "[b]" + _memberInfo.rank;
        if (nameLab != null)
            nameLab.text = "[b]" + _memberInfo.name;
        if (fightLab != null)
            fightLab.text = "[b]" + _memberInfo.fighting;
        if (votesLab != null)
            votesLab.text = "[b]" + _memberInfo.vote_num;


        //前三名有皇冠图标
        if (rankIcon != null)
            rankIcon.gameObject.SetActive(true);
        if (rankLab != null)
            rankLab.gameObject.SetActive(false);
        // Ranks 1 to 3 show a crown sprite instead of the number; any other rank, for example 4,
        // hides the icon and shows the number label.
        switch (_memberInfo.rank)
        {
            case 1:
                rankIcon.spriteName = "Icon_huangguan_1";
                break;
            case 2:
                rankIcon.spriteName = "Icon_huangguan_2";
                break;
            case 3:
                rankIcon.spriteName = "Icon_huangguan_3";
                break;
            default:
                rankIcon.gameObject.SetActive(false);
                rankLab.gameObject.SetActive(true);
                rankLab.text = "[b]" + _memberInfo.rank.ToString();
                break;
        }

        // Replacing onClick means a reused row votes for the member from its latest SetData call.
        UIEventListener.Get(voteBtn.gameObject).onClick = (x) =>
        {
            GameCenter.campMng.C2S_AskVote(CampAction.VOTE, _memberInfo.uid);
        };
    }

    /// <summary>
    /// 加载克隆 行军ba预制
    /// </summary>
    /// <param name="_parent">挂载父节点</param>
    public static CampCongressItem CreateNew(Transform _parent)
    {
        GameObject _bagCloneObj = null;

        // The prefab is loaded by path on each call; after parenting, local position and scale are
        // reset so the clone sits at the parent's origin with unit scale.
        Object _resourceObject = exResources.GetResource(ResourceType.GUI, "Force/Single_forceBar");
        _bagCloneObj = (GameObject)(Object.Instantiate(_resourceObject));
        _bagCloneObj.transform.parent = _parent;
        _bagCloneObj.transform.localPosition = Vector3.zero;
        _bagCloneObj.transform.localScale = Vector3.one;
        _bagCloneObj.SetActive(true);

        _resourceObject = null;

        CampCongressItem _ = _bagCloneObj.GetComponent<CampCongressItem>();
        if (_ == null)
        {
            _ = _bagCloneObj.AddComponent<CampCongressItem>();
        }
        return _;
    }
}
