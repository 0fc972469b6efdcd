namespace Torderel.Models
{
    /// <summary>
    /// Identifier is what SigninInfo.SigninMethod holds; Caption is the text shown for it.
    /// </summary>
    public class SigninMethod
    {
        public string Identifier { get; set; } = "";
        public string Caption { get; set; } = "";
    }
}
