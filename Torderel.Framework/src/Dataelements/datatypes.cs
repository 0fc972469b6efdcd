#region   Using Directives

using System;
using System.ComponentModel;


#endregion

namespace Torderel.Framework.Dataelements {
  /// <summary>
  /// Contains the languages, the datatypes of torderel framework is available 
  /// </summary>
  public static class LanguageNames {
    /// <summary>
    /// language-name for generalization of datevs language support
    /// </summary>
    public const string All = "All";
    /// <summary>
    /// languagename for the german language
    /// </summary>
    public const string GermanGermany = "de-DE";
    /// <summary>
    /// languagename for the polish-language
    /// </summary>
    public const string PolishPoland = "pl-PL";
    /// <summary>
    /// languagename for the czech-language
    /// </summary>
    public const string CzechCzechia = "cs-CZ";
    /// <summary>
    /// languagename for the italian-language
    /// </summary>
    public const string ItalianItaly = "it-IT";
    /// <summary>
    /// languagename for the english-language
    /// </summary>
    public const string EnglishGreatBritain = "en-GB";
  }

  /// <summary>
  /// Contains the nations, the datatypes of torderel framework is available 
  /// </summary>
  public static class NationNames {
    /// <summary>
    /// nation-name for german nation codes
    /// </summary>
    public const string Germany = "DE";
    /// <summary>
    /// nation-name for austrian nation codes
    /// </summary>
    public const string Austria = "AT";
    /// <summary>
    /// nation-name for polish nation codes
    /// </summary>
    public const string Poland = "PL";
    /// <summary>
    /// nation-name for italian nation codes
    /// </summary>
    public const string Italy = "IT";
    /// <summary>
    /// nation-name for czech nation codes
    /// </summary>
    public const string Czechia = "CZ";
  }

  /// <summary>
  /// Contains the criteria groups and criterion names for replacement nations.
  /// </summary>
  public static class ReplacementCriteriaNames {
    /// <summary>
    /// Specifies the criteria group name for nations.
    /// </summary>
    public const string NationsInternalCriteriaGroupName = "01";

    /// <summary>
    /// Specifies the internal criterium name for Germany.
    /// </summary>
    public const string NationInternalCriteriumNameGermany = "DE";

    /// <summary>
    /// Specifies the internal criterium name for Austria.
    /// </summary>
    public const string NationInternalCriteriumNameAustria = "AT";

    /// <summary>
    /// Specifies the internal criterium name for Poland.
    /// </summary>
    public const string NationInternalCriteriumNamePoland = "PL";

    /// <summary>
    /// Specifies the internal criterium name for Italy.
    /// </summary>
    public const string NationInternalCriteriumNameItaly = "IT";

    /// <summary>
    /// Specifies the internal criterium name for Czechia.
    /// </summary>
    public const string NationInternalCriteriumNameCzechia = "CZ";
  }


  /// <summary>
  /// Contains the tokens for formatting a RangeDataelement
  /// </summary>
  public static class RangeDisplayFormatStringTokens {
    /// <summary>
    /// Specifies the token for the From-Value of the range in a formatstring
    /// </summary>
    public const string From = "{From}";

    /// <summary>
    ///  Specifies the token for the To-Value of the range in a format string
    /// </summary>
    public const string To = "{To}";
  }

  /// <summary>
  /// Contains the tokens for formatting a SingleValueDataelement
  /// </summary>
  public static class SingleValueDisplayFormatStringTokens {

    /// <summary>
    /// Specifies the token for The SortIndex of the SingleValueDataelement
    /// </summary>
    public const string SortIndex = "{SortIndex}";

    /// <summary>
    /// Specifies the token for The InternalValue of the SingleValueDataelement
    /// </summary>
    public const string InternalValue = "{InternalValue}";

    /// <summary>
    /// Specifies the token for The ShortMeaningValue of the SingleValueDataelement
    /// </summary>
    public const string ShortMeaningValue = "{ShortMeaningValue}";

    /// <summary>
    /// Specifies the token for The MeaningValue of the SingleValueDataelement
    /// </summary>
    public const string MeaningValue = "{MeaningValue}";
  }

