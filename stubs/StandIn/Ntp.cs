// Stand-in: answers NTP (the time servers the program asks in FrmMain's time-sync thread) on UDP at
// 127.0.0.1 and the server's port number, with this machine's clock; it is not a time server's code.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIn
{
    public class NtpResponder
    {
        private readonly UdpClient udp;

        public NtpResponder(int port)
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            udp.Close();
        }

        private void Loop()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] req;
                try { req = udp.Receive(ref from); }
                catch (Exception) { return; }
                if (req.Length < 48) continue;
                byte[] reply = new byte[48];
                reply[0] = 0x1C; // LI 0, version 3, mode 4 (server)
                reply[1] = 1;    // stratum 1
                Array.Copy(req, 40, reply, 24, 8); // originate = the client's transmit time
                byte[] now = Stamp(DateTime.UtcNow);
                Array.Copy(now, 0, reply, 32, 8);  // receive
                Array.Copy(now, 0, reply, 40, 8);  // transmit
                try { udp.Send(reply, reply.Length, from); }
                catch (Exception) { return; }
            }
        }

        private static byte[] Stamp(DateTime utc)
        {
            double seconds = (utc - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            ulong whole = (ulong)Math.Floor(seconds);
            ulong fraction = (ulong)((seconds - Math.Floor(seconds)) * 4294967296.0);
            ulong value = (whole << 32) | fraction;
            byte[] b = new byte[8];
            for (int i = 0; i < 8; i++) b[i] = (byte)(value >> (56 - 8 * i));
            return b;
        }
    }
}
