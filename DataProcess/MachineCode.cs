/*
 * Derives a stable identifier for the host by hashing its system ID, machine name and processor
 * count, then formats the hash as eight dash-separated groups. The result is computed on first use
 * and cached in a static field for the life of the process.
 */
using System;
using System.IO;
using FuncUtility;
using Microsoft.Win32;

namespace DataProcess
{
    /// <summary>
    /// 机器码: 由本机的系统标识(Windows的MachineGuid或Linux的machine-id)、机器名与处理器数算出,
    /// 同一台机器上不变
    /// </summary>
    public class MachineCode
    {
        /// <summary>
        /// Holds the formatted code after the first call, so later calls return it without
        /// rereading files or the registry.
        /// </summary>
        private static string _Code;

        /// <summary>
        /// 机器码, 形如 XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX
        /// </summary>
        public static string GetMachineCodeStringV2()
        {
            if (_Code == null)
            {
                string hash = Utils.MD5(GetSystemID() + "|" + Environment.MachineName + "|" + Environment.ProcessorCount);
                string[] parts = new string[8];
                for (int i = 0; i < 8; i++)
                {
                    // Takes the first 32 characters of the hash in blocks of four, so Utils.MD5
                    // must return at least 32 characters.
                    parts[i] = hash.Substring(i * 4, 4);
                }
                _Code = string.Join("-", parts);
            }
            return _Code;
        }

        private static string GetSystemID()
        {
            // The Linux machine-id files are checked before the Windows registry on every
            // platform, and the first file that exists wins.
            foreach (string file in new string[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                if (File.Exists(file))
                {
                    return File.ReadAllText(file).Trim();
                }
            }
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                {
                    object guid = key == null ? null : key.GetValue("MachineGuid");
                    if (guid != null)
                    {
                        return guid.ToString();
                    }
                }
            }
            return "";
        }
    }
}
