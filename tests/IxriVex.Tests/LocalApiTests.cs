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
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "localapi_" + Guid.NewGuid().ToString("N") + ".db");

        public LocalApiTests()
        {
            BaseProcess.DbFile = dbFile;
        }

        public void Dispose()
        {
            BaseProcess.DbFile = null;
            File.Delete(dbFile);
        }

        [Fact]
        public void SignedRequestIsAnsweredAndAnyOtherSignatureRefused()
        {
            RSAHelper.RSAKEY key = RSAHelper.GetKey();
            Assert.True(new BaseConfig().Add(new BaseConfigInfo { PubliceKey = key.PublicKey, PrivateKey = key.PrivateKey }));
            int port = StandInFixture.FreePort();
            HttpProvider.Init("127.0.0.1", port);
            string body = "{}", origin = "action=api_list&ts=1&md5=" + Utils.MD5(body);
            Func<string, string> post = sign =>
            {
                using (WebClient web = new WebClient())
                {
                    return web.UploadString("http://127.0.0.1:" + port + "/?action=api_list&ts=1&sign=" + Uri.EscapeDataString(sign), body);
                }
            };

            JObject answer = JObject.Parse(post(RSAHelper.EncryptByPublicKey(origin, key.PublicKey)));
            Assert.Equal(0, (int)answer["ret"]);
            Assert.Contains("ba", answer["data"].Select(api => (string)api["ApiCode"]));
            // junk, and the same text made with another key pair
            foreach (string sign in new[] { "AAAA", RSAHelper.EncryptByPublicKey(origin, RSAHelper.GetKey().PublicKey) })
            {
                Assert.Equal("{\"ret\":102,\"error\":\"invalid signature\"}", post(sign));
            }
        }
    }
}
