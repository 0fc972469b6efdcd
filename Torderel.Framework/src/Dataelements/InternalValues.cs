using System;


namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Use the values only for backward compatibility and don't compare to these values if possible.
    /// </summary>
    public static class InternalValuesExtendable
    {
        /// <summary>
        /// These codes are the values stored with the data, not display text. Changing a literal
        /// stops matching every value already persisted under the old code.
        /// </summary>
        public const string No = "AUF";
        public const string Yes = "BAS";
    }

    /// <summary>
    /// Use the values only for backward compatibility and don't compare to these values if possible.
    /// </summary>
    public static class InternalValuesEncoded
    {
        /// <summary>
        /// Encoded is stored as one of these single-letter codes. Only the Encoded property of
        /// ISingleValueEnumerationDataelement is typed as a bool.
        /// </summary>
        public const string No = "K";
        public const string Yes = "V";
    }

    /// <summary>
    /// Unlike the other coded classes, the responsible flag is kept as the digit strings "0" and
    /// "1". Compare them as strings rather than parsing them to integers.
    /// </summary>
    public static class InternalValuesResponsible
    {
        public const string No = "0";
        public const string Yes = "1";
    }

    /// <summary>
    /// Use the values only for backward compatibility and don't compare to these values if possible.
    /// </summary>
    public static class InternalValuesSortKeys
    {
        /// <summary>
        /// These are sort key codes of two characters each. SortKeys, used by
        /// ISingleValueEnumerationDataelement.SortKey, is a separate enum, so a code here and an
        /// enum member do not convert into each other by name.
        /// </summary>
        public const string Individual = "IN";
        public const string InternalValue = "SY";
        public const string MeaningValue = "BW";
    }

    /// <summary>
    /// Use the values only for backward compatibility and don't compare to these values if possible.
    /// </summary>
    public static class InternalValuesDataelementTypes
    {
        /// <summary>
        /// There is one code per dataelement interface kind: range, single value, exemplars and
        /// regular expression. A new kind needs a new code here, because the code and not the
        /// interface name is what is stored.
        /// </summary>
        public const string RangeEnumerationDataelement = "SSMBE";
        public const string SingleValueEnumerationDataelement = "SSMEI";
        public const string ExemplarsDataelement = "SSOWE";
        public const string RegularExpressionDataelement = "REGEL";
    }

    /// <summary>
    /// Use the values only for backward compatibility and don't compare to these values if possible.
    /// </summary>
    public static class InternalValuesStatuses
    {
        /// <summary>
        /// Status codes are plain strings. Nothing in these constants orders the statuses, so do
        /// not infer a workflow from their order.
        /// </summary>
        public const string Editing = "BEAR";
        public const string Deleting = "LOE";
        public const string Locked = "GESP";
        public const string Released = "FREI";
    }

    /// <summary>
    /// Purposes of introduction, use the values only for backward compatibility and don't compare to these values if possible.
    /// </summary>
    public static class InternalValuesPurposesOfIntroduction
    {
        /// <summary>
        /// Purposes of introduction are stored by code. The member name is only the readable side.
        /// </summary>
        public const string Description = "BES";
        public const string Nomination = "BEN";
        public const string Identification = "ID";
        public const string Quantification = "QUA";
    }

    /// <summary>
    /// Unlike the coded classes above, these values equal their member names. They read as
    /// NullItemMode names rather than as short database codes.
    /// </summary>
    public static class InternalValuesNullItemMode
    {
        public const string IfNullTextSet = "IfNullTextSet";
        public const string IfNullable = "IfNullable";
        public const string Never = "Never";
        public const string Default = "Default";
    }


    /// <summary>
    /// The values equal the member names, like InternalValuesNullItemMode. "Default" defers the
    /// choice rather than meaning yes or no.
    /// </summary>
    public static class InternalValuesPreferredValuesMode
    {
        public const string Yes = "Yes";
        public const string No = "No";
        public const string Default = "Default";
    }

    /// <summary>
    /// DateTime is stored as "TIST", not as its member name. Always resolve through the constant
    /// and never by reflection on the member name.
    /// </summary>
    public static class InternalValuesBusinessDatatypes
    {
        public const string BitBinary = "BIT";
        public const string Boolean = "BOOL";
        public const string Character = "CHAR";
        public const string Date = "DATE";
        public const string DateTime = "TIST";
        public const string Decimal = "DEC";
        public const string Integer = "INT";
        public const string Money = "MON";
        public const string Time = "TIME";
    }

    public static class InternalValuesBusinessFormats
    {
        public const string Alphabetic = "A";
        public const string Alphanumeric = "AN";
        /// <summary>
        /// "CHAR" also appears in InternalValuesBusinessDatatypes.Character. A bare code does not
        /// tell which of the two sets it came from.
        /// </summary>
        public const string Character = "CHAR";
        public const string Numeric = "NUM";
    }
}
