namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Standard answers (<see cref="MessageAnswers"/>).    
    /// </summary>
    public enum MessageAnswerSet
    {
        /// <summary>
        /// Ok
        /// </summary>        
        Ok,
        /// <summary>
        /// OkCancel
        /// </summary>        
        OkCancel,
        /// <summary>
        /// AbortRetryIgnore
        /// </summary>        
        AbortRetryIgnore,
        /// <summary>
        /// YesNoCancel
        /// </summary>        
        YesNoCancel,
        /// <summary>
        /// YesYesAllNoCancel
        /// </summary>        
        YesYesAllNoCancel,
        /// <summary>
        /// YesYesAllNoNoAllCancel
        /// </summary>        
        YesYesAllNoNoAllCancel,
        /// <summary>
        /// YesNo
        /// </summary>        
        YesNo,
        /// <summary>
        /// YesYesAllNo
        /// </summary>        
        YesYesAllNo,
        /// <summary>
        /// YesYesAllNoNoAll
        /// </summary>        
        YesYesAllNoNoAll,
        /// <summary>
        /// RetryCancel
        /// </summary>        
        RetryCancel
    }
}
