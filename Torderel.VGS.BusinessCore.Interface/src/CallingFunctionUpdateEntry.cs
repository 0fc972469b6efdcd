using System.ComponentModel;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;

namespace Torderel.VGS.BusinessCore.Interface
{
	/// <summary>
	/// definiert den Eintrag in der Datatable Batchänderung in der Aufrufsteuerung
	/// </summary>
	public class CallingFunctionUpdateEntry
    {
        #region Properties

        [Browsable(false)]
        public ICallingFunction CallingFunction { get; set; }
        [Browsable(false)]
        public bool Selected { get; set; }

        /// <summary>
        /// Name and Usage return an empty string for a null CallingFunction so the grid can still
        /// bind them.
        /// </summary>
        [DisplayName("Bezeichnung")]
        public string Name => CallingFunction == null ? string.Empty : CallingFunction.Bezeichnung;
        [DisplayName("Verwendet in")]
        public string Usage => CallingFunction == null ? string.Empty : CallingFunction.Verwendung;

        /// <summary>
        /// Unlike Name and Usage, this property has no null guard, so reading it with a null
        /// CallingFunction throws; the setter also throws in that case.
        /// </summary>
        public string ParameterValue
        {
            get
            {
                return CallingFunction.GetFunctionParameterValue(VGSParameterKeys.AppAutomatischeAktion) ?? string.Empty;
            }
            set
            {
                // If the function has no AppAutomatischeAktion parameter, the assigned value is
                // silently dropped rather than creating the parameter.
                ICallingParameter param = CallingFunction.GetFunctionParameter(VGSParameterKeys.AppAutomatischeAktion);
                if (param != null)
                {
                    param.Value = value;
                }
            }
        }
        /// <summary>
        /// Holds the value entered for the batch change; it stays separate from ParameterValue
        /// until the updater applies it.
        /// </summary>
        public string NewParameterValue { get; set; }
        #endregion

        #region Constructors
        public CallingFunctionUpdateEntry(ICallingFunction callingFunction)
        {
            CallingFunction = callingFunction;
        }
        #endregion
	}
}
