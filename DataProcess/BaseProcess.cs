/*
 * Process-wide static state for the program: App.config settings, license and server status flags,
 * market-data dictionaries, the robot message list, the saved access token, small text files in
 * the program directory, a locked log and clock-corrected time. Most members are public static
 * fields that other code writes and reads directly. A few values are derived here: IsRegisted
 * compares the saved token's machine code with the one computed now, and IsCanUseSoft combines
 * that result with the demo and expiry flags. Trade-fee rates are loaded lazily from the CoinsApi
 * table and can be reloaded with InitTradeFeeConfig.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using Entity;
using FuncUtility;
using Newtonsoft.Json;

namespace DataProcess
{
    /// <summary>
    /// 全局设置与运行状态: App.config的设置, 授权状态, 行情字典, 访问令牌, 程序目录下的文件, 日志与校时
    /// </summary>
    public partial class BaseProcess
    {
        #region 设置

        /// <summary>
        /// 数据库类型(App.config的DbType, 免费版为"sqlite")
        /// </summary>
        public static string GetDbType
        {
            // This is read from App.config on every access; a missing key gives "", never null.
            get { return ConfigurationManager.AppSettings["DbType"] ?? ""; }
        }

        /// <summary>
        /// 服务器地址(App.config的BaseDomain); 代理的ODM配置可替换它
        /// </summary>
        public static string BaseDomain = ConfigurationManager.AppSettings["BaseDomain"] ?? "";

        /// <summary>
        /// 服务器的RSA公钥(App.config的TALLETORPublicKey)
        /// </summary>
        public static string TALLETORPublicKey = ConfigurationManager.AppSettings["TALLETORPublicKey"] ?? "";

        /// <summary>
        /// 网络类型 0：外网，1：internet，2：专线 (BaseConfig)
        /// </summary>
        public static int NetworkType = 0;

        /// <summary>
        /// 暂停交易开始时间 (BaseConfig)
        /// </summary>
        public static int StopTradeStartTime = 0;

        /// <summary>
        /// 暂停交易结束时间 (BaseConfig)
        /// </summary>
        public static int StopTradeEndTime = 0;

        /// <summary>
        /// 本地HTTP服务端口; 程序目录的httpconfig.dat可改写它
        /// </summary>
        public static int HttpServicePort = 8088;

        /// <summary>
        /// 合约网格利润计算方式 0：按最后补仓价，1：按开仓均价(程序目录有gridsettlemodel.dat时)
        /// </summary>
        public static int FutureGridProfitSettelModel = 0;

        /// <summary>
        /// This stays null until TradeFeeConfig is first read or InitTradeFeeConfig is called.
        /// </summary>
        private static Dictionary<string, Dictionary<string, decimal>> _TradeFeeConfig;

        /// <summary>
        /// 各交易所按计价币配置的手续费率: ApiCode -> 计价币 -> 费率(CoinsApi.TradeFee, FrmConfigTradeFee编辑);
        /// 首次读取时载入
        /// </summary>
        public static Dictionary<string, Dictionary<string, decimal>> TradeFeeConfig
        {
            get
            {
                // The first read triggers the load from the CoinsApi table; later reads return the
                // same dictionary until InitTradeFeeConfig replaces it.
                if (_TradeFeeConfig == null)
                {
                    InitTradeFeeConfig();
                }
                return _TradeFeeConfig;
            }
        }

        /// <summary>
        /// 重新载入手续费配置("币种:费率;币种:费率", 缺冒号或币种为空的项忽略, 同一币种取第一项)
        /// </summary>
        public static void InitTradeFeeConfig()
        {
            // A new dictionary is filled and assigned only at the end, so code still holding the
            // old one keeps complete data.
            Dictionary<string, Dictionary<string, decimal>> config = new Dictionary<string, Dictionary<string, decimal>>();
            foreach (CoinsApiInfo api in new CoinsApi().GetList(""))
            {
                Dictionary<string, decimal> rates = new Dictionary<string, decimal>();
                // Example: "USDT:0.001;BTC:0.002" gives {USDT: 0.001, BTC: 0.002}. An item without
                // a colon, an item with two colons, or a null or empty TradeFee is skipped. Keys
                // are stored as written, untrimmed and case-sensitive.
                foreach (string pair in (api.TradeFee ?? "").Split(';'))
                {
                    string[] items = pair.Split(':');
                    if (items.Length == 2 && items[0].Trim() != "" && !rates.ContainsKey(items[0]))
                    {
                        rates.Add(items[0], Utils.GetDecimal(items[1]));
                    }
                }
                // The indexer is used instead of Add, so a repeated ApiCode keeps the rates of the
                // last such row.
                config[api.ApiCode] = rates;
            }
            _TradeFeeConfig = config;
        }

        #endregion

        #region 授权与服务器状态

        /// <summary>
        /// 模拟演示版
        /// </summary>
        public static bool IsDemoVersion = false;

        /// <summary>
        /// 已注册: 保存着服务器签发的、绑定本机机器码的访问令牌
        /// </summary>
        public static bool IsRegisted
        {
            get
            {
                // The token file is read and parsed again on every access to this property.
                SoftBindInfo token = GetAccessToken();
                // An empty token or an empty machine code fails the check. The stored code must
                // equal the code computed for this machine now, so a token copied to another
                // machine is not registered there.
                return token.TokenString != "" && token.MachineCode != "" && token.MachineCode == MachineCode.GetMachineCodeStringV2();
            }
        }

        /// <summary>
        /// 服务器告知授权已过期
        /// </summary>
        public static bool IsExpired = false;

        /// <summary>
        /// 可使用软件: 模拟版, 或已注册且未过期
        /// </summary>
        public static bool IsCanUseSoft
        {
            // The demo flag alone is enough; registration and expiry are then not checked.
            get { return IsDemoVersion || (IsRegisted && !IsExpired); }
        }

        /// <summary>
        /// 已同意用户协议(程序目录有agree.dat)
        /// </summary>
        public static bool IsAgreeSoft
        {
            // Only the file's presence counts; its contents are never read.
            get { return File.Exists(Utils.GetMapPath("agree.dat")); }
        }

        /// <summary>
        /// 已通过服务器的令牌检查
        /// </summary>
        public static bool ServerConnected = false;

        /// <summary>
        /// 系统通知
        /// </summary>
        public static string SysNotice = "";

        /// <summary>
        /// 1：只能跟随策略
        /// </summary>
        public static int FollowPloyOnly = 0;

        /// <summary>
        /// 点数余额
        /// </summary>
        public static decimal TALLETORPoint = 0;

        /// <summary>
        /// 授权到期时间(Unix时间戳, 秒)
        /// </summary>
        public static long TALLETORExpireTime = 0;

        public static string BaBrokerID = "";
        public static string BacBrokerID = "";
        public static string BaInviteID = "";
        public static string BacInviteID = "";

        /// <summary>
        /// 服务器下发的代理IP列表
        /// </summary>
        public static string ProxyIPs = "";

        /// <summary>
        /// 服务器下发的域名白名单
        /// </summary>
        public static string WhiteDomains = "";

        #endregion

        #region 行情字典

        /// <summary>
        /// 现货行情: 币种键 -> 行情JSON
        /// </summary>
        public static Dictionary<string, string> SpotMarketData = new Dictionary<string, string>();

        /// <summary>
        /// 现货K线: 币种键 -> K线JSON
        /// </summary>
        public static Dictionary<string, string> SpotMarketDataKline = new Dictionary<string, string>();

        /// <summary>
        /// 合约行情: 币种键 -> 行情JSON
        /// </summary>
        public static Dictionary<string, string> FutureMarketData = new Dictionary<string, string>();

        /// <summary>
        /// 合约K线: 币种 -> K线JSON
        /// </summary>
        public static Dictionary<string, string> FutureMarketDataKline = new Dictionary<string, string>();

        /// <summary>
        /// 指标信号: 指标键 -> 信号JSON
        /// </summary>
        public static Dictionary<string, string> IndicatorsData = new Dictionary<string, string>();

        #endregion

        #region 机器人消息

        /// <summary>
        /// This is the cap on the number of robot messages kept.
        /// </summary>
        private const int MaxRobotMessages = 200;
        private static readonly object RobotMessageLock = new object();

        /// <summary>
        /// 机器人消息(字符串), 最多保留最近200条; 每次更新换成新列表, 读者不会遇到被删短的列表
        /// </summary>
        public static ArrayList RobotMessageList = new ArrayList();

        public static void UpdateRobotMessage(string message)
        {
            // The lock only orders writers. Readers take the field without locking and see
            // whichever complete list was assigned last.
            lock (RobotMessageLock)
            {
                // Copy, add, trim, then publish. Example: with 200 messages, adding one gives 201,
                // and RemoveRange(0, 1) drops the oldest.
                ArrayList list = new ArrayList(RobotMessageList);
                list.Add(message);
                if (list.Count > MaxRobotMessages)
                {
                    list.RemoveRange(0, list.Count - MaxRobotMessages);
                }
                RobotMessageList = list;
            }
        }

        #endregion

        #region 访问令牌

        private const string AccessTokenFile = "accesstoken.dat";

        /// <summary>
        /// 保存的访问令牌; 没有时为空令牌
        /// </summary>
        public static SoftBindInfo GetAccessToken()
        {
            string content = ReadStringFromFile(Utils.GetMapPath(AccessTokenFile));
            SoftBindInfo info = null;
            if (content != "")
            {
                // JSON that cannot be read is logged to error.log and treated as no token. Other
                // failures, such as IO errors from reading the file, are not caught here.
                try
                {
                    info = JsonConvert.DeserializeObject<SoftBindInfo>(content);
                }
                catch (JsonException ex)
                {
                    DebugLog("access token unreadable:" + ex.Message, "error.log");
                }
            }
            // This covers a missing or empty file, the JSON literal null, and a parse failure.
            if (info == null)
            {
                info = new SoftBindInfo("", "", 0);
            }
            // Null fields are turned into "" so that IsRegisted and other callers can compare with
            // "" without null checks.
            info.MachineCode = info.MachineCode ?? "";
            info.TokenString = info.TokenString ?? "";
            return info;
        }

        /// <summary>
        /// 保存访问令牌(空令牌即清除)
        /// </summary>
        public static void SaveAccessToken(SoftBindInfo info)
        {
            // The file is overwritten with the whole serialized object.
            WriteStringToFile(Utils.GetMapPath(AccessTokenFile), JsonConvert.SerializeObject(info));
        }

        #endregion

        #region 程序目录下的文件

        /// <summary>
        /// ODM配置(程序目录的odm.dat): 第一行为标题, 第二行为代理名称, 第三行为代理服务地址; 没有时为空
        /// </summary>
        public static string GetODMString(ref string depositAgent, ref string agentServiceQQ)
        {
            // "\r" is removed first so that CRLF and LF files split the same way. A missing file
            // gives [""], so "" is returned and both ref arguments keep the caller's values, as
            // they do for any line the file lacks.
            string[] lines = ReadStringFromFile(Utils.GetMapPath("odm.dat")).Replace("\r", "").Split('\n');
            if (lines.Length > 1)
            {
                depositAgent = lines[1].Trim();
            }
            if (lines.Length > 2)
            {
                agentServiceQQ = lines[2].Trim();
            }
            return lines[0].Trim();
        }

        /// <summary>
        /// 代理信息(程序目录的agt.dat), 没有时为空
        /// </summary>
        public static string GetAgtString()
        {
            return ReadStringFromFile(Utils.GetMapPath("agt.dat")).Trim();
        }

        /// <summary>
        /// 独立窗口打开的窗体名单(程序目录的multiscreen.dat, 如",FrmTrend,FrmBoard,"), 没有时为空
        /// </summary>
        public static string GetMultiScreen()
        {
            return ReadStringFromFile(Utils.GetMapPath("multiscreen.dat")).Trim();
        }

        /// <summary>
        /// 读取文本文件(UTF-8), 文件不存在时为空串
        /// </summary>
        public static string ReadStringFromFile(string path)
        {
            // An absent path gives "", as does any path that File.Exists reports false for.
            if (!File.Exists(path))
            {
                return "";
            }
            return File.ReadAllText(path, Encoding.UTF8);
        }

        /// <summary>
        /// 写入文本文件(UTF-8, 覆盖)
        /// </summary>
        public static void WriteStringToFile(string path, string content)
        {
            // UTF8Encoding(false) writes no byte-order mark, and null content produces an empty
            // file.
            File.WriteAllText(path, content ?? "", new UTF8Encoding(false));
        }

        #endregion

        #region 日志

        private static readonly object LogLock = new object();

        /// <summary>
        /// 追加一行日志到程序目录的日志文件(默认debug.log)
        /// </summary>
        public static void DebugLog(string message, string logFile = "debug.log")
        {
            // The lock stops threads of this process from interleaving appends; the timestamp uses
            // the machine clock, not the corrected DateTimeNow.
            lock (LogLock)
            {
                File.AppendAllText(Utils.GetMapPath(logFile), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + message + Environment.NewLine, Encoding.UTF8);
            }
        }

        #endregion

        #region 时间

        /// <summary>
        /// 与标准时间的差(毫秒), 由NTPClient测得; 回测时可改写, 结束后归零
        /// </summary>
        public static long TimeDiff = 0;

        /// <summary>
        /// 校正后的本地时间
        /// </summary>
        public static DateTime DateTimeNow
        {
            // TimeDiff is in milliseconds. Example: with TimeDiff -1500, the result is 1.5 seconds
            // earlier than the machine clock.
            get { return DateTime.Now.AddMilliseconds(TimeDiff); }
        }

        /// <summary>
        /// 校正后的UTC时间
        /// </summary>
        public static DateTime DateTimeUtcNow
        {
            get { return DateTime.UtcNow.AddMilliseconds(TimeDiff); }
        }

        #endregion

        /// <summary>
        /// 只保留列出的交易所; codes为带引号的列表, 如 'ba','bac','bgs','bgu'
        /// </summary>
        public static void ClearApi(string codes)
        {
            // InList turns codes into parameter placeholders and appends their values to args, so
            // the list values are passed as parameters rather than pasted into the SQL.
            List<object> args = new List<object>();
            ExecuteNonQuery("DELETE FROM CoinsApi WHERE ApiCode NOT IN (" + InList(codes, args, false) + ")", args.ToArray());
        }
    }
}
