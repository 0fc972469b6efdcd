using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;

using Torderel.SiPa.AuthTok.Utilities;

using Microsoft.Extensions.Logging;

namespace Torderel.SiPa.AuthTok.SmartCard
{
    internal class SmartCardOperations : IDisposable
    {
        private readonly ILogger<SmartCardService> logger;
        private bool disposed;

        public SmartCardOperations(ILogger<SmartCardService> logger)
        {
            this.logger = logger;
            this.logger.LogInformation("Constructor");
        }

        ~SmartCardOperations()
        {
            Dispose(false);
        }
        /// <summary>
        /// Wraps content in an EnvelopedCms for the one certificate with the given symmetric
        /// algorithm OID and returns the DER encoding. Null or empty content, certificate or OID
        /// throws ArgumentException.
        /// </summary>
        public byte[] EncryptCms(TracelessArray<byte> content, X509Certificate2 cryptCertificate, Oid oidToUse)
        {
            if (content == null || content.Length == 0)
            {
                throw new ArgumentException("kein Passwort vorhanden");
            }
            if (cryptCertificate == null)
            {
                throw new ArgumentException("Kein Verschlüsselungszertifikat gefunden");
            }
            if (oidToUse == null)
            {
                throw new ArgumentException("Kein symmetrischer Verschlüsselungsalgorithmus angegeben");
            }

            // Recipient-Objekt erstellen
            var recipient = new CmsRecipient(cryptCertificate);

            // Datasource erstellen
            var secretMessage = new ContentInfo(content.Values);

            // Verschlüsselungsalgorithmus definieren
            var algorithmId = new AlgorithmIdentifier(oidToUse);

            // EnvelopedCms erstellen
            var ed = new EnvelopedCms(secretMessage, algorithmId);

            // Daten einpacken
            ed.Encrypt(recipient);

            return ed.Encode();
        }

        /// <summary>
        /// Tries each recipient in order and stops at the first successful decryption. If every
        /// attempt fails, the last exception is rethrown.
        /// </summary>
        public TracelessArray<byte> DecryptCms(byte[] encryptedEnvelopedCms)
        {
            if (encryptedEnvelopedCms == null || encryptedEnvelopedCms.Length == 0)
            {
                throw new ArgumentNullException(nameof(encryptedEnvelopedCms));
            }

            // den Umschlag lesen
            EnvelopedCms ed = new EnvelopedCms();
            // Decode throws for input that is not valid CMS; the error is not caught here.
            ed.Decode(encryptedEnvelopedCms);

            // Alle Empfänger holen
            int recipientCount = ed.RecipientInfos.Count;
            if (recipientCount < 1)
            {
                throw new ArgumentException("no recipients for decryption of enveloped cms available");
            }

            Exception exceptionDuringDecryption = null;

            // Alle Empfänger durchgehen
            for (int i = 0; i < recipientCount; i++)
            {
                try
                {
                    // Entschlüsseln
                    ed.Decrypt(ed.RecipientInfos[i]);

                    // Cleared so that an earlier recipient's failure is not rethrown after a later
                    // one succeeds.
                    exceptionDuringDecryption = null;
                }
                catch (Exception exc)
                {
                    exceptionDuringDecryption = exc;
                    continue;
                }
                break;
            }

            if (exceptionDuringDecryption != null)
            {
                throw exceptionDuringDecryption;
            }

            // The decrypted buffer is pinned so the GC cannot move it, and is handed to
            // TracelessArray together with its handle.
            return new TracelessArray<byte>(ed.ContentInfo.Content, GCHandle.Alloc(ed.ContentInfo.Content, GCHandleType.Pinned));
        }
        /// <summary>
        /// Checks the card by signing a fixed 8-byte block with SHA-512 and PKCS#1 v1.5 and
        /// verifying it with the public key. Only the two named providers are handled; for any
        /// other provider the result is false. Exceptions are logged and rethrown.
        /// </summary>
        public bool Authentication(X509Certificate2 authCert, System.Security.SecureString pin)
        {
            bool bRes = false;
            try
            {
                byte[] data = new byte[] { 1, 2, 1, 2, 1, 2, 1, 2 };
                var providerInfo = CertificateApi.GetKeyProviderInfo(authCert);

                if (string.CompareOrdinal(providerInfo.ProviderName, "Microsoft Base Smart Card Crypto Provider") == 0)
                {
                    using (RSA pub = CertificateApi.GetRsa(authCert, SilentMode.On))
                    using (RSA priv = CertificateApi.GetRsa(authCert, SilentMode.Off))
                    {
                        CspParameters cspParams = CertificateApi.GetCspParameters(providerInfo, SilentMode.On);
                        byte[] signature = new byte[0];
                        if (pub != null || priv != null)
                        {
                            if (pin != null)
                            {
                                // With a PIN, signing goes through a CSP built with KeyPassword
                                // set. Without one, the private key obtained with SilentMode.Off
                                // is used directly.
                                cspParams.KeyPassword = pin;
                                using (RSA rsaCSP = new RSACryptoServiceProvider(cspParams))
                                {
                                    signature = rsaCSP.SignData(data, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
                                }
                            }
                            else
                            {
                                signature = priv.SignData(data, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
                            }
                        }
                        using (RSA rsaCSP = new RSACryptoServiceProvider())
                        {
                            if (priv != null)
                            {
                                // Only the public parameters are exported, so verification does
                                // not touch the card.
                                rsaCSP.ImportParameters(priv.ExportParameters(false));
                            }
                            bRes = rsaCSP.VerifyData(data, signature, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
                        }
                    }
                }
                // Same sequence as above, for the Torderel CSP provider name.
                if (string.CompareOrdinal(providerInfo.ProviderName, "Torderel CSP") == 0)
                {
                    using (RSA pub = CertificateApi.GetRsa(authCert, SilentMode.On))
                    using (RSA priv = CertificateApi.GetRsa(authCert, SilentMode.Off))
                    {
                        CspParameters cspParams = CertificateApi.GetCspParameters(providerInfo, SilentMode.On);
                        byte[] signature = new byte[0];
                        if (pub != null || priv != null)
                        {
                            if (pin != null)
                            {
                                cspParams.KeyPassword = pin;
                                using (RSA rsaCSP = new RSACryptoServiceProvider(cspParams))
                                {
                                    signature = rsaCSP.SignData(data, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
                                }
                            }
                            else
                            {
                                signature = priv.SignData(data, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
                            }
                        }
                        using (RSA rsaCSP = new RSACryptoServiceProvider())
                        {
                            if (priv != null)
                            {
                                rsaCSP.ImportParameters(priv.ExportParameters(false));
                            }
                            bRes = rsaCSP.VerifyData(data, signature, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                this.logger.LogError("Error (Exception) - " + exc.Message + "on Authentication");
                throw;
            }
            return bRes;
        }

        public void Dispose()
        {
            this.logger.LogInformation("Dispose");
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            
            this.disposed = true;
        }
    }
}
