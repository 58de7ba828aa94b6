/*
 * Describes one trading platform configuration: an identifier, a display name, a platform code, a
 * bill history start setting, a trade fee and a module configuration, all as plain fields.
 */
namespace Entity
{
    /// <summary>
    /// Api平台配置信息
    /// </summary>
    public class CoinsApiInfo
    {
        private long _ID;
        /// <summary>
        /// ID
        /// </summary>
        public long ID
        {
            set { _ID = value; }
            get { return this._ID; }
        }
        private string _ApiName;
        /// <summary>
        /// 平台名称
        /// </summary>
        public string ApiName
        {
            set { _ApiName = value; }
            get { return this._ApiName; }
        }
        private string _ApiCode;
        /// <summary>
        /// 平台编码 OKEX
        /// </summary>
        public string ApiCode
        {
            set { _ApiCode = value; }
            get { return this._ApiCode; }
        }
        /// <summary>
        /// An int code for how far back bill history starts; no range is enforced.
        /// </summary>
        private int _BillType;
        /// <summary>
        /// 账单历史开始时间 1月 
        /// </summary>
        public int BillType
        {
            set { _BillType = value; }
            get { return this._BillType; }
        }

        /// <summary>
        /// The fee is kept as a string, so callers must parse it before using it in arithmetic.
        /// </summary>
        private string _TradeFee;
        /// <summary>
        /// 交易费
        /// </summary>
        public string TradeFee
        {
            set { _TradeFee = value; }
            get { return this._TradeFee; }
        }

        /// <summary>
        /// Kept as an opaque string; this class does not interpret its format.
        /// </summary>
        private string _ModuleConfig;
        /// <summary>
        /// 模块配置
        /// </summary>
        public string ModuleConfig
        {
            set { _ModuleConfig = value; }
            get { return this._ModuleConfig; }
        }
    }

}
