/*
 * Holds one custom configuration item for a robot: a trend-direction code, a trend-period type
 * code and a free-form rule text. All three are plain get/set properties, with no checks and no
 * parsing of the rule text.
 */
namespace Entity
{
    /// <summary>
    /// CoinsRobotConfigCustItemInfo 的摘要说明
    /// </summary>
    public class CoinsRobotConfigCustItemInfo
    {
        private int _UpDirectionType;
        /// <summary>
        /// 市场趋势判断：0-不判断 1-上涨趋势 2-下跌趋势
        /// </summary>
        public int UpDirectionType
        {
            get { return _UpDirectionType; }
            set { _UpDirectionType = value; }
        }
        private int _UpTimeType;
        /// <summary>
        /// 趋势周期类型
        /// </summary>
        public int UpTimeType
        {
            // No codes for this value are listed or labelled here, unlike the 0 to 2 documented
            // for UpDirectionType.
            get { return _UpTimeType; }
            set { _UpTimeType = value; }
        }
        private string _ConfigRule;
        /// <summary>
        /// 配置内容(语言格式/Json/XML等)
        /// </summary>
        public string ConfigRule
        {
            get { return _ConfigRule; }
            set { _ConfigRule = value; }
        }
    }
}
