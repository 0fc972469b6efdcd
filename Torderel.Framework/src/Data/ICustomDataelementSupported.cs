using Torderel.Framework.Dataelements;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Methods to enable the use of Torderel.Framework.Dataelements within Torderel.Framework.Data.
    /// </summary>
    public interface ICustomDataelementSupported
    {
        /// <summary>
        /// Gets or sets an optional WorkItem for access to the CustomDataelementManager service.
        /// </summary>
        WorkItem WorkItem { get; set; }

        /// <summary>
        /// Sets the converter to provide a format string for this property.
        /// </summary>
        /// <param name="propertyName">The property name to be modified.</param>
        /// <param name="formatString">The format string. May be t/T, n/N or delimited string token.</param>
        void SetFormatString([NotNull]string propertyName, string formatString);

        /// <summary>
        /// Sets the converter to apply a NullText for display if null occurs.
        /// </summary>
        /// <param name="propertyName">The property name to be modified.</param>
        /// <param name="nullText">The text to be displayed if value is null or DBNull.</param>
        void SetNullText([NotNull]string propertyName, string nullText);

        /// <summary>
        /// Sets the converter to accept NullValue instead of null or DBNull.
        /// </summary>
        /// <param name="propertyName">The property name to be modified.</param>
        /// <param name="nullValue">The nullvalue to be accepted.</param>
        void SetNullValue([NotNull]string propertyName, object nullValue);

        /// <summary>
        /// Sets the converter to apply nation dependency (IN/OUT).
        /// </summary>
        /// <param name="propertyName">The property name to be modified.</param>
        /// <param name="nationDependency">The nation string 'DE_IN' or 'DE_OUT'.</param>
        void SetNationDependency([NotNull]string propertyName, string nationDependency);

        /// <summary>
        /// Sets the display format string for this property. Pass an empty string to clear any display format string which is assigned for this property.
        /// </summary>
        /// <param name="propertyName">The property name to be modified.</param>
        /// <param name="token">Token to use a configuratively defined DisplayFormat from Torderel.Framework.Dataelements.IDataelement instance.</param>
        /// <param name="overwriteExisting">Overwrite the configuratively defined display format string.</param>
        void SetDisplayFormatString([NotNull]string propertyName, string token, bool overwriteExisting);

        /// <summary>
        /// Sets a new Torderel.Framework.Dataelements.IDataelement instance to override any configuratively defined Dataelement.
        /// </summary>
        /// <param name="propertyName">The property name to be modified.</param>
        /// <param name="newDataelement">The new Torderel.Framework.Dataelements.IDataelement instance to use.</param>
        void SetNewDataelement([NotNull]string propertyName, Torderel.Framework.Dataelements.IDataelement newDataelement);

        /// <summary>
        /// Sets whether the grid conversion is used for this property.
        /// </summary>
        /// <param name="propertyName">The property name to be modified.</param>
        /// <param name="useGridConversion">Indicates whether the grid conversion is used.</param>
        void SetUseGridConversion([NotNull]string propertyName, bool useGridConversion);
    }
}
