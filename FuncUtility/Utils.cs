/*
 * Static helpers shared across the program: lenient conversions that fall back to 0, an empty
 * string or DateTime.MinValue instead of throwing, decimal rounding, Unix-second timestamps, paths
 * under the application directory, an MD5 hex digest, two format checks and DES text encryption.
 * GetInt, GetLong and the string extensions all route through GetDecimal, so they accept the same
 * invariant-culture number text. DesEncrypt and DesDecrypt share CreateDes, so both sides need
 * keys whose first eight UTF-8 bytes match.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace FuncUtility
{
    /// <summary>
    /// 通用工具: 数字转换, 精度, 时间戳, 路径, 摘要与DES加解密
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 模板导出/导入文件的DES密钥
        /// </summary>
        public static string DesKey = "IxVxTplK";

        /// <summary>
        /// 新的全局唯一编号(32位十六进制)
        /// </summary>
        public static string GID
        {
            // The "N" format gives 32 hex digits without hyphens.
            get { return Guid.NewGuid().ToString("N"); }
        }

        /// <summary>
        /// 转为decimal, 空值或无法识别的文本为0
        /// </summary>
        public static decimal GetDecimal(object obj)
        {
            if (obj == null || obj == DBNull.Value)
            {
                return 0;
            }
            if (obj is decimal)
            {
                // A boxed decimal is returned directly, so no precision is lost through string
                // formatting.
                return (decimal)obj;
            }
            decimal ret;
            // Invariant culture plus Float style accepts "1.5e2" as 150 but rejects a comma
            // separator, so "1,5" yields 0.
            if (decimal.TryParse(Convert.ToString(obj, CultureInfo.InvariantCulture).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
            {
                return ret;
            }
            return 0;
        }

        public static decimal GetDecimal(this string str)
        {
            // Casting to object selects the general overload instead of recursing into this
            // extension.
            return GetDecimal((object)str);
        }

        /// <summary>
        /// 转为int, 小数部分舍去, 空值、无法识别或越界为0
        /// </summary>
        public static int GetInt(object obj)
        {
            // Truncation goes toward zero, so "-2.9" gives -2 and "3.99" gives 3; out-of-range
            // values such as 3000000000 give 0 instead of wrapping.
            decimal d = Math.Truncate(GetDecimal(obj));
            return (d > int.MaxValue || d < int.MinValue) ? 0 : (int)d;
        }

        /// <summary>
        /// 转为long, 小数部分舍去, 空值、无法识别或越界为0
        /// </summary>
        public static long GetLong(object obj)
        {
            decimal d = Math.Truncate(GetDecimal(obj));
            return (d > long.MaxValue || d < long.MinValue) ? 0 : (long)d;
        }

        public static long GetLong(this string str)
        {
            return GetLong((object)str);
        }

        /// <summary>
        /// 去掉首尾空白, null为空串
        /// </summary>
        public static string SafeString(object obj)
        {
            return obj == null ? "" : obj.ToString().Trim();
        }

        /// <summary>
        /// 精度四舍五入(与Entity.BaseEntity相同的规则)
        /// </summary>
        public static decimal RoundDecimal(this decimal dec, int digits)
        {
            // AwayFromZero turns 2.345 at 2 digits into 2.35 and -2.345 into -2.35, where the
            // default banker's rounding gives 2.34.
            return Math.Round(dec, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 下舍(与Entity.BaseEntity相同的规则)
        /// </summary>
        public static decimal RoundDecimalDrop(decimal dec, int digits)
        {
            // Flooring after scaling goes toward negative infinity: 1.23456 at 4 digits is
            // floor(12345.6)/10000 = 1.2345, while -1.23456 becomes -1.2346; dec times 10^digits
            // must fit in a decimal or the multiplication throws.
            return (Decimal)Math.Floor(dec * (decimal)Math.Pow(10, digits))
                / (decimal)Math.Pow(10, digits);
        }

        /// <summary>
        /// Subtracting from this epoch ignores DateTimeKind, so callers of Unix_TimeStamp must pass
        /// a time that is already UTC.
        /// </summary>
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// UTC时间转为Unix时间戳(秒)
        /// </summary>
        public static long Unix_TimeStamp(this DateTime utcTime)
        {
            // The cast drops fractional seconds toward zero, and times before 1970 give negative
            // values.
            return (long)(utcTime - UnixEpoch).TotalSeconds;
        }

        /// <summary>
        /// Unix时间戳(秒)转为UTC时间
        /// </summary>
        public static DateTime From_UnixTime(long unixTime)
        {
            return UnixEpoch.AddSeconds(unixTime);
        }

        /// <summary>
        /// 文本转为时间, 无法识别为DateTime.MinValue
        /// </summary>
        public static DateTime GetDateTimeFromString(string str)
        {
            DateTime ret;
            if (str != null && DateTime.TryParse(str.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out ret))
            {
                return ret;
            }
            // Callers detect failure by comparing with DateTime.MinValue instead of catching an
            // exception.
            return DateTime.MinValue;
        }

        /// <summary>
        /// 程序目录下的路径
        /// </summary>
        public static string GetMapPath(string relativePath)
        {
            // Leading slashes are stripped because Path.Combine treats a rooted second argument as
            // the whole path and would drop the base directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath.TrimStart('/', '\\'));
        }

        /// <summary>
        /// UTF-8文本的MD5(大写十六进制)
        /// </summary>
        public static string MD5(string str)
        {
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // X2 gives two uppercase hex digits per byte, 32 characters for the 16-byte
                    // hash.
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        public static bool IsValidEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[\w\.\-+]+@[\w\-]+(\.[\w\-]+)+$");
        }

        public static bool IsValidMobile(string mobile)
        {
            // The whole text must be eleven digits: first 1, second 3 to 9.
            return mobile != null && Regex.IsMatch(mobile, @"^1[3-9]\d{9}$");
        }

        private static DESCryptoServiceProvider CreateDes(string key)
        {
            byte[] keyBytes = new byte[8];
            byte[] src = Encoding.UTF8.GetBytes(key ?? "");
            // The key text is cut or zero-padded to the 8 bytes DES needs: a 10-byte key uses its
            // first 8 and a 3-byte key gets five trailing zeros; the same bytes serve as key and
            // IV, so each side needs only the key string.
            Array.Copy(src, keyBytes, Math.Min(8, src.Length));
            return new DESCryptoServiceProvider { Key = keyBytes, IV = keyBytes };
        }

        /// <summary>
        /// DES加密(密钥取前8字节, CBC, 输出Base64)
        /// </summary>
        public static string DesEncrypt(string text, string key)
        {
            using (DESCryptoServiceProvider des = CreateDes(key))
            using (ICryptoTransform enc = des.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text ?? "");
                // The provider defaults are CBC with PKCS7 padding, so the bytes before Base64 are
                // always a multiple of 8, even for empty text.
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// DES解密, DesEncrypt的逆运算; 密钥不符或内容损坏时抛出异常
        /// </summary>
        public static string DesDecrypt(string text, string key)
        {
            using (DESCryptoServiceProvider des = CreateDes(key))
            using (ICryptoTransform dec = des.CreateDecryptor())
            {
                // Trim allows surrounding whitespace or line breaks, as in text read from a file;
                // null text throws here.
                byte[] data = Convert.FromBase64String(text.Trim());
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
