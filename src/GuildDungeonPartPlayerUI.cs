/*
 * Fills one player row used in two guild dungeon lists. SetDataApply serves the call owner's list:
 * rows whose state is true get a kick button, other rows get agree and refuse, and the local
 * player's own row gets none of them. SetDataPlayer serves the member list: it shows a wait or
 * team marker, a quit button on the local player's own row, and the authority position for the
 * post on every other row. Both fill name, level, gs and a head icon looked up by playerProf, and
 * both do nothing when _info is null.
 */
using UnityEngine;

public class GuildDungeonPartPlayerUI : MonoBehaviour
{
    public UILabel playerName;
    public UILabel levLab;
    public UILabel gsLab;
    public UISprite playerIcon;

    //自己队伍列表信息
    public GameObject agreeBtn;
    public GameObject refuseBtn;
    public GameObject kickBtn;

    //玩家队伍列表信息
    public GameObject quitBtn;
    public UILabel guildPlayerLev;
    public GameObject waitObj;
    public GameObject teamObj;

    public void SetDataApply(GuildNewDungeonData _info)
    {
        if (_info != null)
        {
            if (playerName != null)
            {
                playerName.text = _info.name;
            }

            if (levLab != null)
            {
                levLab.text = _info.lev.ToString();
            }

            if (gsLab != null)
            {
                gsLab.text = _info.gs.ToString();
            }

            if (playerIcon != null)
            {
                PlayerConfig playerConfig = ConfigMng.Instance.GetPlayerConfig(_info.playerProf);

                if (playerConfig != null)
                {
                    playerIcon.spriteName = playerConfig.res_head_Icon;
                }
            }

            if (_info.state)
            {
                if (agreeBtn != null)
                    agreeBtn.SetActive(false);

                if (refuseBtn != null)
                    refuseBtn.SetActive(false);

                if (kickBtn != null)
                    kickBtn.SetActive(true);
            }
            else
            {
                if (agreeBtn != null)
                    agreeBtn.SetActive(true);

                if (refuseBtn != null)
                    refuseBtn.SetActive(true);

                if (kickBtn != null)
                    kickBtn.SetActive(false);
            }

            // This runs after the state branch and overrides it, so the local player's own row
            // hides all three buttons whatever its state.
            if (GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID == _info.uid)
            {
                if (agreeBtn != null)
                    agreeBtn.SetActive(false);

                if (refuseBtn != null)
                    refuseBtn.SetActive(false);

                if (kickBtn != null)
                    kickBtn.SetActive(false);
            }

            // Handlers are reassigned on every call and replace the earlier ones, so a reused row
            // always acts on the uid of the last _info passed in.
            if (agreeBtn != null)
                UIEventListener.Get(agreeBtn.gameObject).onClick = (obj) =>
                {
                    // The second argument carries the choice: agree passes 1 and refuse passes 0.
                    GameCenter.guildMng.C2S_RequestAgreeGuildCall(_info.uid, 1);
                };

            if (refuseBtn != null)
                UIEventListener.Get(refuseBtn.gameObject).onClick = (obj) =>
                {
                    GameCenter.guildMng.C2S_RequestAgreeGuildCall(_info.uid, 0);
                };

            if (kickBtn != null)
                UIEventListener.Get(kickBtn.gameObject).onClick = (obj) =>
                {
                    // Ownership is checked when the button is clicked, against the CallPlayerID
                    // current at that moment, not when the row was filled.
                    if (GameCenter.guildMng.CallPlayerID == GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID)
                    {
                        GameCenter.guildMng.C2S_RequestRefuseGuildCall(_info.uid);
                    }
                    else
                    {
                        GameCenter.messageMng.AddClientMsg(435);
                    }
                };
        }
    }

    public void SetDataPlayer(GuildNewDungeonData _info)
    {
        if (_info != null)
        {
            if (playerName != null)
            {
                playerName.text = _info.name;
            }

            if (levLab != null)
            {
                levLab.text = _info.lev.ToString();
            }

            if (gsLab != null)
            {
                gsLab.text = _info.gs.ToString();
            }

            if (playerIcon != null)
            {
                PlayerConfig playerConfig = ConfigMng.Instance.GetPlayerConfig(_info.playerProf);

                if (playerConfig != null)
                {
                    playerIcon.spriteName = playerConfig.res_head_Icon;
                }
            }

            if (_info.state)
            {
                if (waitObj != null)
                    waitObj.SetActive(false);

                if (teamObj != null)
                    teamObj.SetActive(true);
            }
            else
            {
                if (waitObj != null)
                    waitObj.SetActive(true);

                if (teamObj != null)
                    teamObj.SetActive(false);
            }

            // The local player's own row shows quit and hides the position label. Other rows show
            // the position from the authority config for _info.post, and the label text stays
            // unchanged if that lookup returns null.
            if (GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID == _info.uid)
            {
                if (quitBtn != null)
                    quitBtn.SetActive(true);

                if (guildPlayerLev != null)
                    guildPlayerLev.gameObject.SetActive(false);
            }
            else
            {
                if (quitBtn != null)
                    quitBtn.SetActive(false);

                if (guildPlayerLev != null)
                {
                    guildPlayerLev.gameObject.SetActive(true);

                    AuthorityRef authority = ConfigMng.Instance.GetAuthority(_info.post);
                    if (authority != null)
                    {
                        guildPlayerLev.text = authority.position;
                    }
                }
            }

            // The quit request carries no uid, and the button is visible only on the local
            // player's own row.
            if (quitBtn != null)
                UIEventListener.Get(quitBtn.gameObject).onClick = (obj) =>
                {
                    GameCenter.guildMng.C2S_RequestQuitGuildCall();
                };
        }
    }
}
