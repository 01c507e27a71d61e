/*
 * Keeps a client-side cache of gem state keyed by gem ID, filled from server gem update messages,
 * and sends gem requests to the server. CreateNew either builds a fresh instance or resets the one
 * passed in. On reset, UnRegist clears the cache and removes the message handler before Init
 * registers it again, so the handler is not registered twice. Each update message adds or
 * overwrites entries by ID and then fires OnUpdateGem. The remaining helpers read the cache to
 * decide whether a gem is unlocked and to list gem levels for an equipment slot.
 */
using System.Collections.Generic;
using st.net.NetBase;

public class GemMng
{
    private Dictionary<int, GemInfo> gemDictionary;
    public Dictionary<int, GemInfo> GemDictionary { get { return gemDictionary; } }

    public GemInfo curSelectGem = null;                 //滑动功能当前选中的宝石			
    public EquipmentInfo curSelectItem = null;			//滑动功能当前选中要装载的道具

    public System.Action OnUpdateGem = null;

    public GemMng()
    {
        gemDictionary = new Dictionary<int, GemInfo>();
    }
        
    /// <summary>
    /// When the argument is null a new instance is built and returned; the returned value is the
    /// one to keep.
    /// </summary>
    public static GemMng CreateNew(ref GemMng _gemMng)
    {
        if (null == _gemMng)
        {
            GemMng ret = new GemMng();
            ret.Init();
            return ret;
        }
        else
        {
            _gemMng.UnRegist();
            _gemMng.Init();
            return _gemMng;
        }
    }

    protected virtual void Init()
    {
        MsgHander.Regist(pt_return_gem_update_d103.OPCODE, S2C_OnGetGemList);
    }

    protected virtual void UnRegist()
    {
        gemDictionary.Clear();

        MsgHander.UnRegist(pt_return_gem_update_d103.OPCODE, S2C_OnGetGemList);
    }

    private void S2C_OnGetGemList(Pt _info)
    {
        pt_return_gem_update_d103 msg = _info as pt_return_gem_update_d103;
        if (null != msg)
        {
            // Gems missing from the message keep their cached entries; only listed IDs are
            // replaced or added.
            for (int i = 0;i< msg.gem_list.Count; i++)
            {
                GemInfo gem = new GemInfo(msg.gem_list[i]);
                this.gemDictionary[gem.ID] = gem;
            }
        }
        // The callback runs even when the message is not the expected type.
        if (null != OnUpdateGem)
        {
            OnUpdateGem();
        }
    }

    public void C2S_GemReq()
    {
        pt_action_d002 msg = new pt_action_d002();
        msg.action = 1022;
        NetMsgMng.SendMsg(msg);
    }

    public void C2S_GemAdd(int ID)
    {
        pt_action_int_d003 msg = new pt_action_int_d003();
        msg.action = 1021;
        msg.data = (ulong)ID;
        NetMsgMng.SendMsg(msg);
    }

    /// <summary>
    /// Gem ID, item ID and state are sent exactly as given, with no local checks.
    /// </summary>
    public void C2S_GemUp(int _gemID, int _itemID, int _state)
    {
        pt_req_gem_update_d102 msg = new pt_req_gem_update_d102();
        msg.gem_id = _gemID;
        msg.item_id = _itemID;
        msg.state = _state;
        NetMsgMng.SendMsg(msg);
    }

    /// <summary>
    /// Order 1 or below is always open. Otherwise the gem with the previous ID must be cached with
    /// a level above zero; for example, gem 5 of order 2 is open only if gem 4 has LV of at least
    /// 1.
    /// </summary>
    public bool JugeAdvanceGemIsOpen(GemInfo _gemInfo)
    {
        bool result = true;
        if(_gemInfo.Order <= 1)
        {
            return result;
        }

        result = gemDictionary.ContainsKey(_gemInfo.ID - 1) && gemDictionary[_gemInfo.ID - 1].LV > 0;
        return result;
    }

    /// <summary>
    /// Walks the configured gem list for the slot in config order, skipping gems not in
    /// GameCenter.gemMng's cache; gives an empty list when the config has none.
    /// </summary>
    public List<DiamondServerData> GetDiamondDataAlongSlot(EquipSlot _slot)
    {
        DiamondServerData data = null;
        List<DiamondServerData> res = new List<DiamondServerData>();
        List<DiamondRef> list = ConfigMng.Instance.GetLevDiamondList((int)_slot);
        if (null != list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (GameCenter.gemMng.GemDictionary.ContainsKey(list[i].id))
                {
                    data = new DiamondServerData(
                        list[i].id,
                        GameCenter.gemMng.GemDictionary[list[i].id].LV);
                    if (null != data)
                    {
                        res.Add(data);
                    }
                }
            }
        }
        return res;
    }
}
