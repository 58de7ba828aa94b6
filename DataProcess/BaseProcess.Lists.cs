/*
 * Builds the option lists for the program's drop-down boxes. Each list pairs fixed numeric codes
 * with Chinese captions that pass through LocalizeString. TypeList does the common work by
 * reflection, so any option type used with it needs writable TypeValue and TypeName properties.
 * The indicator and coin-share lists build their items by hand, and GetRobotConfigCust instead
 * unpacks a saved JSON configuration into one item.
 */
using System.Collections.Generic;
using Entity;
using FuncUtility;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// 下拉框的选项列表(取值与名称见各实体与窗体的说明), 名称已本地化
    /// </summary>
    public partial class BaseProcess
    {
        /// <summary>
        /// 由"值, 名称, 值, 名称..."建立TypeValue/TypeName选项
        /// </summary>
        private static T[] TypeList<T>(params object[] valueNames) where T : new()
        {
            // Arguments come in value/caption pairs; ten arguments make five items, and an odd
            // trailing argument is ignored.
            T[] list = new T[valueNames.Length / 2];
            for (int i = 0; i < list.Length; i++)
            {
                T item = new T();
                // The value is set as the boxed object passed in, so its type must suit the
                // TypeValue property.
                typeof(T).GetProperty("TypeValue").SetValue(item, valueNames[i * 2], null);
                // Every caption argument must be a string, because it is cast before localizing.
                typeof(T).GetProperty("TypeName").SetValue(item, LocalizeString((string)valueNames[i * 2 + 1]), null);
                list[i] = item;
            }
            return list;
        }

        /// <summary>
        /// 行情价格采用: 买卖盘第N档价格(0为第一档)
        /// </summary>
        public static DepthTypeInfo[] GetDepthTypeList()
        {
            // The code is the zero-based book level whose price is used.
            return TypeList<DepthTypeInfo>(0, "买(卖)一价", 1, "买(卖)二价", 2, "买(卖)三价", 3, "买(卖)四价", 4, "买(卖)五价");
        }

        /// <summary>
        /// 补仓参考价(0最后买入价格1计划补仓2回补仓3首次买入价; 添加规则时默认0)
        /// </summary>
        public static ReinforceTypeInfo[] GetReinforceTypeList()
        {
            return TypeList<ReinforceTypeInfo>(0, "最后买入价格", 1, "计划补仓", 2, "回补仓", 3, "首次买入价");
        }

        /// <summary>
        /// 补仓收益方式(1实时收益,2点对点收益)
        /// </summary>
        public static ReinforceSaleInfo[] GetReinforceSaleList()
        {
            return TypeList<ReinforceSaleInfo>(1, "实时收益", 2, "点对点收益");
        }

        /// <summary>
        /// 补仓资金类型(0按买入金额1按已购入资产)
        /// </summary>
        public static ReinforceFeeTypeInfo[] GetReinforceFeeTypeList()
        {
            return TypeList<ReinforceFeeTypeInfo>(0, "按买入金额", 1, "按已购入资产");
        }

        /// <summary>
        /// 部分持仓处理(0取消1市价买入卖出)
        /// </summary>
        public static CancelPartialTypeInfo[] GetCancelPartialTypeList()
        {
            return TypeList<CancelPartialTypeInfo>(0, "取消", 1, "市价买入卖出");
        }

        /// <summary>
        /// 拉升暂停方式(0买入价1买入平衡价)
        /// </summary>
        public static KeyvalueInfo[] GetPullTypeList()
        {
            return TypeList<KeyvalueInfo>(0, "买入价", 1, "买入平衡价");
        }

        /// <summary>
        /// 交易超时改价时限单位(0秒1分钟)
        /// </summary>
        public static KeyvalueInfo[] GetCancelExpireLenUnitList()
        {
            return TypeList<KeyvalueInfo>(0, "秒", 1, "分钟");
        }

        /// <summary>
        /// 常规规则的交易类型(1常规买入2常规卖出)
        /// </summary>
        public static KeyvalueInfo[] GetTradeTypeList()
        {
            return TypeList<KeyvalueInfo>(1, "常规买入", 2, "常规卖出");
        }

        /// <summary>
        /// 交易记录的显示范围(0不显示撤销订单1显示撤销订单)
        /// </summary>
        public static KeyvalueInfo[] GetOrderTypeList()
        {
            return TypeList<KeyvalueInfo>(0, "不显示撤销订单", 1, "显示撤销订单");
        }

        /// <summary>
        /// 高频规则的批量操作(0为提示项)
        /// </summary>
        public static KeyvalueInfo[] GetBatchOPTypeList()
        {
            // Code 0 is the prompt caption, not an action.
            return TypeList<KeyvalueInfo>(0, "批量操作", 1, "批量暂停", 2, "批量修改", 3, "全部执行", 4, "全部初始化", 5, "全部停止并删除", 6, "批量修改买入金额", 7, "批量一键清仓");
        }

        /// <summary>
        /// 趋势规则的批量操作(0为提示项)
        /// </summary>
        public static KeyvalueInfo[] GetTrendBatchOPTypeList()
        {
            return TypeList<KeyvalueInfo>(0, "批量操作", 1, "批量暂停", 2, "批量修改", 3, "全部执行", 4, "全部初始化", 5, "全部删除");
        }

        /// <summary>
        /// K线周期(分钟): 1, 5, 30, 60, 240(4小时), 1440(1天), 10080(1周), 43200(1月)
        /// </summary>
        public static KLineTypeInfo[] GetKLineTypeList()
        {
            // Codes are minutes: 240 = 4×60, 1440 = 24×60, 10080 = 7×1440 and 43200 = 30×1440.
            return TypeList<KLineTypeInfo>(1, "1分钟", 5, "5分钟", 30, "30分钟", 60, "60分钟", 240, "4小时", 1440, "1天", 10080, "1周", 43200, "1月");
        }

        /// <summary>
        /// 合约的趋势约束: -1不约束, 其余为K线周期
        /// </summary>
        public static KLineTypeInfo[] GetContractKLineTypeList()
        {
            // -1 ("no constraint") is put first, followed by the eight periods, for nine items.
            List<KLineTypeInfo> list = new List<KLineTypeInfo>(TypeList<KLineTypeInfo>(-1, "不约束"));
            list.AddRange(GetKLineTypeList());
            return list.ToArray();
        }

        /// <summary>
        /// 合约下单类型(市价开仓: 0限价单1市价单)
        /// </summary>
        public static KLineTypeInfo[] GetContractOrderTypeList()
        {
            // The K-line option type is reused here only for its value and caption.
            return TypeList<KLineTypeInfo>(0, "限价单", 1, "市价单");
        }

        /// <summary>
        /// 合约开仓类型(0开多1开空)
        /// </summary>
        public static KeyvalueInfo[] GetContractOpenTypeList()
        {
            return TypeList<KeyvalueInfo>(0, "开多", 1, "开空");
        }

        /// <summary>
        /// 合约开仓方向(0抢反弹1顺势单2趋势单)
        /// </summary>
        public static KeyvalueInfo[] GetContractOpenDirectList()
        {
            return TypeList<KeyvalueInfo>(0, "抢反弹", 1, "顺势单", 2, "趋势单");
        }

        /// <summary>
        /// 合约补仓参考价(0按最后补仓价1按开仓均价)
        /// </summary>
        public static KeyvalueInfo[] GetContractReinforceTypeList()
        {
            return TypeList<KeyvalueInfo>(0, "按最后补仓价", 1, "按开仓均价");
        }

        /// <summary>
        /// 合约补仓变动类型(0按首次开仓数量1按合计持仓数量)
        /// </summary>
        public static KeyvalueInfo[] GetContractReinforceFeeTypeList()
        {
            return TypeList<KeyvalueInfo>(0, "按首次开仓数量", 1, "按合计持仓数量");
        }

        /// <summary>
        /// 技术指标(Value为指标代码)
        /// </summary>
        public static StrKeyValueInfo[] GetIndicatorTypeList()
        {
            // Pairs of indicator code and caption.
            string[] items = new string[] { "BOLL", "布林线", "MACD", "MACD", "RSI", "相对强弱", "KDJ", "KDJ", "CCI", "顺势" };
            StrKeyValueInfo[] list = new StrKeyValueInfo[items.Length / 2];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new StrKeyValueInfo();
                list[i].Value = items[i * 2];
                // When code and caption are equal the code alone is shown ("MACD"). Otherwise the
                // localized caption is appended with no separator, as in "RSI" followed by its
                // caption.
                list[i].Name = items[i * 2] == items[i * 2 + 1] ? items[i * 2] : items[i * 2] + LocalizeString(items[i * 2 + 1]);
            }
            return list;
        }

        /// <summary>
        /// 托管的涨跌指标(0按涨跌幅度1按涨跌百分比)
        /// </summary>
        public static KeyvalueInfo[] GetRobotIndicantList()
        {
            return TypeList<KeyvalueInfo>(0, "按涨跌幅度", 1, "按涨跌百分比");
        }

        /// <summary>
        /// 托管的选币标准: 取交易量前N%的交易对(10~100)
        /// </summary>
        public static KeyvalueInfo[] GetCoinIndicantList()
        {
            KeyvalueInfo[] list = new KeyvalueInfo[10];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new KeyvalueInfo();
                // Ten items with the values 10, 20, … 100.
                list[i].TypeValue = (i + 1) * 10;
                // The value fills the {0} slot, so the third item reads as the top 30%.
                list[i].TypeName = LocalizeString("交易量前{0}%", list[i].TypeValue);
            }
            return list;
        }

        /// <summary>
        /// 托管的高级配置: RuleConfig为JSON {"UpDirectionType":..,"UpTimeType":..,"ConfigRule":[...]},
        /// ConfigRule为规则数组(可为JSON文本); 空配置时规则为空数组
        /// </summary>
        public static CoinsRobotConfigCustItemInfo GetRobotConfigCust(string ruleConfig)
        {
            CoinsRobotConfigCustItemInfo item = new CoinsRobotConfigCustItemInfo();
            // "[]" is kept whenever the configuration has no usable rule list.
            item.ConfigRule = "[]";
            // Blank or whitespace-only text returns the defaults without parsing.
            if (ruleConfig == null || ruleConfig.Trim() == "")
            {
                return item;
            }
            // Text that is not a JSON object makes JObject.Parse throw, and nothing here catches
            // it.
            JObject json = JObject.Parse(ruleConfig);
            // Reading the field as a string first lets both 3 and "3" in the JSON work.
            item.UpDirectionType = Utils.GetInt((string)json["UpDirectionType"]);
            item.UpTimeType = Utils.GetInt((string)json["UpTimeType"]);
            JToken rule = json["ConfigRule"];
            if (rule != null && rule.Type == JTokenType.String)
            {
                // A string already holds JSON text and is kept verbatim.
                item.ConfigRule = (string)rule;
            }
            else if (rule != null && rule.Type == JTokenType.Array)
            {
                // An array is stored as compact JSON text; any other type leaves "[]".
                item.ConfigRule = rule.ToString(Newtonsoft.Json.Formatting.None);
            }
            return item;
        }
    }
}
