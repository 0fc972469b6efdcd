namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Message listener which displays the messages in a dialog and gives optionally back a result.  
    /// </summary>                       
    public interface IDialogMessageListener
    {
        /// <summary>
        /// Result
        /// </summary>
        object Result { get; set; }
    }
}
