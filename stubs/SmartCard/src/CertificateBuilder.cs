// Stand-in part: issues the X.509 certificates that a smart card of the TORDEREL card CA carries
// (Mono has no CertificateRequest). Plain DER encoding of RFC 5280, signed with SHA-256/RSA.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Torderel.Stubs.SmartCard
{
    /// <summary>
    /// Key usages written into the key usage extension (bit order of RFC 5280).
    /// </summary>
    [Flags]
    public enum CardKeyUsage
    {
        /// <summary>
        /// Create DER-encodes a version 3 certificate body and signs that body with the issuer key,
        /// using SHA-256 with PKCS#1 v1.5 padding. It then loads the result as an X509Certificate2.
        /// The body holds the serial, the validity as UTC times, both names, the RSA public key and
        /// the extensions. Every structure ends in Tlv, which writes the tag, then a one-byte
        /// length below 128 or a long form with big-endian length octets, then the value. The key
        /// usage extension is always critical, and a critical basic constraints extension is added
        /// only for an authority. These enum values are masks of the single key usage byte, so
        /// DigitalSignature with KeyEncipherment gives 0xA0 with 5 unused bits.
        /// </summary>
        DigitalSignature = 0x80,
        KeyEncipherment = 0x20,
        DataEncipherment = 0x10,
        KeyCertSign = 0x04,
        CrlSign = 0x02
    }

    public static class CertificateBuilder
    {
        private const string OidRsaEncryption = "1.2.840.113549.1.1.1";
        private const string OidSha256Rsa = "1.2.840.113549.1.1.11";

        /// <summary>
        /// Builds and signs a certificate. The name parts are given in encoding order, e.g.
        /// ("2.5.4.6","DE"), ("2.5.4.10","TORDEREL eG"), ("2.5.4.3","...").
        /// </summary>
        public static X509Certificate2 Create(
            IList<KeyValuePair<string, string>> subject,
            IList<KeyValuePair<string, string>> issuer,
            RSAParameters subjectPublicKey,
            RSA issuerKey,
            byte[] serialNumber,
            DateTime notBefore,
            DateTime notAfter,
            CardKeyUsage keyUsage,
            bool isCertificateAuthority)
        {
            byte[] algorithm = Sequence(Oid(OidSha256Rsa), Null());

            List<byte[]> extensions = new List<byte[]>
            {
                Extension("2.5.29.15", true, KeyUsageBits((int)keyUsage))
            };
            if (isCertificateAuthority)
            {
                extensions.Add(Extension("2.5.29.19", true, Sequence(Tlv(0x01, new byte[] { 0xFF }))));
            }

            byte[] tbs = Sequence(
                Tlv(0xA0, Integer(new byte[] { 2 })),
                Integer(serialNumber),
                algorithm,
                Name(issuer),
                Sequence(Time(notBefore), Time(notAfter)),
                Name(subject),
                SubjectPublicKeyInfo(subjectPublicKey),
                Tlv(0xA3, Sequence(extensions.ToArray())));

            byte[] signature = issuerKey.SignData(tbs, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            byte[] certificate = Sequence(tbs, algorithm, BitString(signature));
            return new X509Certificate2(certificate);
        }

        private static byte[] SubjectPublicKeyInfo(RSAParameters key)
        {
            byte[] rsaPublicKey = Sequence(Integer(key.Modulus), Integer(key.Exponent));
            return Sequence(Sequence(Oid(OidRsaEncryption), Null()), BitString(rsaPublicKey));
        }

        private static byte[] Extension(string oid, bool critical, byte[] value)
        {
            return critical
                ? Sequence(Oid(oid), Tlv(0x01, new byte[] { 0xFF }), Tlv(0x04, value))
                : Sequence(Oid(oid), Tlv(0x04, value));
        }

        private static byte[] KeyUsageBits(int bits)
        {
            // One byte of flags; the unused bits are the trailing zero bits.
            int unused = 0;
            while (unused < 7 && (bits & (1 << unused)) == 0)
            {
                unused++;
            }

            return Tlv(0x03, new[] { (byte)unused, (byte)bits });
        }

        private static byte[] Name(IList<KeyValuePair<string, string>> parts)
        {
            List<byte[]> rdns = new List<byte[]>();
            foreach (KeyValuePair<string, string> part in parts)
            {
                // countryName and serialNumber are PrintableString, the others UTF8String.
                bool printable = part.Key == "2.5.4.6" || part.Key == "2.5.4.5";
                byte[] value = printable
                    ? Tlv(0x13, Encoding.ASCII.GetBytes(part.Value))
                    : Tlv(0x0C, Encoding.UTF8.GetBytes(part.Value));
                rdns.Add(Tlv(0x31, Sequence(Oid(part.Key), value)));
            }

            return Sequence(rdns.ToArray());
        }

        private static byte[] Time(DateTime time)
        {
            return Tlv(0x17, Encoding.ASCII.GetBytes(time.ToUniversalTime().ToString("yyMMddHHmmss") + "Z"));
        }

        private static byte[] Integer(byte[] bigEndian)
        {
            int start = 0;
            while (start < bigEndian.Length - 1 && bigEndian[start] == 0)
            {
                start++;
            }

            List<byte> value = new List<byte>();
            if ((bigEndian[start] & 0x80) != 0)
            {
                value.Add(0);
            }

            for (int i = start; i < bigEndian.Length; i++)
            {
                value.Add(bigEndian[i]);
            }

            return Tlv(0x02, value.ToArray());
        }

        private static byte[] BitString(byte[] content)
        {
            byte[] value = new byte[content.Length + 1];
            Buffer.BlockCopy(content, 0, value, 1, content.Length);
            return Tlv(0x03, value);
        }

        private static byte[] Null() => new byte[] { 0x05, 0x00 };

        private static byte[] Oid(string oid)
        {
            string[] arcs = oid.Split('.');
            MemoryStream stream = new MemoryStream();
            stream.WriteByte((byte)(int.Parse(arcs[0]) * 40 + int.Parse(arcs[1])));
            for (int i = 2; i < arcs.Length; i++)
            {
                BigInteger arc = BigInteger.Parse(arcs[i]);
                List<byte> base128 = new List<byte> { (byte)(arc & 0x7F) };
                arc >>= 7;
                while (arc > 0)
                {
                    base128.Insert(0, (byte)((arc & 0x7F) | 0x80));
                    arc >>= 7;
                }

                stream.Write(base128.ToArray(), 0, base128.Count);
            }

            return Tlv(0x06, stream.ToArray());
        }

        private static byte[] Sequence(params byte[][] items) => Tlv(0x30, Concat(items));

        private static byte[] Concat(byte[][] items)
        {
            MemoryStream stream = new MemoryStream();
            foreach (byte[] item in items)
            {
                stream.Write(item, 0, item.Length);
            }

            return stream.ToArray();
        }

        private static byte[] Tlv(byte tag, byte[] value)
        {
            MemoryStream stream = new MemoryStream();
            stream.WriteByte(tag);
            if (value.Length < 0x80)
            {
                stream.WriteByte((byte)value.Length);
            }
            else
            {
                List<byte> length = new List<byte>();
                for (int n = value.Length; n > 0; n >>= 8)
                {
                    length.Insert(0, (byte)(n & 0xFF));
                }

                stream.WriteByte((byte)(0x80 | length.Count));
                stream.Write(length.ToArray(), 0, length.Count);
            }

            stream.Write(value, 0, value.Length);
            return stream.ToArray();
        }
    }
}
