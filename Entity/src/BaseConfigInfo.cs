/*
 * Holds basic settings: a network type code, a public and a private key as strings, and a
 * pause-trading window given by two ints.
 */
namespace Entity
{
    public class BaseConfigInfo
    {
        /// <summary>
        /// Any int is accepted; only 0, 1 and 2 are described.
        /// </summary>
        private int _NetworkType;
        /// <summary>
        /// 网络类型 0：外网，1：internet，2：专线
        /// </summary>
        public int NetworkType
        {
            set { _NetworkType = value; }
            get { return this._NetworkType; }
        }

        private string _PubliceKey;
        /// <summary>
        /// 公钥
        /// </summary>
        public string PubliceKey
        {
            set { _PubliceKey = value; }
            get { return this._PubliceKey; }
        }

        /// <summary>
        /// Stored and returned as given, and null until assigned.
        /// </summary>
        private string _PrivateKey;
        /// <summary>
        /// 私钥
        /// </summary>
        public string PrivateKey
        {
            set { _PrivateKey = value; }
            get { return this._PrivateKey; }
        }

        /// <summary>
        /// Start and end are plain ints with no unit or ordering check here, so an end earlier than
        /// the start is kept as it is.
        /// </summary>
        private int _StopTradeStartTime;
        /// <summary>
        /// 暂停交易开始时间
        /// </summary>
        public int StopTradeStartTime
        {
            set { _StopTradeStartTime = value; }
            get { return this._StopTradeStartTime; }
        }

        private int _StopTradeEndTime;
        /// <summary>
        /// 暂停交易结束时间
        /// </summary>
        public int StopTradeEndTime
        {
            set { _StopTradeEndTime = value; }
            get { return this._StopTradeEndTime; }
        }
    }

}
