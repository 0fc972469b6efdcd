using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Torderel.SiPa.AuthTok.Shared.Services;
using Torderel.SiPa.AuthTok.SmartCard;
using Torderel.Stubs.SmartCard;

namespace Torderel.SiPa.AuthTok.Tests
{
    /// <summary>
    /// The services as an application joins them: the SiPa host API hooked to a window of the
    /// reader stand-in, the smart card service on it and the adapter on that.
    /// </summary>
    internal sealed class CardSignIn : IDisposable
    {
        public const string Pin = "123456";
        public const string UserId = "04711000000000000815";

        private static SmartCardStandIn card;

        public CardSignIn(bool hasPinPad = true)
        {
            this.Reader = new SmartCardReaderStandIn(hasPinPad);
            this.Host = new SiPaHostApi(NullLogger<SiPaHostApi>.Instance);
            this.Service = new SmartCardService(NullLogger<SmartCardService>.Instance, this.Host);
            this.Adapter = new SmartCardServiceAdapter(NullLogger<SmartCardServiceAdapter>.Instance, this.Service);

            IntPtr window = new IntPtr(0x4711);
            this.Reader.AddHook(window, this.Host.WndProc);
            this.Host.SetWndHandlePtr(window);
        }

        /// <summary>
        /// One card for all tests (making keys takes a while under Mono).
        /// </summary>
        public static SmartCardStandIn Card => card ??= SmartCardStandIn.Create("Erika Mustermann", UserId, Pin);

        public SmartCardReaderStandIn Reader { get; }

        public SiPaHostApi Host { get; }

        public SmartCardService Service { get; }

        public SmartCardServiceAdapter Adapter { get; }

        /// <summary>
        /// Card in (the shared one unless another is given), PIN on the pad, sign-in with the card's certificate.
        /// </summary>
        public async Task SignInAsync(SmartCardStandIn other = null)
        {
            SmartCardStandIn inserted = other ?? Card;
            this.Reader.Insert(inserted);
            this.Reader.EnterPin(Pin);
            AuthenticateResult result = await this.Adapter.AuthenticateAsync(null, inserted.Certificate);
            if (result.ErrorState != AuthenticateResult.ErrorStateEnum.Successful)
            {
                throw new InvalidOperationException("sign-in failed: " + result.ErrorState + " " + result.SmartCardExceptionMessage);
            }
        }

        public void Dispose()
        {
            this.Adapter.Dispose();
            this.Service.Dispose();
            this.Host.Dispose();
            this.Reader.Dispose();
        }
    }
}
