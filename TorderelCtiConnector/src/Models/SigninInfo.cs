namespace Torderel.Models
{
    /// <summary>
    /// Password is kept as plain string text in this object.
    /// </summary>
    public class SigninInfo
    {
        public string User { get; set; } = "";
        public string Password { get; set; } = "";


        /// <summary>
        /// Identifier of the signin method that was selected by the user
        /// </summary>
        public string SigninMethod { get; set; } = "";
    }
}
