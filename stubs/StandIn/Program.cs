// Stand-in: this program stands in for the exchanges' servers (the spot and contract REST APIs the adapters in
// DataProcess call); it is not their code. Every answer is made from the in-memory state in Market.
//
//   mono StandIn.exe <port> [--seed N] [--balances USDT=10000,BTC=1,ETH=10] [--broker CODE]
//
// It listens on http://127.0.0.1:<port>/. The first path segment names the exchange by its api code
// (/ba/api/v3/..., /hb/v1/...), so ApiUrl_<code> is set to http://127.0.0.1:<port>/<code>.
// Each exchange is one Exchange subclass in its own file, registered in Routes under its code; a new
// exchange (or the futures or vendor endpoints) is one more file and one more Routes line.
// Accounts are keyed by API key: a new key opens an account with the --balances; the key's secret is
// the key followed by "-secret", its passphrase the key followed by "-pass".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: StandIn.exe <port> [--seed N] [--balances USDT=10000,BTC=1] [--broker CODE]");
                return;
            }
            Server server = Server.FromArgs(args);
            server.Start();
            Console.WriteLine("StandIn listening on http://127.0.0.1:" + server.Port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>
    /// The HTTP server: routes each request by its first path segment to an Exchange, and moves every
    /// market one step of its walk each half second.
    /// </summary>
    public class Server
    {
        public readonly int Port;
        public readonly Dictionary<string, Exchange> Routes = new Dictionary<string, Exchange>(StringComparer.OrdinalIgnoreCase);
        private readonly HttpListener listener = new HttpListener();
        private Timer timer;
        private NtpResponder ntp;

        public Server(int port, int seed, string balances, string broker)
        {
            Port = port;
            Dictionary<string, decimal> start = Market.ParseBalances(balances);
            Routes["ba"] = new Binance(new Market(seed + 1, start), broker);
            Routes["hb"] = new Huobi(new Market(seed + 2, start));
            Routes["hb2"] = new Huobi(new Market(seed + 3, start));
            Routes["lx"] = new LBank(new Market(seed + 4, start));
            Routes["fc"] = new FCoin(new Market(seed + 5, start));
            Routes["zb"] = new ZB(new Market(seed + 6, start));
            Routes["ok"] = new OKEx(new Market(seed + 7, start));
            FuturesExchange.Register(Routes, seed, start, broker);
            Routes["vendor"] = new Vendor(Routes);
        }

        public static Server FromArgs(string[] args)
        {
            string seed = "1", balances = "USDT=10000,BTC=1,ETH=10", broker = "STANDIN";
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--seed") seed = args[i + 1];
                else if (args[i] == "--balances") balances = args[i + 1];
                else if (args[i] == "--broker") broker = args[i + 1];
            }
            return new Server(int.Parse(args[0]), int.Parse(seed), balances, broker);
        }

        public void Start()
        {
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            ntp = new NtpResponder(Port);
            new Thread(Loop) { IsBackground = true }.Start();
            timer = new Timer(o =>
            {
                foreach (Exchange e in Routes.Values)
                {
                    lock (e.Market) e.Step();
                }
            }, null, 500, 500);
        }

        public void Stop()
        {
            timer.Dispose();
            ntp.Stop();
            listener.Close();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(o => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            Reply reply = null;
            try
            {
                Req r = new Req(ctx.Request);
                Exchange ex;
                if (Routes.TryGetValue(r.Prefix, out ex))
                {
                    lock (ex.Market) reply = ex.Handle(r);
                }
                reply = reply ?? new Reply(404, new JObject { { "error", "no such endpoint" } });
            }
            catch (Exception e)
            {
                reply = new Reply(500, new JObject { { "error", e.Message } });
            }
            byte[] data = Encoding.UTF8.GetBytes(reply.Body.ToString(Formatting.None));
            ctx.Response.StatusCode = reply.Status;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }

    /// <summary>
    /// One request. Path is the part after the exchange segment; Route is "METHOD path" with numeric
    /// segments written {id} (the last one is in Id). PathAndQuery is the raw path with its query, as signed. Query holds the query string and form fields,
    /// Json a JSON body.
    /// </summary>
    public class Req
    {
        public string Method, Prefix, Path, Route, Id, RawPath, RawQuery, PathAndQuery, Host, Body;
        public NameValueCollection Query, Headers;
        public JObject Json;

        public Req(HttpListenerRequest r)
        {
            Method = r.HttpMethod;
            Headers = r.Headers;
            Host = (r.Headers["Host"] ?? "").ToLower();
            string raw = r.RawUrl;
            int q = raw.IndexOf('?');
            RawPath = q < 0 ? raw : raw.Substring(0, q);
            RawQuery = q < 0 ? "" : raw.Substring(q + 1);
            PathAndQuery = RawPath + (RawQuery == "" ? "" : "?" + RawQuery);
            int slash = RawPath.IndexOf('/', 1);
            Prefix = slash < 0 ? RawPath.Trim('/') : RawPath.Substring(1, slash - 1);
            Path = slash < 0 ? "/" : RawPath.Substring(slash);
            Route = Method + " " + Regex.Replace(Path, @"/(\d+)(?=/|$)", m => { Id = m.Groups[1].Value; return "/{id}"; });
            using (StreamReader sr = new StreamReader(r.InputStream, Encoding.UTF8))
            {
                Body = sr.ReadToEnd();
            }
            Query = HttpUtility.ParseQueryString(RawQuery);
            if (Body.StartsWith("{"))
            {
                Json = JObject.Parse(Body);
            }
            else if (Body != "")
            {
                Query.Add(HttpUtility.ParseQueryString(Body));
            }
        }

        /// <summary>
        /// A parameter from the query, the form or the JSON body
        /// </summary>
        public string this[string name]
        {
            get { return Query[name] ?? (Json == null ? null : (string)Json[name]); }
        }

        public string Header(string name)
        {
            return Headers[name] ?? "";
        }
    }

    public class Reply
    {
        public int Status;
        public JToken Body;

        public Reply(int status, JToken body)
        {
            Status = status;
            Body = body;
        }
    }

    /// <summary>
    /// One exchange's endpoints over its Market. Handle returns null for a path it does not answer.
    /// </summary>
    public abstract class Exchange
    {
        public Market Market;

        public abstract Reply Handle(Req r);

        /// <summary>
        /// One step of the market's walk (the futures exchanges also fill their crossed orders)
        /// </summary>
        public virtual void Step() { Market.Step(); }

        public static string Secret(string key) { return key + "-secret"; }

        public static string Passphrase(string key) { return key + "-pass"; }

        protected static Reply Ok(JToken body) { return new Reply(200, body); }

        protected static string N(decimal d) { return d.ToString("0.############", CultureInfo.InvariantCulture); }

        protected static decimal D(string s)
        {
            decimal d;
            return decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        protected static long Ms() { return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds; }

        protected static string Hex(byte[] bytes) { return string.Concat(bytes.Select(b => b.ToString("x2"))); }

        protected static byte[] Hmac(string algorithm, string key, string data)
        {
            byte[] k = Encoding.UTF8.GetBytes(key);
            HMAC h = algorithm == "SHA1" ? new HMACSHA1(k) : algorithm == "MD5" ? (HMAC)new HMACMD5(k) : new HMACSHA256(k);
            using (h) return h.ComputeHash(Encoding.UTF8.GetBytes(data));
        }

        /// <summary>
        /// Parameters sorted by name (ordinal), without the skipped ones
        /// </summary>
        protected static IEnumerable<KeyValuePair<string, string>> Sorted(NameValueCollection ps, params string[] skip)
        {
            return ps.AllKeys.Where(k => k != null && !skip.Contains(k)).OrderBy(k => k, StringComparer.Ordinal).Select(k => new KeyValuePair<string, string>(k, ps[k]));
        }

        protected static string Join(IEnumerable<KeyValuePair<string, string>> ps, bool encode)
        {
            return string.Join("&", ps.Select(kv => kv.Key + "=" + (encode ? Uri.EscapeDataString(kv.Value) : kv.Value)));
        }

        /// <summary>
        /// One side of the book as [[price, amount], ...], numbers or text
        /// </summary>
        protected JArray Levels(Pair p, bool bids, int n, bool asText)
        {
            return new JArray(Market.Book(p, bids, n).Select(l => asText ? new JArray(N(l[0]), N(l[1])) : new JArray(l[0], l[1])));
        }

        /// <summary>
        /// The coins an account holds, with free and locked amounts
        /// </summary>
        protected static IEnumerable<string> Coins(Account a)
        {
            return a.Free.Keys.Union(a.Locked.Keys).Distinct();
        }
    }
}
