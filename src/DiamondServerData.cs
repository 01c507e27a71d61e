/// <summary>
/// 宝石服务端数据类
/// </summary>
public class DiamondServerData  
    {
        /// <summary>id </summary>
        protected int id;
        protected int lv;
        /// <summary>
        /// Filled by LocalData on its first read, not by the constructor.
        /// </summary>
        protected DiamondRef logcalData;

        /// <summary>
        /// Only stores the values; no config is loaded here.
        /// </summary>
        public DiamondServerData(int _id, int _lv)
        {
            this.id = _id;
            this.lv = _lv;
        }

        public DiamondRef LocalData
        {
            get
            {

                if (logcalData == null)
                {
                    // Looks up the config by id; if that yields null the field stays null and the
                    // next read looks it up again.
                    logcalData = ConfigMng.Instance.GetDiamondRef(id);
                }
                return logcalData;
            }
        }

        public int ID 
        { 
            get
            {
                return id;
            }
        }

        public int Lv
        {
            get
            {
                 return lv;
            }
        }
    }
