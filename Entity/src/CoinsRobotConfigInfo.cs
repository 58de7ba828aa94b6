/*
 * Holds a robot's settings as plain get/set properties over private fields. Two read-only views
 * re-split the stored comma lists on every read: AccountEqualPair turns AccountIDS into key/value
 * objects, and BanCoinsArr turns BanCoins into a string array. Neither view caches, so each read
 * reflects the string as last set.
 */
namespace Entity
{
    public class CoinsRobotConfigInfo
    {

        /// <summary>
        /// 账户ID，多个以,分割
        /// </summary>
        private string _AccountIDS;
        public string AccountIDS
        {
            get { return _AccountIDS; }
            set { _AccountIDS = value; }
        }

        /// <summary>
        /// 账户ID列表
        /// </summary>
        public LongKeyValueInfo[] AccountEqualPair
        {

            // Parses comma-separated entries of the form id:name. Each valid entry becomes one
            // object, with the id as TypeValue and the name as TypeName.
            get 
            {
                // A null or empty string gives null, while a string with no valid entry gives an
                // empty array, so callers have to handle both results.
                if (_AccountIDS == null || _AccountIDS == "")
                {
                    return null;
                }
                string[] accountStrArr = _AccountIDS.Split(',');

                System.Collections.ArrayList list = new System.Collections.ArrayList();
                for (int i = 0; i < accountStrArr.Length; i++)
                {
                    if (accountStrArr[i] != "")
                    {
                        string[] accountInfoStr = accountStrArr[i].Split(':');
                        // Entries that do not split into exactly two parts on ':' are skipped
                        // without error: "12:main,,7:b:c,3:x" yields two items, 12/main and 3/x. A
                        // non-numeric id makes Convert.ToInt64 throw, which fails the whole read.
                        if (accountInfoStr.Length == 2)
                        {
                            LongKeyValueInfo info = new LongKeyValueInfo();
                            info.TypeValue = System.Convert.ToInt64(accountInfoStr[0]);
                            info.TypeName = accountInfoStr[1];

                            list.Add(info);
                        }
                    }
                }
                return (LongKeyValueInfo[])list.ToArray(typeof(LongKeyValueInfo));
            }
        }

        /// <summary>
        /// 上涨方向（1幅度2百分比)
        /// </summary>
        private int _UpDirectionType;
        public int UpDirectionType
        {
            get { return _UpDirectionType; }
            set { _UpDirectionType = value; }
        }

        /// <summary>
        /// 币种选择类型(1取交易量，2涨幅榜)
        /// </summary>
        private int _CoinSelectType;
        public int CoinSelectType
        {
            get { return _CoinSelectType; }
            set { _CoinSelectType = value; }
        }

        /// <summary>
        /// 币占比
        /// </summary>
        private decimal _CoinPercent;
        public decimal CoinPercent
        {
            get { return _CoinPercent; }
            set { _CoinPercent = value; }
        }

        /// <summary>
        /// 是否启用(1启用0暂停)
        /// </summary>
        private int _IsWorking;
        public int IsWorking
        {
            get { return _IsWorking; }
            set { _IsWorking = value; }
        }

        /// <summary>
        /// 禁用的币种，多个已逗号分割
        /// </summary>
        private string _BanCoins;
        public string BanCoins
        {
            get { return _BanCoins; }
            set { _BanCoins = value; }
        }

        /// <summary>
        /// 禁用的币种，多个已逗号分割
        /// </summary>
        public string[] BanCoinsArr
        {
            // Splits on every comma and keeps empty pieces, so "a,,b" gives three elements, one of
            // them empty. Split is called on BanCoins directly, so reading this requires BanCoins
            // to be set first.
            get { return BanCoins.Split(','); }
        }

        /// <summary>
        /// 规则生成方式(1快捷方式2完整规则)
        /// </summary>
        private int _RuleType;
        public int RuleType
        {
            get { return _RuleType; }
            set { _RuleType = value; }
        }

        /// <summary>
        /// 规则配置JSON
        /// </summary>
        private string _RuleConfig;
        public string RuleConfig
        {
            get { return _RuleConfig; }
            set { _RuleConfig = value; }
        }
    }
}
