namespace Torderel.VGS.Core
{
    /// <summary>
    ///     Klasse mit vordefinierten Schlüsseln für Parameter der
    ///     <see cref="IExecutionEnvironment" />-Schnittstelle
    /// </summary>
    public static class ExecutionEnvironmentParameterKeys
    {
        /// <summary>
        ///     Paremter-Schlüssel für das <see cref="IExecutionEnvironmentPlugIn" />, das den Aufruf des Services an das
        ///     <see cref="IExecutionEnvironment" /> übergibt.
        /// </summary>
        public const string PlugIn = nameof(PlugIn);

        /// <summary>
        ///     Paremter-Schlüssel für die Angabe des <see cref="ServiceType" />, der dem Aufruf des Services an das
        ///     <see cref="IExecutionEnvironment" />-Schnittstelle
        /// </summary>
        public const string ServiceType = nameof(ServiceType);
    }
}
