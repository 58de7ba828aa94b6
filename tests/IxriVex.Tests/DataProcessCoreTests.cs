/*
 * Tests for the DataProcess layer, whose state is static on BaseProcess: the database path, trade
 * fees, licence flags and the clock offset. Each test points BaseProcess.DbFile at a new temporary
 * file, and Dispose clears that path, deletes the file and any program-folder files, and resets
 * the static flags. Tests use the data classes directly against that file, and sometimes insert
 * raw rows through ExecuteNonQuery to set up a case. The HTTP and NTP tests run a one-shot local
 * server on a background thread, which answers a single request before the client call is
 * asserted.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataProcess;
using Entity;
using FuncUtility;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// DataProcess core: the schema, settings, exchanges, accounts, symbols, licence state, UI helpers,
    /// HTTP and NTP, on a fresh database per test.
    /// </summary>
    public class DataProcessCoreTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for every test, so this GUID-based name gives each
        /// test its own database file.
        /// </summary>
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "ixrivex-core-" + Guid.NewGuid().ToString("N") + ".db");
        /// <summary>
        /// Files the tests may leave in the program folder. Dispose deletes them so one test's
        /// token or title file cannot affect another.
        /// </summary>
        private static readonly string[] ProgramFiles = { "accesstoken.dat", "odm.dat" };

        public DataProcessCoreTests()
        {
            // This must run before any data class is built, because those classes open
            // BaseProcess.DbFile. A fresh file already holds the seeded schema, as the first test
            // shows.
            BaseProcess.DbFile = dbFile;
        }

        public void Dispose()
        {
            BaseProcess.DbFile = null;
            // File.Delete does not throw when a file is absent, so tests that never created these
            // files still clean up without error.
            File.Delete(dbFile);
            foreach (string f in ProgramFiles)
            {
                File.Delete(Utils.GetMapPath(f));
            }
            // These statics outlive the test instance; left set, a demo flag or clock offset would
            // leak into the next test.
            BaseProcess.IsDemoVersion = false;
            BaseProcess.IsExpired = false;
            BaseProcess.TimeDiff = 0;
        }

        [Fact]
        public void SchemaSeedsExchangesAndSettingsRow()
        {
            CoinsApi api = new CoinsApi();
            // A fresh database holds 18 exchanges. An empty filter returns all of them, "high"
            // includes ba but not bac, and every "contract" row carries "contract" in its
            // ModuleConfig.
            Assert.Equal(18, api.GetList("").Length);
            Assert.Contains(api.GetList("high"), a => a.ApiCode == "ba");
            Assert.DoesNotContain(api.GetList("high"), a => a.ApiCode == "bac");
            Assert.All(api.GetList("contract"), a => Assert.Contains("contract", a.ModuleConfig));
            // An unknown ID gives an empty object with ID 0 rather than null.
            Assert.Equal(0, api.GetItem(999).ID);

            BaseConfig config = new BaseConfig();
            BaseConfigInfo info = config.GetItem();
            // Before anything is saved, GetItem still returns an object, but with no key set.
            Assert.Null(info.PubliceKey);
            info.NetworkType = 1; info.PubliceKey = "pub"; info.StopTradeStartTime = 1; info.StopTradeEndTime = 2;
            Assert.True(config.Add(info));
            Assert.True(config.Add(info));
            // Two Add calls leave a single row: the settings table holds one row, and Add rewrites
            // it instead of appending.
            Assert.Equal(1L, Convert.ToInt64(BaseProcess.ExecuteScalar("SELECT COUNT(*) FROM BaseConfig")));
            BaseConfigInfo saved = config.GetItem();
            Assert.Equal(1, saved.NetworkType);
            Assert.Equal("pub", saved.PubliceKey);
            Assert.Equal(2, saved.StopTradeEndTime);
        }

        [Fact]
        public void TradeFeesAreStoredAndLoadedPerExchange()
        {
            CoinsApi api = new CoinsApi();
            CoinsApiInfo ba = api.GetList("high")[0];
            // Fees are "code:rate" pairs separated by ';'. "bad" has no colon and ":0.5" has no
            // code, so both are dropped. The second USDT entry does not replace the first, leaving
            // two entries with USDT at 0.001. Bad parts still let the update return true.
            Assert.True(api.UpdateTradeFee(ba.ID, "USDT:0.001;BTC:0.002;bad;:0.5;USDT:0.9"));
            // Fees are only read into the static TradeFeeConfig, keyed by exchange code and then
            // by coin, when it is rebuilt here.
            BaseProcess.InitTradeFeeConfig();
            Assert.Equal(0.001m, BaseProcess.TradeFeeConfig[ba.ApiCode]["USDT"]);
            Assert.Equal(0.002m, BaseProcess.TradeFeeConfig[ba.ApiCode]["BTC"]);
            Assert.Equal(2, BaseProcess.TradeFeeConfig[ba.ApiCode].Count);
        }

        [Fact]
        public void ClearApiKeepsOnlyListedCodes()
        {
            // The argument is a ready-quoted SQL list of codes to keep; every other exchange is
            // deleted.
            BaseProcess.ClearApi("'ba','bac','bgs','bgu'");
            CoinsApiInfo[] left = new CoinsApi().GetList("");
            // The remaining rows come back in GetList's order, not in the order of the keep list.
            Assert.Equal(new[] { "ba", "bgu", "bgs", "bac" }, Array.ConvertAll(left, a => a.ApiCode));
        }

        [Fact]
        public void AccountAddUpdateDeleteAndRuleCheck()
        {
            CoinsAccount accounts = new CoinsAccount();
            CoinsAccountInfo a = new CoinsAccountInfo();
            a.AccountName = "main"; a.ApiCode = "ba"; a.ApiKey = "k"; a.ApiSecret = "s";
            // Add writes the new ID and creation time back onto the passed object; later calls use
            // a.ID.
            Assert.True(accounts.Add(a));
            Assert.True(a.CreateTime > DateTime.MinValue);
            CoinsAccountInfo b = new CoinsAccountInfo();
            b.AccountName = "other"; b.ApiCode = "bgu";
            Assert.True(accounts.Add(b));

            Assert.Equal(1, accounts.CountApiAccount("ba"));
            // GetItem fills ApiName by joining the account's ApiCode to the exchange table.
            Assert.Equal("币安", accounts.GetItem(a.ID).ApiName);
            Assert.Single(accounts.GetList("bgu"));
            Assert.Equal(2, accounts.GetList().Length);

            a.ApiSecret = "s2";
            Assert.True(accounts.Update(a));
            Assert.Equal("s2", accounts.GetItem(a.ID).ApiSecret);

            Assert.False(accounts.HasRule(a.ID));
            // @p0 is bound to the first extra argument. One rule row references a as its account,
            // and one hedging row references b only on its B side.
            BaseProcess.ExecuteNonQuery("INSERT INTO CoinsRule (ApiCode, AccountID) VALUES ('ba', @p0)", a.ID);
            BaseProcess.ExecuteNonQuery("INSERT INTO CoinsHedging (AccountIDA, AccountIDB) VALUES (0, @p0)", b.ID);
            Assert.True(accounts.HasRule(a.ID));
            // HasRule counts an account as used when it appears in CoinsRule or as AccountIDB in
            // CoinsHedging.
            Assert.True(accounts.HasRule(b.ID));

            Assert.True(accounts.Delete(b.ID));
            // A second delete finds no row and reports false; GetItem then returns the ID 0 empty
            // object.
            Assert.False(accounts.Delete(b.ID));
            Assert.Equal(0, accounts.GetItem(b.ID).ID);
        }

        private static void AddSymbol(CoinsPrice prices, string api, string coin, string equal, string quoteID)
        {
            // The symbol is coin + quote, for example BTC + USDT = "BTCUSDT", and the other scale
            // values are fixed. Every symbol added through this helper has the value 1 in the
            // argument just before the quote ID.
            Assert.True(prices.Add(api, coin, equal, coin + equal, 0.01m, 4, 2, "", 1, quoteID, 1));
        }

        [Fact]
        public void SymbolsAreAddedUpdatedAndSearched()
        {
            CoinsPrice prices = new CoinsPrice();
            AddSymbol(prices, "ba", "BTC", "USDT", "q1");
            AddSymbol(prices, "ba", "ETH", "USDT", "q2");
            // ETHBTC has an empty quote ID; it is used below to show that an empty ID is never
            // matched.
            AddSymbol(prices, "ba", "ETH", "BTC", "");
            AddSymbol(prices, "bac", "BTC", "PC", "q1");

            Assert.True(prices.IsExisted("ba", "ETH", "BTC"));
            Assert.False(prices.IsExisted("ba", "BTC", "BTC"));
            Assert.True(prices.UpdateScale("ba", "ETHUSDT", 0.1m, 2, 900m, 1800.5m, 3, "", 0, "q2", 1));
            // Lookup by symbol is case-insensitive: "ethusdt" finds the row stored as "ETHUSDT".
            CoinsPriceInfo eth = prices.GetItem("ba", "ethusdt");
            Assert.Equal(0.1m, eth.MinAmt);
            Assert.Equal(1800.5m, eth.ClosePrice);
            // The update passed 0 before "q2" and the helper passed 1. The Search calls below show
            // this value is what the fourth Search argument filters on: of ba's three symbols, two
            // have 1 and only ETHUSDT has 0.
            Assert.Equal(0, eth.IndicatorsEnabled);
            Assert.Equal(eth.ID, prices.GetItem("ba", "ETH", "USDT").ID);
            Assert.Equal(0, prices.GetItem("ba", "DOGEUSDT").ID);

            // An empty coin filter matches every coin for the quote. The results come back ETH
            // first, even though BTC was added first.
            Assert.Equal(new[] { "ETH", "BTC" }, Array.ConvertAll(prices.Search("ba", "", "USDT"), p => p.CoinName));
            // "et" matches ETH case-insensitively, and the BTC quote narrows the result to ETHBTC.
            Assert.Single(prices.Search("ba", "et", "BTC"));
            Assert.Equal(2, prices.Search("ba", "", "", 1).Length);
            Assert.Equal(eth.ID, Assert.Single(prices.Search("ba", "", "", 0)).ID);
            Assert.Equal(new[] { "BTC", "USDT" }, prices.GetEqualList("ba"));
            // The lists of quotes for ba and across all exchanges are both sorted, and neither
            // includes bac's "PC".
            Assert.Equal(new[] { "BTC", "USDT" }, prices.GetEqualLists());
            Assert.Equal(new[] { "BTC", "ETH" }, prices.GetDistinctCoinList("ba"));
            // The contract lists come only from bac, which is the one exchange here whose symbols
            // are treated as contracts.
            Assert.Equal(new[] { "BTC" }, prices.GetCointractList());
            Assert.Equal("bac", Assert.Single(prices.GetCointractItemList()).ApiCode);
            // q1 is used by both ba BTCUSDT and bac BTCPC, and the lookup returns the ba row. An
            // empty quote ID gives the ID 0 object even though ETHBTC's quote ID is empty.
            Assert.Equal("ba", prices.GetItemByQuoteDataID("q1").ApiCode);
            Assert.Equal(0, prices.GetItemByQuoteDataID("").ID);
            Assert.Equal("ETH", prices.GetList("ba", "USDT")[0].CoinName);
            Assert.Equal(4, prices.GetList().Length);
        }

        [Fact]
        public void DataSetAndComboBoxFromEntities()
        {
            CoinsApiInfo[] apis = new CoinsApi().GetList("contract");
            // GetDataSet turns each entity property into a typed column and each entity into a
            // row.
            DataSet ds = BaseProcess.GetDataSet(apis);
            DataTable t = ds.Tables[0];
            Assert.Equal(apis.Length, t.Rows.Count);
            Assert.Equal(typeof(long), t.Columns["ID"].DataType);
            Assert.Equal("contract", t.Rows[0]["ModuleConfig"]);
            // An empty array still yields the columns; the tmpobj property becomes an object-typed
            // column.
            Assert.Equal(typeof(object), BaseProcess.GetDataSet(new CoinsPriceInfo[0]).Tables[0].Columns["tmpobj"].DataType);

            using (ComboBox cbo = new ComboBox())
            {
                CoinsApiInfo all = new CoinsApiInfo();
                all.ApiCode = ""; all.ApiName = "选择交易所";
                // The extra "all" item goes in ahead of the list, giving Length + 1 items. The
                // item to select is matched by reference.
                BaseProcess.FillComboBox(cbo, "ApiName", "ApiCode", apis, all, apis[2]);
                Assert.Equal(apis.Length + 1, cbo.Items.Count);
                Assert.Same(apis[2], cbo.SelectedItem);
                Assert.Equal(apis[2].ApiName, cbo.GetItemText(cbo.SelectedItem));

                KeyvalueInfo[] units = BaseProcess.GetCancelExpireLenUnitList();
                // With no extra item and no selection given, the first item is selected.
                BaseProcess.FillComboBox(cbo, "TypeName", "TypeValue", units, null, null);
                Assert.Equal(2, cbo.Items.Count);
                Assert.Same(units[0], cbo.SelectedItem);

                BaseProcess.FillComboBox(cbo, "AccountName", "ID", null, null, null);
                // A null list leaves nothing selected.
                Assert.Equal(-1, cbo.SelectedIndex);
            }
        }

        [Fact]
        public void SoftUseNeedsDemoOrATokenForThisMachine()
        {
            BaseProcess.IsDemoVersion = true;
            // The demo flag alone allows use, with no token present.
            Assert.True(BaseProcess.IsCanUseSoft);

            BaseProcess.IsDemoVersion = false;
            // With no token file, the token comes back as an object with an empty string, not as
            // null.
            Assert.Equal("", BaseProcess.GetAccessToken().TokenString);
            Assert.False(BaseProcess.IsRegisted);
            Assert.False(BaseProcess.IsCanUseSoft);

            // A token bound to another machine ID is saved and read back intact (VIP level 2), but
            // it neither registers nor allows use.
            BaseProcess.SaveAccessToken(new SoftBindInfo("OTHER-MACHINE", "1|user|a|b|c", 2));
            Assert.Equal(2, BaseProcess.GetAccessToken().VIPLevel);
            Assert.False(BaseProcess.IsRegisted);
            Assert.False(BaseProcess.IsCanUseSoft);
        }

        [Fact]
        public void LocalizeStringFormatsWithAndWithoutArguments()
        {
            // With arguments the text is formatted through its placeholders; with none it is
            // returned unchanged.
            Assert.Equal("成功暂停[3]个", BaseProcess.LocalizeString("成功暂停[{0}]个", 3));
            Assert.Equal("确认删除吗？", BaseProcess.LocalizeString("确认删除吗？"));
            Assert.Equal("交易量前30%", BaseProcess.GetCoinIndicantList()[2].TypeName);
        }

        [Fact]
        public void ProgramFolderFilesAreReadWhenPresent()
        {
            string agent = "", service = "";
            // With no odm.dat, the title is empty.
            Assert.Equal("", BaseProcess.GetODMString(ref agent, ref service));
            // odm.dat holds three lines: title, agent and service URL. They are returned as the
            // result and through the two ref parameters.
            BaseProcess.WriteStringToFile(Utils.GetMapPath("odm.dat"), "Title\r\nAgent A\r\nhttp://127.0.0.1:9/\r\n");
            Assert.Equal("Title", BaseProcess.GetODMString(ref agent, ref service));
            Assert.Equal("Agent A", agent);
            Assert.Equal("http://127.0.0.1:9/", service);
            Assert.Equal("", BaseProcess.GetMultiScreen());
        }

        [Fact]
        public void RobotCustConfigReadsRuleArray()
        {
            // ConfigRule keeps the rule array as raw JSON text, and empty input yields "[]" rather
            // than null.
            CoinsRobotConfigCustItemInfo item = BaseProcess.GetRobotConfigCust("{\"UpDirectionType\":2,\"ConfigRule\":[{\"AccountID\":1}]}");
            Assert.Equal(2, item.UpDirectionType);
            Assert.Equal("[{\"AccountID\":1}]", item.ConfigRule);
            Assert.Equal("[]", BaseProcess.GetRobotConfigCust("").ConfigRule);
        }

        [Fact]
        public void HttpRequestPostsAndReturnsEmptyOnFailure()
        {
            HttpListener listener = new HttpListener();
            int port = FreeTcpPort();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread server = new Thread(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                // The reply echoes the method, the content type without its charset parameter, and
                // the body, so one string checks all three.
                byte[] reply = Encoding.UTF8.GetBytes(ctx.Request.HttpMethod + "|" + ctx.Request.ContentType.Split(';')[0] + "|" + body);
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            });
            server.Start();
            try
            {
                // The lowercase "post" is sent as POST with a JSON content type.
                string ret = HttpWebRequestUtils.Request("http://127.0.0.1:" + port + "/x", "post", "{\"token\":\"t\"}", Encoding.UTF8);
                Assert.Equal("POST|application/json|{\"token\":\"t\"}", ret);
            }
            finally
            {
                // Join is bounded so that a request which never arrives cannot hang the test.
                server.Join(5000);
                listener.Stop();
            }
            // The listener is stopped, so the request fails; the call returns "" instead of
            // throwing.
            Assert.Equal("", HttpWebRequestUtils.Request("http://127.0.0.1:" + port + "/x", "get", "", Encoding.UTF8));
        }

        private static int FreeTcpPort()
        {
            // Port 0 makes the system pick a free port, which is released so that HttpListener can
            // bind it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Answers one NTP request on 127.0.0.1 with a clock that runs offsetMs ahead; echoOrigin false
        /// answers with a wrong originate timestamp.
        /// </summary>
        private static Thread NtpResponder(UdpClient udp, double offsetMs, bool echoOrigin)
        {
            Thread t = new Thread(() =>
            {
                IPEndPoint client = new IPEndPoint(IPAddress.Any, 0);
                // Receive blocks until one request arrives; the thread ends after a single reply.
                byte[] req = udp.Receive(ref client);
                byte[] reply = new byte[48];
                // The reply is the standard 48-byte NTP packet. Byte 1 is the stratum, and a
                // nonzero value marks a synchronised server.
                reply[0] = 0x1C; // LI 0, VN 3, Mode 4 (server)
                reply[1] = 2;
                if (echoOrigin)
                {
                    // The originate timestamp at offset 24 echoes the request's transmit timestamp
                    // from offset 40. A client compares the two to match a reply to its request.
                    Array.Copy(req, 40, reply, 24, 8);
                }
                // NTP counts from 1900 UTC. The seconds go in the high 32 bits and the fraction in
                // units of 2^-32 s, so 500 ms gives 0.5 × 4294967296 = 2147483648.
                double ms = (DateTime.UtcNow.AddMilliseconds(offsetMs) - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                ulong seconds = (ulong)(ms / 1000);
                ulong fraction = (ulong)((ms % 1000) * 4294967296.0 / 1000);
                for (int i = 0; i < 4; i++)
                {
                    // The receive (32) and transmit (40) timestamps are written big-endian with
                    // the same server time: i = 0 takes the top byte (shift 24), and i = 3 takes
                    // the lowest.
                    reply[32 + i] = reply[40 + i] = (byte)(seconds >> (24 - 8 * i));
                    reply[36 + i] = reply[44 + i] = (byte)(fraction >> (24 - 8 * i));
                }
                udp.Send(reply, reply.Length, client);
            });
            t.Start();
            return t;
        }

        [Fact]
        public void NtpOffsetIsKeptInTimeDiff()
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                string host = "127.0.0.1:" + ((IPEndPoint)udp.Client.LocalEndPoint).Port;
                NtpResponder(udp, 5000, true);
                // The range allows for round-trip delay on the 5 s offset. The connect call also
                // stores the offset in TimeDiff, and DateTimeUtcNow then adds it.
                long offset = new NTPClient(host).Connect(true, 3000);
                Assert.InRange(offset, 4900, 5100);
                Assert.Equal(offset, BaseProcess.TimeDiff);
                Assert.InRange((BaseProcess.DateTimeUtcNow - DateTime.UtcNow).TotalMilliseconds, 4800, 5200);

                // The same socket answers again, but the originate timestamp does not match.
                // Connect throws, and the earlier offset stays instead of the -60 s one.
                NtpResponder(udp, -60000, false);
                Assert.Throws<InvalidOperationException>(() => new NTPClient(host).Connect(true, 3000));
                Assert.Equal(offset, BaseProcess.TimeDiff);
            }
        }
    }
}
