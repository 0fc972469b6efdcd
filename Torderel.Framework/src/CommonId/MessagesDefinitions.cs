namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Thin Client Ids for the Framework Messages
    /// </summary>
    /// <remarks>
    /// <para>
    /// Range from FL0001 to FL1000 is reserved for the framework.
    /// </para>
    /// </remarks>
    public static class MessagesDefinitions
    {
        /// <summary>
        /// <para>
        /// The supplied validation failed because of a wrong characters. Valid characters are: {0}.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameter is available:
        /// <para>
        /// {0} - Contains the list of valid characters.
        /// </para>
        /// </para>
        /// </summary>
        public const string ContainsCharactersValidatorMessage = "Messages.FL00100";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the input value doesn't match the regular expression '{0}'.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameter is available:
        /// <para>
        /// {0} - Contains the regular expression where the validation faild.
        /// </para>
        /// </para>
        /// </summary>
        public const string RegexValidatorMessage = "Messages.FL00101";

        /// <summary>
        /// <para>
        /// The input value is not valid because the anded inner validations failed.
        /// </para>
        /// </summary>
        public const string AndCompositeValidatorMessage = "Messages.FL00102";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the conversion to enum type '{0}' failed.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameter is available:
        /// <para>
        /// {0} - Contails the full qualified name of the enum type.
        /// </para>
        /// </para>
        /// </summary>
        public const string EnumConversionValidatorMessage = "Messages.FL00103";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the length of the input value is not between '{0}' and '{1}'.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameters are available:
        /// <para>
        /// {0} - Contains the minimum length for the validation ("Infinity" if there is no minimum length).
        /// </para>
        /// <para>
        /// {1} - Contains the maximum length for the validation ("Infinity" if there is no maximum length).
        /// </para>
        /// </para>
        /// </summary>
        public const string DataElementsValidatorMessage = "Messages.FL00104";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the length of the input string is not between '{0}' and '{1}'.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameters are available:
        /// <para>
        /// {0} - Contains the minimum length for the validation ("Infinity" if there is no minimum length).
        /// </para>
        /// <para>
        /// {1} - Contains the maximum length for the validation ("Infinity" if there is no maximum length).
        /// </para>
        /// </para>
        /// </summary>
        public const string StringLengthValidatorMessage = "Messages.FL00105";

        /// <summary>
        /// <para>
        /// The input value is not valid because the ored inner validations failed.
        /// </para>
        /// </summary>
        public const string OrCompositeValidatorMessage = "Messages.FL00106";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the NotNull constraint is violated.
        /// </para>
        /// </summary>
        public const string NotNullValidatorMessage = "Messages.FL00107";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the custom validator function returned false.
        /// </para>
        /// </summary>
        public const string CustomValidatorMessage = "Messages.FL00108";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the input value doesn't match the format '{0}'.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameter is available:
        /// <para>
        /// {0} - Contains the numeric format which was violated.
        /// </para>
        /// </para>
        /// </summary>
        public const string NumberFormatValidatorMessage = "Messages.FL00109";

        /// <summary>
        /// <para>
        /// The input value is no valid because the value is not between '{0}' and '{1}'.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameters are available:
        /// <para>
        /// {0} - Contains the bound lower value ("Infinity" if there is no lower bound).
        /// </para>
        /// <para>
        /// {1} - Contains the bound upper value ("Infinity" if there is no upper bound).
        /// </para>
        /// </para>
        /// </summary>
        public const string RangeValidatorMessage = "Messages.FL00110";

        /// <summary>
        /// <para>
        /// The supplied validation failed because compare property '{0}' '{1}' property '{2}'.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameters are available:
        /// <para>
        /// {0} - Contains the first type to be compared.
        /// </para>
        /// <para>
        /// {1} - Contains the comparison operation according to enum System.Data.OperationsPropertyComparision.
        /// </para>
        /// <para>
        /// {2} - Contains the second type to be compared.
        /// </para>
        /// </para>
        /// </summary>
        public const string PropertyComparisonValidatorMessage = "Messages.FL00111";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the type conversion failed. The value could not be converted to the type '{0}'.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameter is available:
        /// <para>
        /// {0} - Contains the type to convert from.
        /// </para>
        /// </para>
        /// </summary>
        public const string TypeConversionValidatorMessage = "Messages.FL00112";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the parent object is not valid. Inner exception contains detailed validation information.
        /// </para>
        /// </summary>
        public const string CompositionValidatorMessage = "Messages.FL00113";

        /// <summary>
        /// <para>
        /// The supplied validation failed because one ore more item are not valid. Inner exception contains detailed validation information.
        /// </para>
        /// </summary>
        public const string CollectionValidatorMessage = "Messages.FL00114";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the value is not valid because it does not match the domain options.
        /// </para>
        /// </summary>
        public const string DomainValidatorMessage = "Messages.FL00115";

        /// <summary>
        /// <para>
        /// The supplied validation failed because the property cannot be casted to the specified type.
        /// </para>
        /// <para>
        /// (Format parameter first) The following format parameter is available:
        /// <para>
        /// {0} - Contains the type to validate against.
        /// </para>
        /// </para>
        /// </summary>
        public const string SubClassValidatorMessage = "Messages.FL00117";
    }
}
