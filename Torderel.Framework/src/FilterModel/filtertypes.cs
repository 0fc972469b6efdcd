#region   Using Directives

using System;


#endregion

namespace Torderel.Framework.FilterModel {
  /// <summary>
  /// Specifies what a field may be compared with.
  /// </summary>
  [Flags]
  public enum CompareTypes {
    /// <summary>
    /// No comparison.
    /// </summary>
    None = 0,
    /// <summary>
    /// Comparison with a value.
    /// </summary>
    Value = 1,
    /// <summary>
    /// Comparison with a field.
    /// </summary>
    Field = 2,
    /// <summary>
    /// Comparison with a user input.
    /// </summary>
    UserInput = 4,
    /// <summary>
    /// All comparisons.
    /// </summary>
    All = 7
  }

  /// <summary>
  /// Specifies the groups of computation items.
  /// </summary>
  [Flags]
  public enum ComputationGroups {
    /// <summary>
    /// No group set.
    /// </summary>
    NotSet = 0,
    /// <summary>
    /// Constants.
    /// </summary>
    Constants = 1,
    /// <summary>
    /// Time periods.
    /// </summary>
    TimePeriods = 2,
    /// <summary>
    /// Points in time.
    /// </summary>
    PointsInTime = 4,
    /// <summary>
    /// Fields.
    /// </summary>
    Fields = 8,
    /// <summary>
    /// Time periods and points in time.
    /// </summary>
    NoConstants = 6,
    /// <summary>
    /// All groups.
    /// </summary>
    All = 15
  }

  /// <summary>
  /// Specifies the type of a computation.
  /// </summary>
  public enum ComputationType {
    /// <summary>
    /// Date computation.
    /// </summary>
    Date = 0,
    /// <summary>
    /// Year computation.
    /// </summary>
    Year = 1,
    /// <summary>
    /// Numeric computation.
    /// </summary>
    Numeric = 2
  }

  /// <summary>
  /// Specifies the date computation items.
  /// </summary>
  [Flags]
  public enum DateComputationItems {
    /// <summary>
    /// No item.
    /// </summary>
    None = 0,
    /// <summary>
    /// Yesterday.
    /// </summary>
    Yesterday = 1,
    /// <summary>
    /// Tomorrow.
    /// </summary>
    Tomorrow = 2,
    /// <summary>
    /// Current week.
    /// </summary>
    CurrentWeek = 4,
    /// <summary>
    /// Last week.
    /// </summary>
    LastWeek = 8,
    /// <summary>
    /// Today.
    /// </summary>
    Today = 16,
    /// <summary>
    /// Current month.
    /// </summary>
    CurrentMonth = 32,
    /// <summary>
    /// Last month.
    /// </summary>
    LastMonth = 64,
    /// <summary>
    /// Last seven days.
    /// </summary>
    LastSevenDays = 128,
    /// <summary>
    /// Current quarter.
    /// </summary>
    CurrentQuarter = 256,
    /// <summary>
    /// Current half year.
    /// </summary>
    CurrentHalfYear = 512,
    /// <summary>
    /// Current year.
    /// </summary>
    CurrentYear = 1024,
    /// <summary>
    /// Last quarter.
    /// </summary>
    LastQuarter = 2048,
    /// <summary>
    /// Last half year.
    /// </summary>
    LastHalfYear = 4096,
    /// <summary>
    /// Last year.
    /// </summary>
    LastYear = 8192,
    /// <summary>
    /// All items.
    /// </summary>
    All = 16383
  }

  /// <summary>
  /// Specifies the types of filters.
  /// </summary>
  [Flags]
  public enum FilterTypes {
    /// <summary>
    /// Filter of the user.
    /// </summary>
    User = 1,
    /// <summary>
    /// Filter for all users.
    /// </summary>
    AllUsers = 2,
    /// <summary>
    /// Filter of the application.
    /// </summary>
    Application = 4
  }
}
