using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Comparable so that parameter lists can be sorted, matching the OrderNr field.
    /// </summary>
    public interface ICallingParameter : IComparable<ICallingParameter>
    {
        int OrderNr { get; set; }
        string Key { get; set; }
        string Type { get; set; }
        string Value { get; set; }
    }
}
