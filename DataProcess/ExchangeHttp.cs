/*
 * Shared plumbing for the spot exchange adapters. It resolves each platform's base URL, sends HTTP
 * requests and returns the raw body, parses JSON while keeping a short error text, computes HMAC
 * digests and hex strings, builds ordered parameter strings, formats numbers invariantly, and
 * turns exchange data into CoinsPriceInfo, CoinsBalanceInfo and order book strings. A typical
 * adapter call runs BaseUrl, then signs with Params, Join, UnixMs and Hmac, then calls Send and
 * Parse. The only shared state is the BaseUrls dictionary, which BaseUrl reads under a lock.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Entity;
using FuncUtility;
using Newtonsoft.Json.Linq;

namespace DataProcess
{
    /// <summary>
    /// 现货交易所适配器(BAUtils, HBUtils ...)的公用部分: 接口地址, HTTP请求, 签名摘要, 回复解析, 资产与交易对的整理
    /// </summary>
    public static class ExchangeHttp
    {
        /// <summary>
        /// 代码中按平台编码指定的接口地址, 优先于App.config的"ApiUrl_编码"(测试用它指向本机的替身服务)
        /// </summary>
        public static readonly Dictionary<string, string> BaseUrls = new Dictionary<string, string>();

        /// <summary>
        /// 平台的接口地址: BaseUrls, 否则App.config的"ApiUrl_编码", 都没有时为交易所的真实地址defaultUrl
        /// </summary>
        public static string BaseUrl(string apiCode, string defaultUrl)
        {
            string url;
            // Locking on the dictionary itself means code that adds entries must lock BaseUrls too
            // for this lookup to be consistent.
            lock (BaseUrls)
            {
                // An entry in BaseUrls wins even when it is empty; in that case the config is not
                // read and defaultUrl is used.
                if (!BaseUrls.TryGetValue(apiCode, out url))
                {
                    url = ConfigurationManager.AppSettings["ApiUrl_" + apiCode];
                }
            }
            // Only an override loses its trailing slash, so paths appended by callers, which start
            // with '/', do not produce a double slash. defaultUrl is returned unchanged.
            return string.IsNullOrEmpty(url) ? defaultUrl : url.TrimEnd('/');
        }

        /// <summary>
        /// 发出请求, 返回回复正文(HTTP错误状态时为交易所的错误正文); 连接失败或没有正文时返回null并写errMsg
        /// </summary>
        public static string Send(string method, string url, string body, string contentType, Dictionary<string, string> headers, ref string errMsg)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = method;
                // Both the connection and each read or write time out after 15 seconds.
                req.Timeout = 15000;
                req.ReadWriteTimeout = 15000;
                req.UserAgent = "Mozilla/5.0";
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> kv in headers)
                    {
                        req.Headers[kv.Key] = kv.Value;
                    }
                }
                // A POST without a body sends an explicit zero Content-Length; other methods
                // without a body send nothing.
                if (body == null && method == "POST")
                {
                    req.ContentLength = 0;
                }
                else if (body != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    req.ContentType = contentType;
                    using (Stream s = req.GetRequestStream())
                    {
                        s.Write(data, 0, data.Length);
                    }
                }
                using (WebResponse resp = req.GetResponse())
                {
                    return Read(resp);
                }
            }
            catch (WebException ex)
            {
                // HTTP error statuses raise WebException. Their body is returned as if the call
                // succeeded, so the adapter can parse the exchange's own error code and message.
                if (ex.Response != null)
                {
                    string text = Read(ex.Response);
                    ex.Response.Close();
                    if (text != "")
                    {
                        return text;
                    }
                }
                // Reached when there is no response or its body is empty, such as a timeout or a
                // failed connection. The null result tells callers to use errMsg.
                errMsg = ex.Message;
                return null;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Reads the whole body as UTF-8 regardless of the charset the response declares.
        /// </summary>
        private static string Read(WebResponse resp)
        {
            using (StreamReader reader = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 解析JSON回复; text为null或不是JSON时返回null, 后者把正文写入errMsg
        /// </summary>
        public static JToken Parse(string text, ref string errMsg)
        {
            // Null means Send already failed and wrote errMsg, so errMsg is not overwritten here.
            if (text == null)
            {
                return null;
            }
            try
            {
                return JToken.Parse(text);
            }
            catch (Exception)
            {
                // Keeps at most the first 300 characters of a non-JSON body, such as an HTML error
                // page.
                errMsg = text.Length > 300 ? text.Substring(0, 300) : text;
                return null;
            }
        }

        /// <summary>
        /// HMAC摘要, algorithm为"SHA256"、"SHA1"或"MD5"
        /// </summary>
        public static byte[] Hmac(string algorithm, byte[] key, string data)
        {
            // Any algorithm name other than SHA1 or MD5 falls back to HMAC-SHA256, and the data
            // string is hashed as UTF-8 bytes.
            HMAC h = algorithm == "SHA1" ? new HMACSHA1(key) : algorithm == "MD5" ? (HMAC)new HMACMD5(key) : new HMACSHA256(key);
            using (h)
            {
                return h.ComputeHash(Encoding.UTF8.GetBytes(data));
            }
        }

        public static byte[] Hmac(string algorithm, string key, string data)
        {
            // A null key is treated as an empty key.
            return Hmac(algorithm, Encoding.UTF8.GetBytes(key ?? ""), data);
        }

        /// <summary>
        /// 小写十六进制
        /// </summary>
        public static string Hex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                // Each byte becomes two lowercase digits, so a 20-byte SHA1 digest gives 40
                // characters.
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 参数串"a=1&amp;b=2", 按给出的顺序; encode时值按URL编码(大写十六进制)
        /// </summary>
        public static string Join(IEnumerable<KeyValuePair<string, string>> ps, bool encode)
        {
            // Pairs are joined in enumeration order, so passing the SortedDictionary from Params
            // gives name-sorted output. Without encode, values go in raw, as in the FCoin signing
            // payload.
            return string.Join("&", ps.Select(kv => kv.Key + "=" + (encode ? Uri.EscapeDataString(kv.Value) : kv.Value)));
        }

        /// <summary>
        /// 按参数名(序数)排序的参数表
        /// </summary>
        public static SortedDictionary<string, string> Params(params string[] nameValues)
        {
            SortedDictionary<string, string> ps = new SortedDictionary<string, string>(StringComparer.Ordinal);
            // Names and values alternate. A trailing name without a value is ignored, and a
            // repeated name keeps its last value.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                ps[nameValues[i]] = nameValues[i + 1];
            }
            return ps;
        }

        /// <summary>
        /// 当前(校正后)的Unix毫秒时间戳
        /// </summary>
        public static string UnixMs()
        {
            // Milliseconds since the Unix epoch, taken from BaseProcess.DateTimeUtcNow; the cast
            // to long cuts off the fraction.
            return ((long)(BaseProcess.DateTimeUtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
        }

        /// <summary>
        /// 数字文本: 不带多余的0, 小数点为"."
        /// </summary>
        public static string Num(decimal d)
        {
            // The 28 optional digits cover the full scale of decimal. For example, 1.500 gives
            // "1.5" and 2.0 gives "2" with no decimal point.
            return d.ToString("0.############################", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 步长的小数位数, 如"0.0100"为2
        /// </summary>
        public static int Decimals(object step)
        {
            // Worked example: "0.0100" becomes "0.01", the point is at index 1 and the length is
            // 4, so 4 - 1 - 1 = 2. A whole step such as 1 gives 0.
            string s = Num(Utils.GetDecimal(step));
            int i = s.IndexOf('.');
            return i < 0 ? 0 : s.Length - i - 1;
        }

        /// <summary>
        /// 小数位数对应的步长, 如2为0.01
        /// </summary>
        public static decimal Step(int decimals)
        {
            decimal d = 1;
            for (int i = 0; i < decimals; i++)
            {
                // Dividing a decimal by 10 is exact, so Step(2) is exactly 0.01 and Step(0) is 1.
                d /= 10;
            }
            return d;
        }

        /// <summary>
        /// 一个交易对: 币种名大写, TradePair为交易所的写法, MinAmt为数量步长, PricePrecision为价格小数位
        /// </summary>
        public static CoinsPriceInfo Pair(string apiCode, string coin, string equalCoin, string tradePair, int pricePrecision, decimal minAmt, object closePrice, object tradeVol)
        {
            CoinsPriceInfo p = new CoinsPriceInfo();
            p.ApiCode = apiCode;
            p.CoinName = coin.ToUpper();
            p.EqualCoinName = equalCoin.ToUpper();
            p.TradePair = tradePair;
            p.PricePrecision = pricePrecision;
            p.MinAmt = minAmt;
            p.ClosePrice = Utils.GetDecimal(closePrice);
            p.TradeVol = Utils.GetDecimal(tradeVol);
            // Pairs built here have no settle coin and have indicators switched on, and the
            // exchange's pair text doubles as the quote data key.
            p.SettleCoin = "";
            p.IndicatorsEnabled = 1;
            p.QuoteDataID = tradePair;
            return p;
        }

        /// <summary>
        /// 累计一个币种的可用与冻结数量(币种名大写)
        /// </summary>
        public static void AddBalance(Dictionary<string, decimal[]> sums, string coin, object free, object locked)
        {
            // Upper-casing merges entries that differ only in case, such as "usdt" and "USDT",
            // into one sum.
            string key = coin.ToUpper();
            if (!sums.ContainsKey(key))
            {
                // Index 0 holds the free amount and index 1 the locked amount, matching what
                // Balances reads.
                sums[key] = new decimal[2];
            }
            sums[key][0] += Utils.GetDecimal(free);
            sums[key][1] += Utils.GetDecimal(locked);
        }

        /// <summary>
        /// 账户的资产列表: 去掉总量(可用+冻结)为0或小于用户输入的数量amountText的币种
        /// </summary>
        public static CoinsBalanceInfo[] Balances(CoinsAccountInfo account, string amountText, Dictionary<string, decimal[]> sums)
        {
            decimal min = Utils.GetDecimal(amountText);
            List<CoinsBalanceInfo> list = new List<CoinsBalanceInfo>();
            foreach (KeyValuePair<string, decimal[]> kv in sums)
            {
                decimal total = kv.Value[0] + kv.Value[1];
                // Totals of zero or less are always dropped, even when min is zero or negative.
                if (total > 0 && total >= min)
                {
                    CoinsBalanceInfo b = new CoinsBalanceInfo();
                    b.ApiCode = account.ApiCode;
                    b.AccountID = account.ID;
                    b.CoinName = kv.Key;
                    b.FreeBalance = kv.Value[0];
                    b.LockedBalance = kv.Value[1];
                    list.Add(b);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 深度的一侧写成"[[价格,数量],...]", 最多20档, 买盘价高在前, 卖盘价低在前;
        /// side为[[价格,数量,...],...]或平铺的[价格,数量,价格,数量...]
        /// </summary>
        public static string Levels(JToken side, bool isBids)
        {
            List<decimal[]> levels = new List<decimal[]>();
            // A missing side gives an empty list, which is written as "[]".
            JToken[] items = side == null ? new JToken[0] : side.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                // Nested entries use their first two elements. In a flat array, each value is
                // paired with the next one, and an odd last value is skipped.
                if (items[i] is JArray)
                {
                    levels.Add(new decimal[] { Utils.GetDecimal(items[i][0]), Utils.GetDecimal(items[i][1]) });
                }
                else if (i + 1 < items.Length)
                {
                    // The ++i consumes the quantity, so the loop resumes at the next price.
                    levels.Add(new decimal[] { Utils.GetDecimal(items[i]), Utils.GetDecimal(items[++i]) });
                }
            }
            // Sorting puts the best price first whatever order the exchange used, and only 20
            // levels are kept after sorting.
            IEnumerable<decimal[]> sorted = isBids ? levels.OrderByDescending(l => l[0]) : levels.OrderBy(l => l[0]);
            return "[" + string.Join(",", sorted.Take(20).Select(l => "[" + Num(l[0]) + "," + Num(l[1]) + "]")) + "]";
        }

        /// <summary>
        /// 深度回复book(含bids与asks)写成bids与asks(见Levels); book为null或没有bids时返回false
        /// </summary>
        public static bool Book(JToken book, ref string bids, ref string asks)
        {
            // Only bids are checked; if asks are missing, asks becomes "[]".
            if (book == null || book["bids"] == null)
            {
                return false;
            }
            bids = Levels(book["bids"], true);
            asks = Levels(book["asks"], false);
            return true;
        }
    }
}
