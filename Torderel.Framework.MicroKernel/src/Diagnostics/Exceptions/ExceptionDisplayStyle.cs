namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Selects how an exception is presented to the user; it can be stored in Exception.Data under
    /// ExceptionDisplayStyle.
    /// </summary>
    public enum ExceptionDisplayStyle
    {
        ExceptionMessage,
        NewStartRecommendation,
        Unexpected,
        Message,
        
        Nothing,
        
        UnknownException,
        
        HelpInsteadOfUnknownException,
        
        HelpInsteadOfFullstackTrace,
        
        RestartBecauseBadTimingException
    }
}
