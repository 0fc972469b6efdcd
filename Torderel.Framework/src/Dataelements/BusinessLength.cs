using System;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// The business length of a numeric data element: the digits before the decimal point and,
    /// if it has decimals, the digits behind it.
    /// </summary>
    [Serializable]
    public class BusinessLength
    {
        public int CharactersBeforePeriod { get; set; }

        public int? CharactersBehindPeriod { get; set; }
    }
}
