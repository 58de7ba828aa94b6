/*
 * Wraps RSACryptoServiceProvider for text: keys travel as .NET XML key strings, plaintext is UTF-8
 * and ciphertext is Base64 of fixed-size RSA blocks joined end to end. EncryptByPublicKey splits
 * the input into chunks small enough for PKCS#1 v1.5 padding, and DecryptByPrivateKey reverses it
 * block by block. DecryptByPublicKey skips the provider's decrypt: it exports the modulus and
 * exponent, runs modular exponentiation with BigInteger and strips type 1 padding by hand. The two
 * private byte-order helpers are needed because BigInteger is little-endian while RSA parameters
 * are big-endian.
 */
using System;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;

namespace FuncUtility
{
    /// <summary>
    /// RSA加解密; 密钥为.NET的XML格式文本, 密文为Base64, 长文本按块处理
    /// </summary>
    public static class RSAHelper
    {
        /// <summary>
        /// Both members hold XML key documents; the private form also carries the modulus and
        /// exponent, so it can be passed where a public key is read.
        /// </summary>
        public class RSAKEY
        {
            public string PublicKey { get; set; }
            public string PrivateKey { get; set; }
        }

        /// <summary>
        /// 生成一对新的密钥
        /// </summary>
        public static RSAKEY GetKey()
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                // The XML exports are plain strings, so they stay usable after the provider is
                // disposed.
                return new RSAKEY { PublicKey = rsa.ToXmlString(false), PrivateKey = rsa.ToXmlString(true) };
            }
        }

        /// <summary>
        /// 公钥加密(PKCS#1 v1.5)
        /// </summary>
        public static string EncryptByPublicKey(string text, string publicKey)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKey);
                // PKCS#1 v1.5 padding takes 11 bytes per block, so a 1024-bit key (128 bytes)
                // carries at most 117 plaintext bytes; 250 UTF-8 bytes become chunks of 117, 117
                // and 16, each encrypting to 128 bytes, 384 in total.
                int blockSize = rsa.KeySize / 8 - 11;
                byte[] data = Encoding.UTF8.GetBytes(text ?? "");
                using (MemoryStream ms = new MemoryStream())
                {
                    // The i == 0 clause makes empty input run once and encrypt a zero-length
                    // chunk, so the result is one full block and never an empty string.
                    for (int i = 0; i < data.Length || i == 0; i += blockSize)
                    {
                        byte[] block = new byte[Math.Min(blockSize, data.Length - i)];
                        Array.Copy(data, i, block, 0, block.Length);
                        byte[] enc = rsa.Encrypt(block, false);
                        ms.Write(enc, 0, enc.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// 私钥解密, EncryptByPublicKey的逆运算; 不是此密钥对的密文时返回空串
        /// </summary>
        public static string DecryptByPrivateKey(string text, string privateKey)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(privateKey);
                // Each ciphertext block is exactly the key size in bytes, matching what
                // EncryptByPublicKey writes.
                int blockSize = rsa.KeySize / 8;
                try
                {
                    byte[] data = Convert.FromBase64String(text);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        for (int i = 0; i < data.Length; i += blockSize)
                        {
                            byte[] block = new byte[blockSize];
                            // If the data length is not a multiple of the block size, Array.Copy
                            // throws ArgumentException on the last block, and the filter below
                            // turns it into an empty result.
                            Array.Copy(data, i, block, 0, blockSize);
                            byte[] dec = rsa.Decrypt(block, false);
                            ms.Write(dec, 0, dec.Length);
                        }
                        return Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is CryptographicException)
                {
                    // Bad Base64, null text (ArgumentNullException is an ArgumentException), a
                    // truncated length and blocks from another key all return an empty string,
                    // which is also what an encrypted empty plaintext decrypts to.
                    return "";
                }
            }
        }

        /// <summary>
        /// 公钥解密: 还原私钥加密(PKCS#1 v1.5 类型1填充)的内容
        /// </summary>
        public static string DecryptByPublicKey(string text, string publicKey)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKey);
                RSAParameters p = rsa.ExportParameters(false);
                BigInteger n = FromBigEndian(p.Modulus);
                BigInteger e = FromBigEndian(p.Exponent);
                // The modulus length in bytes is the block size, 128 for a 1024-bit key.
                int blockSize = p.Modulus.Length;
                byte[] data = Convert.FromBase64String(text);
                using (MemoryStream ms = new MemoryStream())
                {
                    for (int i = 0; i < data.Length; i += blockSize)
                    {
                        byte[] block = new byte[blockSize];
                        Array.Copy(data, i, block, 0, blockSize);
                        // This computes block^e mod n and writes it into a fixed-width big-endian
                        // buffer, so the leading zero byte of the encoded message is kept and
                        // em[0] can be checked.
                        byte[] em = ToBigEndian(BigInteger.ModPow(FromBigEndian(block), e, n), blockSize);
                        // EM = 00 01 FF..FF 00 M
                        if (em[0] != 0 || em[1] != 1)
                        {
                            throw new CryptographicException("bad padding");
                        }
                        // The search starts at index 2 to skip the 00 01 header; the first zero
                        // after the FF run ends the padding.
                        int sep = Array.IndexOf(em, (byte)0, 2);
                        if (sep < 0)
                        {
                            // Unlike DecryptByPrivateKey, padding errors here throw instead of
                            // returning an empty string.
                            throw new CryptographicException("bad padding");
                        }
                        // Only the bytes after the separator are plaintext.
                        ms.Write(em, sep + 1, em.Length - sep - 1);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses big-endian bytes into the little-endian order BigInteger reads; the extra zero
        /// at the end becomes the most significant byte and keeps the value non-negative even when
        /// the top input byte is 0x80 or above.
        /// </summary>
        private static BigInteger FromBigEndian(byte[] bytes)
        {
            byte[] le = new byte[bytes.Length + 1];
            for (int i = 0; i < bytes.Length; i++)
            {
                le[i] = bytes[bytes.Length - 1 - i];
            }
            return new BigInteger(le);
        }

        private static byte[] ToBigEndian(BigInteger value, int length)
        {
            // ToByteArray may add a trailing zero sign byte; the i < length guard drops it, and
            // shorter values are right-aligned with leading zeros.
            byte[] le = value.ToByteArray();
            byte[] be = new byte[length];
            for (int i = 0; i < length && i < le.Length; i++)
            {
                be[length - 1 - i] = le[i];
            }
            return be;
        }
    }
}
