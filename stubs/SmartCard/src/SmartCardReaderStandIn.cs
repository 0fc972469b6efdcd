// Stand-in for the smart-card reader (with or without PIN pad) and the SiPa host software, which
// are not available here. Like the SiPa host it posts its card and PIN pad messages to the window
// that tracks it (WM 1247 card events, 1249 current state, 1150 goodbye); like the reader's card
// driver it propagates the card's certificate into the CurrentUser "My" store with its key
// provider information (answering crypt32's CertGetCertificateContextProperty through the
// stand-in hook of Torderel.SiPa.AuthTok) and, once the PIN is verified, opens the card's key
// container to the crypto provider (Mono keeps key containers in its key pair store).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Torderel.Stubs.SmartCard
{
    /// <summary>
    /// Signature of a window's message hook (System.Windows.Interop.HwndSourceHook).
    /// </summary>
    public delegate IntPtr WindowMessageHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled);

    public sealed class SmartCardReaderStandIn : IDisposable
    {
        public const int WmSipaTimeToSayGoodbye = 1150;
        public const int WmSipaScEvents = 1247;
        public const int WmCurrentScState = 1249;

        // wParam of the SiPa messages
        private const int SmartCardInserted = 1;
        private const int SmartCardRemoved = 2;
        private const int SmartCardChanged = 3;

        // lParam of the SiPa messages
        private const int PinPadKeyboardActive = 1;

        /// <summary>
        /// AppDomain data name under which Torderel.SiPa.AuthTok looks for a crypt32 stand-in.
        /// </summary>
        private const string Crypt32StandInDataName = "Torderel.SiPa.AuthTok.Crypt32";

        private const uint CertKeyProvInfoPropId = 2;

        private readonly Dictionary<IntPtr, WindowMessageHook> windows = new Dictionary<IntPtr, WindowMessageHook>();
        private readonly object sync = new object();

        public SmartCardReaderStandIn(bool hasPinPad = true)
        {
            this.HasPinPad = hasPinPad;
            AppDomain.CurrentDomain.SetData(Crypt32StandInDataName,
                new Func<IntPtr, uint, IntPtr, uint, long>(this.GetCertificateContextProperty));
        }

        public bool HasPinPad { get; }

        public SmartCardStandIn Card { get; private set; }

        /// <summary>
        /// A window starts tracking the host: from now on it gets the messages, first the current state.
        /// </summary>
        public void AddHook(IntPtr hwnd, WindowMessageHook hook)
        {
            lock (this.sync)
            {
                this.windows[hwnd] = hook;
            }

            this.Post(hwnd, WmCurrentScState, this.Card == null ? SmartCardRemoved : SmartCardInserted);
        }

        /// <summary>
        /// A card goes into the reader (another card is taken out first: the host reports a change).
        /// </summary>
        public void Insert(SmartCardStandIn card)
        {
            bool changed = this.Card != null;
            if (changed)
            {
                this.TakeOut(this.Card);
            }

            this.Card = card;
            card.Reset();
            using (X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(card.Certificate);
            }

            this.PostAll(changed ? SmartCardChanged : SmartCardInserted);
        }

        public void Remove()
        {
            if (this.Card == null)
            {
                return;
            }

            this.TakeOut(this.Card);
            this.Card = null;
            this.PostAll(SmartCardRemoved);
        }

        /// <summary>
        /// The PIN typed on the reader's PIN pad (or handed to the card by the host): VERIFY, and on
        /// success the card's key container is opened to the crypto provider.
        /// </summary>
        public bool EnterPin(string pin)
        {
            SmartCardStandIn card = this.Card ?? throw new InvalidOperationException("no card in the reader");
            bool verified = card.VerifyPin(pin);
            if (verified)
            {
                using (RSACryptoServiceProvider container = new RSACryptoServiceProvider(ContainerParameters(card)))
                {
                    container.ImportParameters(card.ExportPrivateKey());
                    container.PersistKeyInCsp = true;
                }
            }
            else
            {
                CloseKeyContainer(card);
            }

            return verified;
        }

        /// <summary>
        /// The SiPa host ends.
        /// </summary>
        public void Shutdown()
        {
            List<KeyValuePair<IntPtr, WindowMessageHook>> targets;
            lock (this.sync)
            {
                targets = new List<KeyValuePair<IntPtr, WindowMessageHook>>(this.windows);
            }

            foreach (KeyValuePair<IntPtr, WindowMessageHook> window in targets)
            {
                bool handled = false;
                window.Value(window.Key, WmSipaTimeToSayGoodbye, IntPtr.Zero, IntPtr.Zero, ref handled);
            }
        }

        public void Dispose()
        {
            if (this.Card != null)
            {
                this.TakeOut(this.Card);
                this.Card = null;
            }

            lock (this.sync)
            {
                this.windows.Clear();
            }

            if (AppDomain.CurrentDomain.GetData(Crypt32StandInDataName) is Func<IntPtr, uint, IntPtr, uint, long> standIn &&
                standIn.Target == this)
            {
                AppDomain.CurrentDomain.SetData(Crypt32StandInDataName, null);
            }
        }

        private static CspParameters ContainerParameters(SmartCardStandIn card)
        {
            return new CspParameters(SmartCardStandIn.ProviderType, SmartCardStandIn.ProviderName, card.ContainerName)
            {
                KeyNumber = SmartCardStandIn.KeySpec
            };
        }

        private static void CloseKeyContainer(SmartCardStandIn card)
        {
            CspParameters parameters = ContainerParameters(card);
            parameters.Flags |= CspProviderFlags.UseExistingKey;
            try
            {
                using (RSACryptoServiceProvider container = new RSACryptoServiceProvider(parameters))
                {
                    container.PersistKeyInCsp = false;
                }
            }
            catch (CryptographicException)
            {
                // not open
            }
        }

        private void TakeOut(SmartCardStandIn card)
        {
            card.Reset();
            CloseKeyContainer(card);
            using (X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Remove(card.Certificate);
            }

            // Mono's store is a folder of .cer files, and its Remove misses them under MONO_IOMAP=all.
            string certificates = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "certs");
            if (Directory.Exists(certificates))
            {
                foreach (string folder in Directory.GetDirectories(certificates))
                {
                    if (!string.Equals(Path.GetFileName(folder), "My", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    foreach (string file in Directory.GetFiles(folder, "*.cer"))
                    {
                        if (string.Equals(new X509Certificate2(file).Thumbprint, card.Thumbprint, StringComparison.OrdinalIgnoreCase))
                        {
                            File.Delete(file);
                        }
                    }
                }
            }
        }

        private void PostAll(int state)
        {
            List<IntPtr> targets;
            lock (this.sync)
            {
                targets = new List<IntPtr>(this.windows.Keys);
            }

            foreach (IntPtr hwnd in targets)
            {
                this.Post(hwnd, WmSipaScEvents, state);
            }
        }

        /// <summary>
        /// Delivers a message to the window's hook, as its message loop would.
        /// </summary>
        private void Post(IntPtr hwnd, int msg, int state)
        {
            WindowMessageHook hook;
            lock (this.sync)
            {
                if (!this.windows.TryGetValue(hwnd, out hook))
                {
                    return;
                }
            }

            int keyboard = state != SmartCardRemoved && this.HasPinPad ? PinPadKeyboardActive : 0;
            bool handled = false;
            hook(hwnd, msg, new IntPtr(state), new IntPtr(keyboard), ref handled);
        }

        /// <summary>
        /// CertGetCertificateContextProperty for the certificate of the card in the reader: its
        /// CRYPT_KEY_PROV_INFO (strings behind the structure, as crypt32 lays it out).
        /// </summary>
        private long GetCertificateContextProperty(IntPtr certificateContext, uint propertyId, IntPtr buffer, uint bufferSize)
        {
            SmartCardStandIn card = this.Card;
            if (propertyId != CertKeyProvInfoPropId || card == null ||
                !string.Equals(Thumbprint(certificateContext), card.Thumbprint, StringComparison.OrdinalIgnoreCase))
            {
                return -1;
            }

            byte[] container = Encoding.Unicode.GetBytes(card.ContainerName + "\0");
            byte[] provider = Encoding.Unicode.GetBytes(SmartCardStandIn.ProviderName + "\0");
            int structureSize = Marshal.SizeOf(typeof(CryptKeyProvInfoLayout));
            long size = structureSize + container.Length + provider.Length;

            if (buffer != IntPtr.Zero && bufferSize >= size)
            {
                IntPtr containerAddress = IntPtr.Add(buffer, structureSize);
                IntPtr providerAddress = IntPtr.Add(containerAddress, container.Length);
                CryptKeyProvInfoLayout layout = new CryptKeyProvInfoLayout
                {
                    pwszContainerName = containerAddress,
                    pwszProvName = providerAddress,
                    dwProvType = SmartCardStandIn.ProviderType,
                    dwKeySpec = SmartCardStandIn.KeySpec
                };
                Marshal.StructureToPtr(layout, buffer, false);
                Marshal.Copy(container, 0, containerAddress, container.Length);
                Marshal.Copy(provider, 0, providerAddress, provider.Length);
            }

            return size;
        }

        /// <summary>
        /// SHA-1 thumbprint of a certificate handle; Mono's handle is a BoringSSL X509 of its btls library.
        /// </summary>
        private static string Thumbprint(IntPtr certificateContext)
        {
            try
            {
                int length = mono_btls_x509_get_hash(certificateContext, out IntPtr hash);
                byte[] bytes = new byte[length];
                Marshal.Copy(hash, bytes, 0, length);
                return BitConverter.ToString(bytes).Replace("-", string.Empty);
            }
            catch (Exception)
            {
                return null;
            }
        }

        [DllImport("libmono-btls-shared")]
        private static extern int mono_btls_x509_get_hash(IntPtr x509, out IntPtr data);

        [StructLayout(LayoutKind.Sequential)]
        private struct CryptKeyProvInfoLayout
        {
            public IntPtr pwszContainerName;
            public IntPtr pwszProvName;
            public uint dwProvType;
            public uint dwFlags;
            public uint cProvParam;
            public IntPtr rgProvParam;
            public uint dwKeySpec;
        }
    }
}
