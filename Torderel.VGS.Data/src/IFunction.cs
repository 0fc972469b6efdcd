using System;
using System.Collections;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// A callable function definition; the flags decide how and where it starts.
    /// </summary>
    public interface IFunction
    {
        string FunctionName { get; set; }
        string FunctionDescription { get; set; }
        string FunctionKey { get; set; }
        string Action { get; set; }
        bool IsBackground { get; set; }
        bool IsSynchron { get; set; }
        bool StartDirect { get; set; }
        bool RunInDap { get; set; }
        string ExecutionEnvironment { get; set; }
        string Category { get; set; }
        /// <summary>
        /// Untyped lists, so callers cast each element.
        /// </summary>
        ArrayList ParameterList { get; }
        ArrayList ExecutionEnvironmentParameterList { get; }
    }
}
