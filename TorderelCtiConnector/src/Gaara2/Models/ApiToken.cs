namespace Gaara2.Models
{
    /// <summary>
    /// Body of the sign-in request (/signin/api/token); user and password travel in the Basic
    /// authorization header.
    /// </summary>
    public class CommandGetApiToken
    {
        public string ApplicationType { get; set; } = "";
        public string ProductName { get; set; } = "";
        public string SigninMethod { get; set; } = "";
        public string ComputerDescription { get; set; } = "";
    }

    /// <summary>
    /// Answer of the sign-in and token refresh requests. SecurityTokenExpirationTime is UTC text
    /// "yyyy-MM-dd HH:mm:ss"; Exception carries the server's error text on failure.
    /// </summary>
    public class ResponseApiToken
    {
        public string? SecurityToken { get; set; }
        public string? SecurityTokenExpirationTime { get; set; }
        public string? Email { get; set; }
        public string? Exception { get; set; }
    }
}