  /// <summary>
  /// Contains the status-types
  /// </summary>
  public enum Statuses {
    /// <summary>
    /// Editing value
    /// </summary>
    [StringEnumValue("BEAR")]
    Editing,
    /// <summary>
    /// Released value
    /// </summary>
    [StringEnumValue("FREI")]
    Released,
    /// <summary>
    /// Locked value
    /// </summary>
    [StringEnumValue("GESP")]
    Locked,
    /// <summary>
    /// Deleting value
    /// </summary>
    [StringEnumValue("LOE")]
    Deleting
  }

  /// <summary>
  /// contains the sort keys
  /// </summary>
  public enum SortKeys {
    /// <summary>
    /// Individual sorted value
    /// </summary>
    [StringEnumValue("IN")]
    Individual,
    /// <summary>
    /// Sorted by internal value
    /// </summary>
    [StringEnumValue("SY")]
    InternalValue,
    /// <summary>
    /// Sorted by meaning value
    /// </summary>
    [StringEnumValue("BW")]
    MeaningValue
  }

  /// <summary>
  /// contains the type keys
  /// </summary>
  public enum PurposesOfIntroduction {
    /// <summary>
    /// Description of a value
    /// </summary>
    [StringEnumValue("BES")]
    Description,
    /// <summary>
    /// Nomination of a value
    /// </summary>
    [StringEnumValue("BEN")]
    Nomination,
    /// <summary>
    /// Identification of a value
    /// </summary>
    [StringEnumValue("ID")]
    Identification,
    /// <summary>
    /// Quantification of a value
    /// </summary>
    [StringEnumValue("QUA")]
    Quantification
  }

  /// <summary>
  /// Contains the internal no/yes value translations for VManGdsData.csv.
  /// </summary>
  public static class InternalValuesTranslate {
    /// <summary>
    /// Internal value for 'no'.
    /// </summary>
    public const string No = "0";
    /// <summary>
    /// Internal value for 'yes'.
    /// </summary>
    public const string Yes = "1";
  }

  /// <summary>
  /// Contains the replacement datatypes
  /// </summary>
  public enum ReplacementTypes {
    /// <summary>
    /// Genralizating replacement rules
    /// </summary>
    Generalization,
    /// <summary>
    /// Specialized replacement rules
    /// </summary>
    Specialization
  }

  /// <summary>
  /// Contains the text-input handling namens
  /// </summary>
  public static class TextInputHandlingNames {
    /// <summary>
    /// Leaves the text input unmodified.
    /// </summary>
    public const string LeaveUnmodified = "LeaveUnmodified";
    /// <summary>
    /// Removes white-spaces from the text input.
    /// </summary>
    public const string RemoveWhiteSpaces = "RemoveWhiteSpaces";
    /// <summary>
    /// Removes white-spaces from the text input or sets null.
    /// </summary>
    public const string RemoveWhiteSpacesAndSetNullIfEmpty = "RemoveWhiteSpacesAndSetNullIfEmpty";
    /// <summary>
    /// Clears the text input if it contains only white-spaces.
    /// </summary>
    public const string ClearIfOnlyWhiteSpaces = "ClearIfOnlyWhiteSpaces";
    /// <summary>
    /// Sets the text input to null if it contains only white-spaces or is empty.
    /// </summary>
    public const string SetNullIfOnlyWhiteSpacesOrEmpty = "SetNullIfOnlyWhiteSpacesOrEmpty";
    /// <summary>
    /// Use default management.
    /// </summary>
    public const string Default = "Default";
  }

