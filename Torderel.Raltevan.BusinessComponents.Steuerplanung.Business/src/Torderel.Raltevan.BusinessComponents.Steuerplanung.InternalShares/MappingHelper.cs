using System;
using System.Linq;
using System.Reflection;
using Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares
{
    /// <summary>
    /// Helpers shared by the mappers between the legacy variable store and the tax calculation.
    /// </summary>
    public static class MappingHelper
    {
        /// <summary>
        /// True when every public property of <paramref name="paramsObject"/> except StandardData
        /// equals the one of <paramref name="emptyObject"/> (a freshly created instance).
        /// </summary>
        public static bool CheckParamIsEmpty(BaseParams paramsObject, BaseParams emptyObject)
        {
            if (paramsObject == null)
            {
                return true;
            }
            foreach (var property in paramsObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.Name == nameof(BaseParams.StandardData) || property.GetIndexParameters().Length > 0 || !property.CanRead)
                {
                    continue;
                }
                var value = property.GetValue(paramsObject);
                var emptyValue = property.GetValue(emptyObject);
                if (value is BaseParams nested)
                {
                    if (!CheckParamIsEmpty(nested, emptyValue as BaseParams ?? (BaseParams)Activator.CreateInstance(nested.GetType())))
                    {
                        return false;
                    }
                }
                else if (!Equals(value, emptyValue))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds the params object under the name unless it holds nothing more than a fresh instance.
        /// </summary>
        public static void AddParamsObjectToDictionary(ParamsDictionary paramsDictionary, string name, BaseParams paramsObject, BaseParams emptyObject)
        {
            if (!CheckParamIsEmpty(paramsObject, emptyObject))
            {
                paramsDictionary.AddValue(name, paramsObject);
            }
        }

        /// <summary>
        /// Adds the params object under the name as it is.
        /// </summary>
        public static void AddParamsObjectToDictionary(ParamsDictionary paramsDictionary, string name, BaseParams paramsObject)
        {
            paramsDictionary.AddValue(name, paramsObject);
        }

        /// <summary>
        /// The tariff values of <paramref name="year"/> from the tariff table service, keyed with
        /// the given standard data for that year; null when the service has no table for the year.
        /// </summary>
        public static IndividuelleTarifwerteParams CreateIndividuelleTarifwerteParams(ITesterwProvider testerwProvider, ITarifTabellenService tarifTabellenService, StandardParams standardParams, int yearIndex, int year)
        {
            var tarifwerte = tarifTabellenService?.GetTarifwerte(year);
            if (tarifwerte == null)
            {
                return null;
            }
            var standardData = standardParams.Clone();
            standardData.Veranlagungszeitraum = year;
            return new IndividuelleTarifwerteParams
            {
                StandardData = standardData,
                Grundfreibetrag = tarifwerte.Grundfreibetrag,
                Eingangssteuersatz = tarifwerte.Eingangssteuersatz,
                Spitzensteuersatz = tarifwerte.Spitzensteuersatz,
            };
        }

        /// <summary>
        /// Adds the tariff values of the year after the last calculated one (needed for the
        /// prepayments of that year) for the taxpayer.
        /// </summary>
        public static void MapIndividuelleTarifwerteVorauszahlungsberechnungLetztesFolgejahr(ITesterwProvider testerwProvider, ITarifTabellenService tarifTabellenService, ParamsDictionary paramsDictionary, int yearIndex, int year)
        {
            var standardParams = new StandardParams { Veranlagungszeitraum = year, TaxPerson = Person.Steuerpflichtiger };
            var tarifwerte = CreateIndividuelleTarifwerteParams(testerwProvider, tarifTabellenService, standardParams, yearIndex, year);
            if (tarifwerte != null)
            {
                paramsDictionary.AddValue(typeof(IndividuelleTarifwerteParams).FullName, tarifwerte);
            }
        }

        /// <summary>
        /// Writes the value rounded half away from zero into the LONG variable; null clears it.
        /// Values beyond the int range are cut to its bounds.
        /// </summary>
        public static void MapToTesterwInt32(ITesterwProvider testerwProvider, double? value, int testerwIndex, int yearIndex)
        {
            int? converted = null;
            if (value.HasValue)
            {
                var rounded = Math.Round(value.Value, 0, MidpointRounding.AwayFromZero);
                converted = rounded > int.MaxValue ? int.MaxValue : rounded < int.MinValue ? int.MinValue : (int)rounded;
            }
            testerwProvider.LONG_DVAR(testerwIndex, yearIndex, converted);
        }

        public static void MapToTesterwFloat(ITesterwProvider testerwProvider, double? value, int testerwIndex, int yearIndex)
        {
            testerwProvider.FLOAT_DVAR(testerwIndex, yearIndex, (float?)value);
        }

        public static void MapToTesterwDouble(ITesterwProvider testerwProvider, double? value, int testerwIndex, int yearIndex)
        {
            testerwProvider.DOUBLE_DVAR(testerwIndex, yearIndex, value);
        }
    }
}
