namespace Torderel.SiPa.AuthTok.Shared.Services
{
    public class AuthenticationTokenServiceOptions
    {
        public string Authority { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to an empty list rather than null, so callers can enumerate it without a null
        /// check.
        /// </summary>
        public List<string> AdditionalEndpointBaseAddresses { get; set; } = new List<string>();
    }
}
