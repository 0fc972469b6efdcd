namespace Torderel.VGS.DataInterfaces.DataInterfaces
{
    using System;

    /// <summary>
    /// HistoryInfo object that is attached to dcObject to show history information
    /// </summary>
    /// <example> 
    /// This sample shows how to call the <see cref="IHistoryInfo.HistoryDate"/>.
    /// <code>
    /// IHistoryInfo historyInfo = myObject as IHistoryInfo;
    /// DateTime date = historyInfo.HistoryDate;
    /// </code> 
    /// </example>
    /// <seealso cref="DateTime"/>
    public interface IHistoryInfo
    {
        /// <summary>
        /// Gets or sets the history date.
        /// </summary>
        /// <value>
        /// The history date.
        /// </value>
        DateTime HistoryDate { get; set; }

        /// <summary>
        /// Gets or sets the history value.
        /// </summary>
        /// <value>
        /// The history value.
        /// </value>
        String Value { get; set; }

        /// <summary>
        /// Gets or sets the history employee number.
        /// </summary>
        /// <value>
        /// The employee number.
        /// </value>
        int EmployeeNumber { get; set; }

        /// <summary>
        /// Gets or sets the name of the employee who
        /// manipulated the history.
        /// </summary>
        /// <value>
        /// The employee name.
        /// </value>
        String EmployeeName { get; set; }
    }
}
