namespace Torderel.VGS.ClientPlugIn.Interface
{
    using System.Collections.Generic;

    /// <summary>
    /// The host's execution environment: runs a function (Arbeitshilfe) by its key with parameters.
    /// </summary>
    public interface IExecutionEnvironmentManager
    {
        bool CallFunction(string functionKey, IDictionary<string, string> callingParameters, out IDictionary<string, string> resultParameters);
    }

    /// <summary>
    /// Where a function is set up: the DAP program number that executes it.
    /// </summary>
    public interface IFunctionSetupInfo
    {
        string ExecutingDapPgNr { get; }
    }
}