  /// <summary>
  /// contains the text-input handling types
  /// </summary>
  public enum TextInputHandling {
    /// <summary>
    /// Manages approriated to the information in the dataelement.csv.
    /// </summary>
    [StringEnumValue("Default")]
    Default,
    /// <summary>
    /// Leaves the text input unmodified.
    /// </summary>
    [StringEnumValue("LeaveUnmodified")]
    LeaveUnmodified,
    /// <summary>
    /// Removes white-spaces from the text input.
    /// </summary>
    [StringEnumValue("RemoveWhiteSpaces")]
    RemoveWhiteSpaces,
    /// <summary>
    /// Removes white-spaces from the text input or sets null.
    /// </summary>
    [StringEnumValue("RemoveWhiteSpacesAndSetNullIfEmpty")]
    RemoveWhiteSpacesAndSetNullIfEmpty,
    /// <summary>
    /// Clears the text input if it contains only white-spaces.
    /// </summary>
    [StringEnumValue("ClearIfOnlyWhiteSpaces")]
    ClearIfOnlyWhiteSpaces,
    /// <summary>
    /// Sets the text input to null if it contains only white-spaces or is empty.
    /// </summary>
    [StringEnumValue("SetNullIfOnlyWhiteSpacesOrEmpty")]
    SetNullIfOnlyWhiteSpacesOrEmpty,
  }

  /// <summary>
  /// contains the null-item management modes
  /// </summary>
  public enum NullItemMode {
    /// <summary>
    /// Adds a NullItem conditionally when necessary. 
    /// </summary>
    [StringEnumValue("IfNullable")]
    IfNullable,
    /// <summary>
    /// Adds a NullItem conditionally when the text is not empty. 
    /// </summary>
    [StringEnumValue("IfNullTextSet")]
    IfNullTextSet,
    /// <summary>
    /// Newer adds a NullItem.
    /// </summary>
    [StringEnumValue("Never")]
    Never,
    /// <summary>
    /// Manages approriated to the information in the dataelement.csv and GDKGlobals. 
    /// </summary>
    [StringEnumValue("Default")]
    Default,
    /// <summary>
    /// Name the converter uses for <see cref="IfNullable"/>: a nullable element always gets the NullItem.
    /// </summary>
    Always = IfNullable
  }

  /// <summary>
  /// contains the preferred-values management modes
  /// </summary>
  public enum PreferredValuesMode {
    /// <summary>
    /// Enables preferred-values management. 
    /// </summary>
    [StringEnumValue("Yes")]
    Yes,
    /// <summary>
    /// Disables preferred-values management. 
    /// </summary>
    [StringEnumValue("No")]
    No,
    /// <summary>
    /// Manages approriated to the information in the dataelement.csv and GDKGlobals. 
    /// </summary>
    [StringEnumValue("Default")]
    Default
  }

  /// <summary>
  /// contains the value verification results
  /// </summary>
  public enum ValueVerificationResult {
    /// <summary>
    /// Value verification succeeded.
    /// </summary>
    Ok,
    /// <summary>
    /// Value conversion to string failed.
    /// </summary>
    ConversionToStringFailed,
    /// <summary>
    /// Value conversion to a suitable type failed.
    /// </summary>
    ConversionToSuitableTypeFailed,
    /// <summary>
    /// Maximum length before period exceeded.
    /// </summary>
    MaximumLengthBeforePeriodExceeded,
    /// <summary>
    /// Maximum length behind period exceeded.
    /// </summary>
    MaximumLengthBehindPeriodExceeded,
    /// <summary>
    /// Maximum length before period / behind period exceeded.
    /// </summary>
    MaximumLengthBeforeAndBehindPeriodExceeded,
    /// <summary>
    /// Not allowed characters used.
    /// </summary>
    NotAllowedCharactersUsed,
    /// <summary>
    /// Out of value range.
    /// </summary>
    OutOfValueRange,
    /// <summary>
    /// Invalid dataelement.
    /// </summary>
    InvalidDataelement = 9
  }

  /// <summary>
  /// Provides the type information of known service-implementations.
  /// </summary>
  public static class TypeKeyRefs {
    /// <summary>
    /// Type of ProjectInventoryProvider.
    /// </summary>
    public const string XmlProjectInventoryProvider = "Torderel.Framework.Dataelements.XmlProjectInventoryProvider";

    /// <summary>
    /// Type of RemoteProjectInventoryProvider.
    /// </summary>
    public const string RemoteXmlProjectInventoryProvider = "Torderel.Framework.Dataelements.RemoteXmlProjectInventoryProvider";

  };

}
