using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Declares one function parameter, its direction and default.
    /// </summary>
    public interface IParameter
    {
        int OrderNr { get; set; }
        string Key { get; set; }
        string Type { get; set; }
        string Direction { get; set; }
        string DefaultValue { get; set; }
        /// <summary>
        /// When set, the value comes from the process step rather than from DefaultValue.
        /// </summary>
        bool IsProcessStepValue { get; set; }
        string Name { get; set; }
        string Hint { get; set; }
    }
}
