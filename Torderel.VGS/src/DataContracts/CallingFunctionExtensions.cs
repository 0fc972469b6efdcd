using System.Linq;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.Core;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts
{
    /// <summary>
    /// Parameters are matched by the enum member name from ToString, so renaming a VGSParameterKeys
    /// member breaks lookups of stored keys.
    /// </summary>
    public static class CallingFunctionExtensions
    {
        public static string GetFunctionParameterValue(this ICallingFunction callingFunction, VGSParameterKeys vgsParameterKey)
        {
            Guard.ArgumentNotNull(callingFunction, nameof(callingFunction));
            // Returns null when the parameter is missing.
            return callingFunction.GetFunctionParameter(vgsParameterKey)?.Value;
        }

        public static ICallingParameter GetFunctionParameter(this ICallingFunction callingFunction, VGSParameterKeys vgsParameterKey)
        {
            Guard.ArgumentNotNull(callingFunction, nameof(callingFunction));
            // Returns only the first match, although a key may occur more than once.
            return callingFunction.Parameters.FirstOrDefault(x => x.Key == vgsParameterKey.ToString());
        }


        public static bool ExistsParameter(this ICallingFunction callingFunction, VGSParameterKeys vgsParameterKey)
        {
            Guard.ArgumentNotNull(callingFunction, nameof(callingFunction));
            return callingFunction.Parameters.Any(x => x.Key == vgsParameterKey.ToString());
        }

        /// <summary>
        /// Adds unconditionally, so it can create a duplicate key; SetFunctionParameter avoids
        /// that.
        /// </summary>
        public static void AddFunctionParameter(this ICallingFunction callingFunction, VGSParameterKeys vgsParameterKey, string value)
        {
            Guard.ArgumentNotNull(callingFunction, nameof(callingFunction));

            var parameter = new CallingParameter
            {
                Key = vgsParameterKey.ToString(),
                Value = value
            };

            callingFunction.Parameters.Add(parameter);
        }

        public static void RemoveFunctionParameter(this ICallingFunction callingFunction, VGSParameterKeys vgsParameter)
        {
            Guard.ArgumentNotNull(callingFunction, nameof(callingFunction));
            var callingParameter = callingFunction.Parameters.FirstOrDefault(x => x.Key == vgsParameter.ToString());
            // Removes only the first match. When none exists, null is passed to Remove.
            callingFunction.Parameters.Remove(callingParameter);
        }

        /// <summary>
        /// sets the parameter value 
        /// </summary>
        /// <param name="callingFunction">calling function</param>
        /// <param name="vgsParameterKey">VGS parameter for datacontract</param>
        /// <param name="parameterValue">the parameter which will be stored</param>
        public static void SetFunctionParameter(this ICallingFunction callingFunction, VGSParameterKeys vgsParameterKey, string parameterValue)
        {
            Guard.ArgumentNotNull(callingFunction, nameof(callingFunction));
            //according seperated values there will be more than one result in result list

            var resultParameterList = callingFunction.Parameters.Where(x => x.Key == vgsParameterKey.ToString()).ToList();

            // Overwrites every entry with this key, and only adds a new one when none exists.
            if (resultParameterList.Any())
            {
                foreach (var parameter in resultParameterList)
                {
                    parameter.Value = parameterValue;
                }
            }
            else
            {
                callingFunction.AddFunctionParameter(vgsParameterKey, parameterValue);
            }
        }

        /// <summary>
        /// The calling function as XML text (the function call handed to a started program).
        /// </summary>
        public static string Serialize(this ICallingFunction callingFunction)
        {
            return DataSerializer.Serialize(callingFunction as CallingFunction);
        }
    }
}
