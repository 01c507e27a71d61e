/*
 * Wraps one dungeon record from the server for display code, built from one of three server
 * messages: use-count data, a matched player, or a settlement drop. The use-count data carries the
 * group id, which keys two config lookups through ConfigMng. The group and daily-content
 * properties read those tables and fall back to 0, -1, an empty string or null when no entry is
 * found. The server properties read their message fields directly, so callers should read only the
 * properties that belong to the message the instance was built from.
 */
using System.Collections.Generic;
using st.net;
using UnityEngine;

    


    //实体类
    public class DungeonInfo
    {

        /// <summary>
        /// 副本组配表数据
        /// </summary>
        protected DungeonGroupRef refData;
        /// <summary>
        /// 本地每日副本數據配表
        /// </summary>
        protected DungeonRef refNumDate;

        /// <summary>
        /// 服务端副本数据
        /// </summary>
        protected NetBase.copy_times serverData;

        /// <summary>
        /// 服务端副本匹配成功玩家数据
        /// </summary>
        protected NetBase.match_succ_list serverMatchPlayerData;

        /// <summary>
        /// 服务端副本结算掉落数据
        /// </summary>
        protected NetBase.item_list serverDrop;

        /// <summary>
        /// A null message is logged and leaves serverData null, so every property that reads it,
        /// including both config lookups, will throw on this instance.
        /// </summary>
        public DungeonInfo(NetBase.copy_times _serverData)
        {
            if (_serverData == null)
            {
                Debug.LogError("服务端副本使用次数数据为空");
                return;
            }
            this.serverData = _serverData;
        }

        /// <summary>
        /// Only the matched-player fields are set here; group, config and drop properties must not
        /// be read on such an instance.
        /// </summary>
        public DungeonInfo(NetBase.match_succ_list _serverData)
        {
            this.serverMatchPlayerData = _serverData;
        }

        public DungeonInfo(NetBase.item_list _serverData)
        {
            this.serverDrop = _serverData;
        }

        /// <summary>
        /// 对应副本组配表
        /// </summary>
        protected DungeonGroupRef RefDate
        {
            get
            {
                // refData is not assigned here, so while it stays null each read does a fresh
                // ConfigMng lookup keyed by group_id, and a lookup that yields null makes the
                // dependent properties return their defaults.
                if (refData == null)
                {
                    return ConfigMng.Instance.GetDungeonGroupRef((int)this.serverData.group_id);
                }
                return refData;
            }
        }

        /// <summary>
        /// 对应副本 每日容器的配表
        /// </summary>
        public DungeonRef RefNumDate {
            get
            {
                if (refNumDate == null)
                {
                    // Both lookups use the same group_id, here as a DungeonRef key rather than a
                    // group key.
                    return ConfigMng.Instance.GetDungeonRef((int)this.serverData.group_id);
                }
                return refNumDate;
            }
        }

        /// <summary>
        /// Adds the fast-copy reply's times to the stored count rather than replacing it; for
        /// example a stored 2 and a reply of 1 give 3. Needs an instance built with the copy_times
        /// constructor.
        /// </summary>
        public void Update(pt_ret_fast_copy_e127 _data)
        {
            serverData.times = serverData.times + _data.times;
            
        }


        #region 逻辑数据
        /// <summary>
        /// 副本组ID
        /// </summary>
        public int DGGroupID {
            get
            {
                return (int)serverData.group_id;
            }
        }

        /// <summary>
        /// 副本的免费次数
        /// </summary>
        public int DGFreeNum
        {
            // Comes from the server count, which Update changes, while FreeTimes below comes from
            // the group config.
            get
            {
                return (int)serverData.times;
            }
        }


        /// <summary>
        /// 副本ID
        /// </summary>
        public int DungenID {
            get
            {
                return RefDate == null ? 0 : RefDate.id;
            }
        }

        /// <summary>
        ///  副本名字
        /// </summary>
        public string DungeonName {
            get
            {
                return RefDate == null ? string.Empty : RefDate.name;
            }
        }

        /// <summary>
        /// 副本图标名字
        /// </summary>
        public string DungeonIcon
        {
            get
            {
                return RefDate == null ? string.Empty : RefDate.icon;
            }
        }

        /// <summary>
        /// 副本Normal难度等级
        /// </summary>
        public int Normal {
            get
            {
                // -1 marks a missing config entry for the three difficulty levels, while 0 is used
                // for ids and counts.
                return RefDate == null ? -1 : RefDate.normalLev;
            }
        }

        /// <summary>
        /// 副本困难难度等级
        /// </summary>
        public int Hard {
            get
            {
                return RefDate == null ? -1 : RefDate.hardLev;
            }
        }

        /// <summary>
        /// 副本英雄难度等级
        /// </summary>
        public int Hero {
            get
            {
                return RefDate == null ? -1 : RefDate.heroLev;
            }
        }

        /// <summary>
        /// 副本的免费次数
        /// </summary>
        public int FreeTimes
        {
            get
            {
                return RefDate == null ? 0 : RefDate.freeTimes;
            }
        }
        #endregion



        #region 逻辑数据
        /// <summary>
        /// 副本内容id
        /// </summary>
        public int DGContentID
        {
            get
            {
                return RefNumDate == null ? 0 : RefNumDate.id;
            }
        }

        /// <summary>
        /// 副本难度等级
        /// </summary>
        public int DGDifficultLv {
            get
            {
                return RefNumDate == null ? 0 : RefNumDate.dungeonLvl;
            }
        }

        /// <summary>
        /// 人数限制
        /// </summary>
        public int DGPersonInto {
            get
            {
                return RefNumDate == null ? 0 : RefNumDate.dungeonScene;
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string DGContentIntro {
            get
            {
                return RefNumDate == null ? string.Empty : RefNumDate.dungeonDes;
            }
        }
        
        /// <summary>
        /// 掉落列表展示
        /// </summary>
        public List<int> DropListShow
        {
            get
            {
                // A null return means no config entry; callers must check before iterating.
                return RefNumDate == null ? null : RefNumDate.dropListShow;
            }
        }

        /// <summary>
        /// 怪物模型ID
        /// </summary>
        public int MosterModelID
        {
            get
            {
                return RefNumDate == null ? -1 : RefNumDate.mosterModelID;
            }
        }
        #endregion

        #region 服务端数据
        /// <summary>
        /// 匹配成功的玩家名
        /// </summary>
        public string MatchSuccPlayerName
        {
            get
            {
                // Reads the matched-player message directly with no null check, so this region
                // only works on instances built from the matching constructor.
                return serverMatchPlayerData.name;
            }
        }

        /// <summary>
        /// 匹配成功的玩家等级
        /// </summary>
        public int MatchSuccPlayerLev
        {
            get
            {
                return (int)serverMatchPlayerData.lev;
            }
        }

        /// <summary>
        /// 匹配成功的玩家职业
        /// </summary>
        public int MatchSuccPlayerProf
        {
            get
            {
                return (int)serverMatchPlayerData.prof;
            }
        }

        /// <summary>
        /// 结算掉落数据
        /// </summary>
        public int DGSettlementItemID
        {
            get
            {
                // Item id and count come from the same drop message, one item per instance.
                return (int)serverDrop.item_id;
            }
        } 
        public int DGSettlementItemNum
        {
            get
            {
                return (int)serverDrop.item_num;
            }
        }
        #endregion
    }
