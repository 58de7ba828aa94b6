/*
 * Tests for the FuncUtility helpers: number parsing that falls back to zero, two rounding rules,
 * Unix time conversion, and DES and RSA round trips. The RSA test also checks decryption of a
 * block signed with the private key. The framework provider does not expose raw private-key
 * encryption, so the test builds that block by hand: it lays out the PKCS#1 type 1 padding and
 * raises it to the private exponent with BigInteger. The two private helpers handle the byte order
 * between RSA's big-endian numbers and BigInteger's little-endian form.
 */
using System;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using FuncUtility;
using Xunit;

namespace IxriVex.Tests
{
    public class FuncUtilityTests
    {
        [Fact]
        public void NumberParsingGivesZeroForBadOrEmptyInput()
        {
            Assert.Equal(0m, Utils.GetDecimal(null));
            Assert.Equal(0m, Utils.GetDecimal(""));
            Assert.Equal(0m, Utils.GetDecimal("abc"));
            Assert.Equal(0m, Utils.GetDecimal(DBNull.Value));
            // Exponent notation is accepted, so "1E-05" parses to 0.00001.
            Assert.Equal(0.00001m, "1E-05".GetDecimal());
            Assert.Equal(-12.5m, Utils.GetDecimal(" -12.5 "));
            Assert.Equal(0, Utils.GetInt("x1"));
            // Decimal text is truncated for ints ("3.9" gives 3), and values beyond the Int32
            // range give 0 rather than overflowing.
            Assert.Equal(3, Utils.GetInt("3.9"));
            Assert.Equal(0, Utils.GetInt("99999999999"));
            Assert.Equal(1600000000L, "1600000000".GetLong());
            Assert.Equal(0L, Utils.GetLong(null));
        }

        [Fact]
        public void RoundingRulesMatchTheEntities()
        {
            // RoundDecimal rounds halves away from zero: 2.345 gives 2.35 and -2.345 gives -2.35.
            Assert.Equal(2.35m, Utils.RoundDecimal(2.345m, 2));
            Assert.Equal(-2.35m, Utils.RoundDecimal(-2.345m, 2));
            Assert.Equal(1.23m, Utils.RoundDecimalDrop(1.239m, 2));
            // RoundDecimalDrop rounds towards negative infinity: 1.239 gives 1.23, but -1.231
            // gives -1.24.
            Assert.Equal(-1.24m, Utils.RoundDecimalDrop(-1.231m, 2));
            // Both copies of the drop rule must agree.
            Assert.Equal(Entity.BaseEntity.RoundDecimalDrop(0.987654m, 4), Utils.RoundDecimalDrop(0.987654m, 4));
        }

        [Fact]
        public void UnixTimeRoundTrips()
        {
            DateTime t = new DateTime(2020, 9, 13, 12, 26, 40, DateTimeKind.Utc);
            // The conversion works both ways for a UTC time, and an unparseable string gives
            // DateTime.MinValue.
            Assert.Equal(1600000000L, t.Unix_TimeStamp());
            Assert.Equal(t, Utils.From_UnixTime(1600000000L));
            Assert.Equal(DateTime.MinValue, Utils.GetDateTimeFromString("not a date"));
            Assert.Equal(new DateTime(2021, 3, 4), Utils.GetDateTimeFromString("2021-03-04"));
        }

        [Fact]
        public void DesRoundTripsAndRejectsAnotherKey()
        {
            string text = "{\"CoinsTemplateName\":\"网格\"}";
            string enc = Utils.DesEncrypt(text, Utils.DesKey);
            Assert.NotEqual(text, enc);
            Assert.Equal(text, Utils.DesDecrypt(enc, Utils.DesKey));
            // Decrypting with a different key throws instead of returning garbled text.
            Assert.ThrowsAny<Exception>(() => Utils.DesDecrypt(enc, "otherkey"));
        }

        [Fact]
        public void RsaRoundTripsBothWays()
        {
            RSAHelper.RSAKEY key = RSAHelper.GetKey();
            // Over 300 bytes exceeds a single PKCS#1 block for 1024- and 2048-bit keys, so the
            // round trip covers input longer than one block.
            string longText = new string('x', 300) + "|1600000000";
            Assert.Equal(longText, RSAHelper.DecryptByPrivateKey(RSAHelper.EncryptByPublicKey(longText, key.PublicKey), key.PrivateKey));

            // what the private key encrypted (PKCS#1 type 1), as the vendor's balance reply is
            string balance = "123.45";
            Assert.Equal(balance, RSAHelper.DecryptByPublicKey(EncryptByPrivateKey(balance, key.PrivateKey), key.PublicKey));
        }

        private static string EncryptByPrivateKey(string text, string privateKey)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(privateKey);
                RSAParameters p = rsa.ExportParameters(true);
                // k is the modulus length in bytes. The encoded block is 00 01 FF…FF 00 M, exactly
                // k bytes long. With k = 128 and a 6-byte message, the FF bytes run from index 2
                // to 120, index 121 stays 00, and the message fills 122–127.
                int k = p.Modulus.Length;
                byte[] m = Encoding.UTF8.GetBytes(text);
                byte[] em = new byte[k];
                em[1] = 1;
                for (int i = 2; i < k - m.Length - 1; i++) em[i] = 0xFF;
                Array.Copy(m, 0, em, k - m.Length, m.Length);
                // Raising the block to the private exponent d modulo n is the raw private-key
                // operation.
                BigInteger c = BigInteger.ModPow(Big(em), Big(p.D), Big(p.Modulus));
                byte[] le = c.ToByteArray();
                byte[] be = new byte[k];
                // ToByteArray is little-endian and may carry an extra sign byte. Reversing into k
                // bytes restores big-endian order, left-pads short results with zeros and drops
                // the sign byte.
                for (int i = 0; i < k && i < le.Length; i++) be[k - 1 - i] = le[i];
                return Convert.ToBase64String(be);
            }
        }

        private static BigInteger Big(byte[] be)
        {
            // The extra top byte stays 0, so BigInteger reads the reversed bytes as a positive
            // number even when the first big-endian byte is 0x80 or higher.
            byte[] le = new byte[be.Length + 1];
            for (int i = 0; i < be.Length; i++) le[i] = be[be.Length - 1 - i];
            return new BigInteger(le);
        }
    }
}
