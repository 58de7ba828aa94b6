/*
 * Exercises the local HTTP control API end to end. Each test points BaseProcess at its own
 * temporary database, saves an RSA key pair, starts HttpProvider on a free loopback port and posts
 * a JSON body with action, ts and sign in the query. The sign is "action=…&ts=…&md5=<MD5 of body>"
 * encrypted with the saved public key. The tests check that a correctly signed request gets ret 0
 * and that bad signatures or an old timestamp get ret 102. They also check that the profit report
 * merges quote coins that differ only in letter case.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using DataProcess;
using Entity;
using FuncUtility;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// The local HTTP control API (HttpProvider) as FrmBoard starts it, with the key pair saved in 基础配置.
    /// </summary>
    public class LocalApiTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets a file name of its own and
        /// starts with an empty database.
        /// </summary>
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "localapi_" + Guid.NewGuid().ToString("N") + ".db");

        public LocalApiTests()
        {
            // Set before any BaseConfig or HttpProvider call so that all reads and writes go to
            // the temporary file.
            BaseProcess.DbFile = dbFile;
        }

        public void Dispose()
        {
            // Cleared before the file is deleted so that later code does not keep pointing at the
            // removed database.
            BaseProcess.DbFile = null;
            File.Delete(dbFile);
        }

        [Fact]
        public void SignedRequestIsAnsweredAndAnyOtherSignatureRefused()
        {
            RSAHelper.RSAKEY key = RSAHelper.GetKey();
            Assert.True(new BaseConfig().Add(new BaseConfigInfo { PubliceKey = key.PublicKey, PrivateKey = key.PrivateKey }));
            // A port known to be free avoids a bind failure when another listener holds a fixed
            // port.
            int port = StandInFixture.FreePort();
            HttpProvider.Init("127.0.0.1", port);
            long now = Utils.Unix_TimeStamp(DateTime.UtcNow);
            string body = "{}";
            Func<long, string, string> post = (ts, sign) =>
            {
                using (WebClient web = new WebClient())
                {
                    // The signature is escaped because characters such as + or / in it would
                    // otherwise change the query string.
                    return web.UploadString("http://127.0.0.1:" + port + "/?action=api_list&ts=" + ts + "&sign=" + Uri.EscapeDataString(sign), body);
                }
            };
            // Binding action, timestamp and body MD5 into the signed text means that altering any
            // one of them invalidates the signature.
            Func<long, string> origin = ts => "action=api_list&ts=" + ts + "&md5=" + Utils.MD5(body);

            JObject answer = JObject.Parse(post(now, RSAHelper.EncryptByPublicKey(origin(now), key.PublicKey)));
            Assert.Equal(0, (int)answer["ret"]);
            Assert.Contains("ba", answer["data"].Select(api => (string)api["ApiCode"]));
            // junk, the same text made with another key pair, and a rightly signed request resent an hour later
            foreach (string sign in new[] { "AAAA", RSAHelper.EncryptByPublicKey(origin(now), RSAHelper.GetKey().PublicKey) })
            {
                Assert.Equal("{\"ret\":102,\"error\":\"invalid signature\"}", post(now, sign));
            }
            // The signature is valid for a timestamp 3600 seconds old, yet it is refused, so the
            // accepted window is under an hour.
            Assert.Equal("{\"ret\":102,\"error\":\"invalid signature\"}", post(now - 3600, RSAHelper.EncryptByPublicKey(origin(now - 3600), key.PublicKey)));
        }

        [Fact]
        public void ProfitReportCountsAQuoteCoinOnceWhateverItsCase()
        {
            RSAHelper.RSAKEY key = RSAHelper.GetKey();
            Assert.True(new BaseConfig().Add(new BaseConfigInfo { PubliceKey = key.PublicKey, PrivateKey = key.PrivateKey }));
            int port = StandInFixture.FreePort();
            HttpProvider.Init("127.0.0.1", port);
            DateTime day = new DateTime(2024, 5, 1);
            // Two 1.5 profits on BTC whose quote coin differs only in case.
            foreach (string coin in new[] { "USDT", "usdt" })
            {
                BaseProcess.InsertEntity("CoinsRecord", new CoinsRecordInfo { ApiCode = "ba", CoinsName = "BTC", EqualCoinName = coin, Status = 2, ProfitsAmt = 1.5m, CreateTime = day.AddHours(10) });
            }
            // Same start and end date selects just that day, and the empty ApiCode still lets the
            // "ba" rows count.
            string body = "{\"ApiCode\":\"\",\"AccountID\":0,\"StartTime\":\"2024-05-01\",\"EndTime\":\"2024-05-01\"}";
            long ts = Utils.Unix_TimeStamp(DateTime.UtcNow);
            string sign = RSAHelper.EncryptByPublicKey("action=query_report&ts=" + ts + "&md5=" + Utils.MD5(body), key.PublicKey);
            using (WebClient web = new WebClient())
            {
                // Expected rows: 1.5 + 1.5 = 3 over 2 bills, once for the day and once in the
                // total, so both spellings fall into one group.
                JObject answer = JObject.Parse(web.UploadString("http://127.0.0.1:" + port + "/?action=query_report&ts=" + ts + "&sign=" + Uri.EscapeDataString(sign), body));
                // one coin: its day and its total, each with both records
                Assert.Equal(new[] { "2024-05-01:3:2", BaseProcess.LocalizeString("合计") + ":3:2" },
                    answer["list"].Select(row => row["DateString"] + ":" + (decimal)row["ProfitsAmt"] + ":" + row["BillCount"]));
            }
        }
    }
}
