/*
 * Measures the local clock's offset from an NTP server with a single UDP request and reply. The
 * constructor settles host and port. Connect sends a client packet stamped with the local send
 * time, checks that the reply comes from a server and echoes that stamp, then combines the four
 * timestamps into an offset. ReadTimestamp and WriteTimestamp convert between DateTime and the
 * 64-bit NTP format of seconds since 1900 plus a 32-bit fraction.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace DataProcess
{
    /// <summary>
    /// NTP客户端: 向时间服务器询问时间, 测出本机时钟的偏差并保存在BaseProcess.TimeDiff;
    /// 从不修改本机时钟
    /// </summary>
    public class NTPClient
    {
        private static readonly DateTime NtpEpoch = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 时间服务器设置(App.config的NtpServer, 可带端口); 设置时代替程序指定的服务器
        /// </summary>
        public static string Server = System.Configuration.ConfigurationManager.AppSettings["NtpServer"];

        private readonly string host;
        private readonly int port = 123;

        /// <summary>
        /// host为服务器名, 可带端口("host:port"), 默认端口123
        /// </summary>
        public NTPClient(string host)
        {
            // A configured server replaces the host passed in, for every instance.
            if (!string.IsNullOrEmpty(Server))
            {
                host = Server;
            }
            // Only a colon after position 0 counts. For example name:1234 gives port 1234 and host
            // name; a non-numeric port makes int.Parse throw.
            int colon = host.LastIndexOf(':');
            if (colon > 0)
            {
                this.port = int.Parse(host.Substring(colon + 1));
                host = host.Substring(0, colon);
            }
            this.host = host;
        }

        /// <summary>
        /// 询问一次服务器时间, 返回本机时钟的偏差(毫秒, 服务器时间减本机时间);
        /// updateTimeDiff为true时存入BaseProcess.TimeDiff。超时或应答无效时抛出异常。
        /// </summary>
        public long Connect(bool updateTimeDiff, int timeout)
        {
            byte[] request = new byte[48];
            // LI=0, VN=3, Mode=3(客户端)
            request[0] = 0x1B;
            using (UdpClient udp = new UdpClient(host, port))
            {
                // A reply not received within timeout milliseconds makes Receive throw a
                // SocketException.
                udp.Client.ReceiveTimeout = timeout;
                DateTime t1 = DateTime.UtcNow;
                // The send time goes into the transmit field at offset 40, which the server copies
                // back as the originate timestamp.
                WriteTimestamp(request, 40, t1);
                udp.Send(request, request.Length);
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] reply = udp.Receive(ref remote);
                DateTime t4 = DateTime.UtcNow;
                // The low three bits of the first byte hold the mode, and mode 4 is a server
                // reply.
                if (reply.Length < 48 || (reply[0] & 0x07) != 4)
                {
                    throw new InvalidOperationException("NTP: not a server reply");
                }
                for (int i = 0; i < 8; i++)
                {
                    // 应答的原始时间戳须与请求的发送时间戳相同
                    if (reply[24 + i] != request[40 + i])
                    {
                        throw new InvalidOperationException("NTP: reply does not answer this request");
                    }
                }
                // Offsets 32 and 40 hold the server's receive and transmit times.
                DateTime t2 = ReadTimestamp(reply, 32);
                DateTime t3 = ReadTimestamp(reply, 40);
                // The offset is the average of the two one-way differences. For example, local
                // send 1000 ms, server receive 1500, server transmit 1510 and local receive 1030
                // give (500 + 480) / 2 = 490 ms.
                long offset = (long)(((t2 - t1).TotalMilliseconds + (t3 - t4).TotalMilliseconds) / 2);
                if (updateTimeDiff)
                {
                    BaseProcess.TimeDiff = offset;
                }
                return offset;
            }
        }

        private static DateTime ReadTimestamp(byte[] data, int offset)
        {
            ulong seconds = ((ulong)data[offset] << 24) | ((ulong)data[offset + 1] << 16) | ((ulong)data[offset + 2] << 8) | data[offset + 3];
            ulong fraction = ((ulong)data[offset + 4] << 24) | ((ulong)data[offset + 5] << 16) | ((ulong)data[offset + 6] << 8) | data[offset + 7];
            // The fraction counts units of 1/2^32 second, so it is scaled to milliseconds before
            // being added.
            return NtpEpoch.AddMilliseconds(seconds * 1000.0 + fraction * 1000.0 / 0x100000000L);
        }

        private static void WriteTimestamp(byte[] data, int offset, DateTime utc)
        {
            double ms = (utc - NtpEpoch).TotalMilliseconds;
            ulong seconds = (ulong)(ms / 1000);
            // The sub-second milliseconds are scaled to a 2^32 fraction, and both fields are
            // written most significant byte first.
            ulong fraction = (ulong)((ms % 1000) * 0x100000000L / 1000);
            for (int i = 0; i < 4; i++)
            {
                data[offset + i] = (byte)(seconds >> (24 - 8 * i));
                data[offset + 4 + i] = (byte)(fraction >> (24 - 8 * i));
            }
        }
    }
}
