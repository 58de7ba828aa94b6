/*
 * Maintains exchange trading pairs in the CoinsPrice table. It adds pairs and refreshes their
 * precision and 24-hour figures, and looks them up by ID, by exchange and coin names, by joined
 * pair text or by quote data ID. Several queries limit exchanges by their CoinsApi ModuleConfig, a
 * comma-separated list searched for a whole item such as contract or high. The string-list queries
 * select one column aliased as Name and pass through Column, which reads it from the private
 * NameRow.
 */
using System;
using System.Collections.Generic;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 交易所的交易对(CoinsPrice表): 币种, 计价币, 精度; 供选币与规则使用
    /// </summary>
    public class CoinsPrice
    {
        /// <summary>
        /// 合约交易所(ModuleConfig含contract)的交易对
        /// </summary>
        private const string ContractWhere = " WHERE ApiCode IN (SELECT ApiCode FROM CoinsApi WHERE ',' || ModuleConfig || ',' LIKE '%,contract,%')";

        public bool IsExisted(string apiCode, string coinName, string equalCoinName)
        {
            // COUNT(*) comes back as an object that Utils.GetLong turns into a number; any count
            // above zero means the exchange already has this coin and quote coin pair.
            return Utils.GetLong(BaseProcess.ExecuteScalar("SELECT COUNT(*) FROM CoinsPrice WHERE ApiCode=@p0 AND CoinName=@p1 AND EqualCoinName=@p2", apiCode, coinName, equalCoinName)) > 0;
        }

        /// <summary>
        /// 新增交易对
        /// </summary>
        public bool Add(string apiCode, string coinName, string equalCoinName, string tradePair, decimal minAmt, int pricePrecision, int priceStep, string settleCoin, int indicatorsEnabled, string quoteDataID, decimal boardLotSize)
        {
            // One timestamp is taken and bound once as @p11, which fills both UpdateTime and
            // CreateTime, so a new row starts with equal times.
            DateTime now = BaseProcess.DateTimeNow;
            // Null tradePair, settleCoin and quoteDataID are stored as empty strings, which the
            // QuoteDataID<>'' test in GetItemByQuoteDataID relies on.
            return BaseProcess.ExecuteNonQuery("INSERT INTO CoinsPrice (ApiCode, CoinName, EqualCoinName, TradePair, MinAmt, PricePrecision, PriceStep, SettleCoin, IndicatorsEnabled, QuoteDataID, BoardLotSize, UpdateTime, CreateTime) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p11)",
                apiCode, coinName, equalCoinName, tradePair ?? "", minAmt, pricePrecision, priceStep, settleCoin ?? "", indicatorsEnabled, quoteDataID ?? "", boardLotSize, now) > 0;
        }

        /// <summary>
        /// 按交易所与交易货币对更新精度与24H行情
        /// </summary>
        public bool UpdateScale(string apiCode, string tradePair, decimal minAmt, int pricePrecision, decimal tradeVol, decimal closePrice, int priceStep, string settleCoin, int indicatorsEnabled, string quoteDataID, decimal boardLotSize)
        {
            // Rows match on exchange and TradePair text, not on coin names; @p0 and @p1 are the
            // keys and the rest are new values. False means no row matched, and no row is inserted
            // here.
            return BaseProcess.ExecuteNonQuery("UPDATE CoinsPrice SET MinAmt=@p2, PricePrecision=@p3, TradeVol=@p4, ClosePrice=@p5, PriceStep=@p6, SettleCoin=@p7, IndicatorsEnabled=@p8, QuoteDataID=@p9, BoardLotSize=@p10, UpdateTime=@p11 WHERE ApiCode=@p0 AND TradePair=@p1",
                apiCode, tradePair ?? "", minAmt, pricePrecision, tradeVol, closePrice, priceStep, settleCoin ?? "", indicatorsEnabled, quoteDataID ?? "", boardLotSize, BaseProcess.DateTimeNow) > 0;
        }

        /// <summary>
        /// 按ID取交易对; 不存在时ID为0
        /// </summary>
        public CoinsPriceInfo GetItem(long id)
        {
            return BaseProcess.QueryItem<CoinsPriceInfo>("SELECT * FROM CoinsPrice WHERE ID=@p0", id) ?? new CoinsPriceInfo();
        }

        /// <summary>
        /// 按交易所、币种与计价币取交易对; 不存在时ID为0
        /// </summary>
        public CoinsPriceInfo GetItem(string apiCode, string coinName, string equalCoinName)
        {
            return BaseProcess.QueryItem<CoinsPriceInfo>("SELECT * FROM CoinsPrice WHERE ApiCode=@p0 AND CoinName=@p1 AND EqualCoinName=@p2", apiCode, coinName, equalCoinName) ?? new CoinsPriceInfo();
        }

        /// <summary>
        /// 按交易所与"币种+计价币"(不分大小写, 如 BTCUSDT)取交易对; 不存在时ID为0
        /// </summary>
        public CoinsPriceInfo GetItem(string apiCode, string pair)
        {
            // Coin and quote names are joined and both sides uppercased, so btcusdt matches
            // CoinName BTC with EqualCoinName USDT.
            return BaseProcess.QueryItem<CoinsPriceInfo>("SELECT * FROM CoinsPrice WHERE ApiCode=@p0 AND UPPER(CoinName || EqualCoinName)=UPPER(@p1)", apiCode, pair) ?? new CoinsPriceInfo();
        }

        /// <summary>
        /// 与合约行情同一行情标识的现货(高频交易所)交易对; 不存在时ID为0
        /// </summary>
        public CoinsPriceInfo GetItemByQuoteDataID(string quoteDataID)
        {
            // QuoteDataID<>'' keeps an empty ID from matching pairs that have none; among matches
            // on high exchanges the lowest ID is returned.
            return BaseProcess.QueryItem<CoinsPriceInfo>("SELECT * FROM CoinsPrice WHERE QuoteDataID=@p0 AND QuoteDataID<>'' AND ApiCode IN (SELECT ApiCode FROM CoinsApi WHERE ',' || ModuleConfig || ',' LIKE '%,high,%') ORDER BY ID", quoteDataID) ?? new CoinsPriceInfo();
        }

        /// <summary>
        /// 全部交易对
        /// </summary>
        public CoinsPriceInfo[] GetList()
        {
            return BaseProcess.Query<CoinsPriceInfo>("SELECT * FROM CoinsPrice ORDER BY ApiCode, EqualCoinName, CoinName");
        }

        /// <summary>
        /// 某交易所某计价币的交易对, 24H交易量大的在前
        /// </summary>
        public CoinsPriceInfo[] GetList(string apiCode, string equalCoinName)
        {
            return BaseProcess.Query<CoinsPriceInfo>("SELECT * FROM CoinsPrice WHERE ApiCode=@p0 AND EqualCoinName=@p1 ORDER BY TradeVol DESC, CoinName", apiCode, equalCoinName);
        }

        /// <summary>
        /// 查找交易对: 币种名含key, 计价币为equalCoinName; 空串表示不限
        /// </summary>
        public CoinsPriceInfo[] Search(string apiCode, string key, string equalCoinName)
        {
            return Search(apiCode, key, equalCoinName, -1);
        }

        /// <summary>
        /// 查找交易对; indicatorsEnabled为-1时不限是否启用指标
        /// </summary>
        public CoinsPriceInfo[] Search(string apiCode, string key, string equalCoinName, int indicatorsEnabled)
        {
            // Each placeholder number is taken from args.Count as its condition is appended, so
            // each condition must add its argument before the next one is numbered; reordering the
            // appends would bind values to the wrong placeholders.
            List<object> args = new List<object>();
            string sql = "SELECT * FROM CoinsPrice WHERE 1=1" + BaseProcess.Filter("ApiCode=", apiCode, args);
            if (key != null && key != "")
            {
                // The key is bound as a value and wrapped in % wildcards by SQL concatenation, so
                // BT matches both BTC and WBTC.
                sql += " AND CoinName LIKE '%' || @p" + args.Count + " || '%'";
                args.Add(key);
            }
            sql += BaseProcess.Filter("EqualCoinName=", equalCoinName, args);
            // -1 is the no-filter value; any other value must equal IndicatorsEnabled exactly.
            if (indicatorsEnabled != -1)
            {
                sql += " AND IndicatorsEnabled=@p" + args.Count;
                args.Add(indicatorsEnabled);
            }
            return BaseProcess.Query<CoinsPriceInfo>(sql + " ORDER BY TradeVol DESC, CoinName", args.ToArray());
        }

        /// <summary>
        /// 某交易所的计价币
        /// </summary>
        public string[] GetEqualList(string apiCode)
        {
            return Column("SELECT DISTINCT EqualCoinName AS Name FROM CoinsPrice WHERE ApiCode=@p0 ORDER BY Name", apiCode);
        }

        /// <summary>
        /// 现货交易所的计价币(合约交易对的EqualCoinName是周期, 不列)
        /// </summary>
        public string[] GetEqualLists()
        {
            // Pairs on contract exchanges are excluded with NOT IN over the same ModuleConfig test
            // that ContractWhere uses.
            return Column("SELECT DISTINCT EqualCoinName AS Name FROM CoinsPrice WHERE ApiCode NOT IN (SELECT ApiCode FROM CoinsApi WHERE ',' || ModuleConfig || ',' LIKE '%,contract,%') ORDER BY Name");
        }

        /// <summary>
        /// 某交易所的币种
        /// </summary>
        public string[] GetDistinctCoinList(string apiCode)
        {
            return Column("SELECT DISTINCT CoinName AS Name FROM CoinsPrice WHERE ApiCode=@p0 ORDER BY Name", apiCode);
        }

        /// <summary>
        /// 合约交易所的币种
        /// </summary>
        public string[] GetCointractList()
        {
            return Column("SELECT DISTINCT CoinName AS Name FROM CoinsPrice" + ContractWhere + " ORDER BY Name");
        }

        /// <summary>
        /// 合约交易所的交易对
        /// </summary>
        public CoinsPriceInfo[] GetCointractItemList()
        {
            return BaseProcess.Query<CoinsPriceInfo>("SELECT * FROM CoinsPrice" + ContractWhere + " ORDER BY ID");
        }

        private class NameRow
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// Keeps the query's row order and returns an empty array when no rows come back.
        /// </summary>
        private static string[] Column(string sql, params object[] args)
        {
            NameRow[] rows = BaseProcess.Query<NameRow>(sql, args);
            string[] ret = new string[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                ret[i] = rows[i].Name;
            }
            return ret;
        }
    }
}
