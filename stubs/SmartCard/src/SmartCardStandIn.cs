// Stand-in for a smart card of the TORDEREL card CA (the card itself is not available): it holds a
// key pair made at run time, the authentication certificate for it (issued by a card CA made at run
// time) and the PIN with its retry counter. The key is usable only after a correct PIN (VERIFY).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Torderel.Stubs.SmartCard
{
    public sealed class SmartCardStandIn
    {
        /// <summary>
        /// Provider and key spec under which the card's key container is reached.
        /// </summary>
        public const string ProviderName = "Microsoft Base Smart Card Crypto Provider";
        public const int ProviderType = 1;   // PROV_RSA_FULL
        public const int KeySpec = 2;        // AT_SIGNATURE

        private const int MaxRetries = 3;

        private static readonly object IssuerLock = new object();
        private static RSACryptoServiceProvider issuerKey;

        private readonly RSACryptoServiceProvider key;
        private readonly string pin;
        private readonly byte[] certificateData;

        private SmartCardStandIn(string holderName, string userId, string pin, string containerName, RSACryptoServiceProvider key,
            X509Certificate2 certificate)
        {
            this.HolderName = holderName;
            this.UserId = userId;
            this.pin = pin;
            this.ContainerName = containerName;
            this.key = key;
            this.certificateData = certificate.RawData;
            this.Thumbprint = certificate.Thumbprint;
            this.RetriesLeft = MaxRetries;
        }

        /// <summary>
        /// Name of the card CA, the issuer of every card.
        /// </summary>
        public static IList<KeyValuePair<string, string>> IssuerName { get; } = new[]
        {
            new KeyValuePair<string, string>("2.5.4.6", "DE"),
            new KeyValuePair<string, string>("2.5.4.10", "TORDEREL eG"),
            new KeyValuePair<string, string>("2.5.4.3", "TORDEREL Card CA")
        };

        public string HolderName { get; }

        /// <summary>
        /// The holder's 20-character user id: subject serialNumber and part of the container name.
        /// </summary>
        public string UserId { get; }

        /// <summary>
        /// Key container of the authentication key, "s;&lt;user id&gt;".
        /// </summary>
        public string ContainerName { get; }

        /// <summary>
        /// The authentication certificate (public part only), a new instance on each read: its
        /// users may dispose it.
        /// </summary>
        public X509Certificate2 Certificate => new X509Certificate2(this.certificateData);

        public string Thumbprint { get; }

        public int RetriesLeft { get; private set; }

        public bool IsBlocked => this.RetriesLeft == 0;

        /// <summary>
        /// True after a correct PIN, until the card is reset (taken out of the reader).
        /// </summary>
        public bool IsPinVerified { get; private set; }

        /// <summary>
        /// Makes a card: a new key pair and an authentication certificate (digital signature only)
        /// for the holder, issued by the card CA.
        /// </summary>
        public static SmartCardStandIn Create(string holderName, string userId, string pin, string containerName = null)
        {
            if (userId == null || userId.Length != 20)
            {
                throw new ArgumentException("the user id has 20 characters", nameof(userId));
            }

            RSACryptoServiceProvider cardKey = new RSACryptoServiceProvider(2048) { PersistKeyInCsp = false };
            RSACryptoServiceProvider caKey = IssuerKey();
            byte[] serial = Guid.NewGuid().ToByteArray();
            serial[0] &= 0x7F;

            X509Certificate2 certificate = CertificateBuilder.Create(
                new[]
                {
                    new KeyValuePair<string, string>("2.5.4.6", "DE"),
                    new KeyValuePair<string, string>("2.5.4.10", "TORDEREL eG"),
                    new KeyValuePair<string, string>("2.5.4.3", holderName),
                    new KeyValuePair<string, string>("2.5.4.5", userId)
                },
                IssuerName,
                cardKey.ExportParameters(false),
                caKey,
                serial,
                DateTime.UtcNow.AddDays(-1),
                DateTime.UtcNow.AddYears(2),
                CardKeyUsage.DigitalSignature,
                false);

            return new SmartCardStandIn(holderName, userId, pin, containerName ?? "s;" + userId, cardKey, certificate);
        }

        /// <summary>
        /// VERIFY: a wrong PIN counts down the retries, none left blocks the card.
        /// </summary>
        public bool VerifyPin(string enteredPin)
        {
            if (this.IsBlocked)
            {
                return false;
            }

            if (string.Equals(enteredPin, this.pin, StringComparison.Ordinal))
            {
                this.RetriesLeft = MaxRetries;
                this.IsPinVerified = true;
                return true;
            }

            this.RetriesLeft--;
            this.IsPinVerified = false;
            return false;
        }

        /// <summary>
        /// Reset on removal: the PIN has to be entered again.
        /// </summary>
        public void Reset()
        {
            this.IsPinVerified = false;
        }

        /// <summary>
        /// The private key, handed out only while the PIN is verified.
        /// </summary>
        internal RSAParameters ExportPrivateKey()
        {
            if (!this.IsPinVerified)
            {
                throw new CryptographicException("The card cannot be accessed because the wrong PIN was presented.");
            }

            return this.key.ExportParameters(true);
        }

        private static RSACryptoServiceProvider IssuerKey()
        {
            lock (IssuerLock)
            {
                return issuerKey ??= new RSACryptoServiceProvider(2048) { PersistKeyInCsp = false };
            }
        }
    }
}
