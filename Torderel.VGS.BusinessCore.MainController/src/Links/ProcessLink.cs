using Torderel.VGS.Data;
using Torderel.VGS.Core;
using Torderel.VGS.DataContracts;

namespace Torderel.VGS.BusinessCore.MainController.Links
{
    /// <summary>
    /// Class to determine the availability of a prozess link.
    /// </summary>
    public static class ProcessLink
    {
        /// <summary>
        /// Determines the availibility for VGS00008.
        /// </summary>
        /// <param name="callingFunction">
        /// An instance of type <see cref="ICallingFunction"/> with the prozess details as link parameters.
        /// </param>
        /// <returns>
        /// <see cref="LinkAvailability.Available"/> if the given link is available, otherwise <see cref="LinkAvailability.Unavailable"/>.
        /// </returns>
        public static LinkAvailability GetAvailability(ICallingFunction callingFunction)
        {
            // Only an explicit "false" hides the link. A missing or unparsable value leaves it
            // Available.
            var isVisibleString = callingFunction.GetFunctionParameterValue(VGSParameterKeys.IsVisibleInTreeProcess);
            if(bool.TryParse(isVisibleString, out var isVisible) && !isVisible)
            {
                return LinkAvailability.Unavailable;
            }

            // The path flag is checked only when a PathVisibility parameter is present. The value
            // of that parameter itself is not read.
            var visibilityParameter = callingFunction.GetFunctionParameter(VGSParameterKeys.PathVisibility);
            if (visibilityParameter != null)
            {
                var isPathVisibile = callingFunction.GetFunctionParameterValue(VGSParameterKeys.IsPathVisibleInTreeProcess);
                if (bool.TryParse(isPathVisibile, out var isParent) && !isParent)
                {
                    return LinkAvailability.Unavailable;
                }
            }

            return LinkAvailability.Available;
        }
    }
}
