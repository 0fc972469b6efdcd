using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.TaxCalculation;
using System;
using Torderel.Raltevan.Extension.Math;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Mapper für die Steuerberechnung.
    /// </summary>
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        /// <summary>
        /// Reinvermögens Aufgebende oder Betriebsveräußerung Land- und Forstwirtschaft Person Ehegatte
        /// </summary>
        /// <param name="yearIndex">Der Index des aktuellen Jahres.</param>
        private void MapVeraeusserungsgewinnLandForstwirtschaftObParamsEhegatte(int yearIndex)
        {
            var dvar713 = TesterwProvider.LONG_DVAR(714, yearIndex);
            var paramRiLand = new VeraeusserungsgewinnPar16LandForstwirtschaftObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Veraeusserungsgewinn = dvar713 == null ? null : (decimal?)dvar713
            };

            // ObjectId 1 marks the first person and 2 the second; it must be set before AddValue,
            // because the stored object carries this id.
            paramRiLand.StandardData.ObjectId = 1;

            // The object is recorded only if it differs from a freshly constructed default
            // instance, so a year without values adds no entry under this key.
            var checkResultRiLand = MappingHelper.CheckParamIsEmpty(paramRiLand, new VeraeusserungsgewinnPar16LandForstwirtschaftObParams());
            if (!checkResultRiLand)
            {
                // The type name is the key, and both persons are added under the same key; the
                // ObjectId set before this call tells the entries apart.
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16LandForstwirtschaftObParams", paramRiLand);
            }
            // These flags are set only after the AddValue above, so whether they reach the
            // calculation depends on AddValue storing this same instance; CheckParamIsEmpty has
            // already judged the object without them.
            paramRiLand.BesteuerungNachPar34Abs3Beantragt = true;
            paramRiLand.Freibetrag16Abs4Beantragt = false;

            // Person 2
            var dvar712 = TesterwProvider.LONG_DVAR(713, yearIndex);
            var paramRiLand2 = new VeraeusserungsgewinnPar16LandForstwirtschaftObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Veraeusserungsgewinn = dvar712 == null ? null : (decimal?)dvar712
            };
            
            // For the second person these flags are set before the emptiness check, unlike the
            // first person, so CheckParamIsEmpty compares them against a default instance as well.
            paramRiLand2.BesteuerungNachPar34Abs3Beantragt = false;
            paramRiLand2.Freibetrag16Abs4Beantragt = false;

            paramRiLand2.StandardData.ObjectId = 2;

            var checkResultRiLand2 = MappingHelper.CheckParamIsEmpty(paramRiLand2, new VeraeusserungsgewinnPar16LandForstwirtschaftObParams());
            if (!checkResultRiLand2)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16LandForstwirtschaftObParams", paramRiLand2);
            }
        }

        /// <summary>
        /// Veraeusserungsgewinn 50%-Besteuerung/Mitunternehmeranteil Person Ehegatte.
        /// </summary>
        /// <param name="yearIndex">Der Index des aktuellen Jahres.</param>
        private void MapVeraeusserungsgewinnParagraph17ObParams(int yearIndex)
        {
            // LONG_DVAR may return null, and null is passed on unchanged, so a missing gain stays
            // unset instead of becoming 0.
            var dvar1017 = TesterwProvider.LONG_DVAR(553, yearIndex);
            // The share comes from a float variable and is converted to decimal, so it may carry
            // float digits that the rounding below removes.
            var dvar1022 = (decimal?)TesterwProvider.FLOAT_DVAR(45, yearIndex);
            var param = new VeraeusserungsgewinnParagraph17ObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Veraeusserungsgewinn = dvar1017 == null ? null : (decimal?)dvar1017,
                ProzentualeBeteiligungAnKapitalgesellschaft = dvar1022
            };

            // Beteiligungsquote auf 2 Nachkommastellen runden.
            param.ProzentualeBeteiligungAnKapitalgesellschaft =
                param.ProzentualeBeteiligungAnKapitalgesellschaft.RoundCommercial(2);

            param.StandardData.ObjectId = 1;

            var checkResult = MappingHelper.CheckParamIsEmpty(param, new VeraeusserungsgewinnParagraph17ObParams());
            if (!checkResult)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnParagraph17ObParams", param);
            }

            var dvar1018 = TesterwProvider.LONG_DVAR(554, yearIndex);

            // The second person's object sets no share in the initializer, so only the gain
            // decides whether it is recorded.
            var paramPerson2 = new VeraeusserungsgewinnParagraph17ObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Veraeusserungsgewinn = dvar1018 == null ? null : (decimal?)dvar1018
            };

            paramPerson2.StandardData.ObjectId = 2;

            var checkResultPerson2 = MappingHelper.CheckParamIsEmpty(paramPerson2, new VeraeusserungsgewinnParagraph17ObParams());
            if (!checkResultPerson2)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnParagraph17ObParams", paramPerson2);
            }

            // Set after the emptiness check and the AddValue call, so this zero cannot make the
            // second person's object count as non-empty; it only changes an object that was
            // already stored.
            paramPerson2.ProzentualeBeteiligungAnKapitalgesellschaft = 0m;
        }

        /// <summary>
        /// Veraeusserungsgewinn 50%-Besteuerung/Mitunternehmeranteil Person Ehegatte Ehegatte
        /// </summary>
        /// <param name="yearIndex">Der Index des aktuellen Jahres.</param>
        private void MapVeraeusserungsgewinnParagraph17ObParamsEhegatte(int yearIndex)
        {
            var dvar939 = TesterwProvider.LONG_DVAR(871, yearIndex);
            var dvar932 = (decimal?)TesterwProvider.FLOAT_DVAR(55, yearIndex);
            var param = new VeraeusserungsgewinnParagraph17ObParams
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Veraeusserungsgewinn = dvar939 == null ? null : (decimal?) dvar939,
                ProzentualeBeteiligungAnKapitalgesellschaft = dvar932
            };

            // Beteiligungsquote auf 2 Nachkommastellen runden.
            param.ProzentualeBeteiligungAnKapitalgesellschaft =
                param.ProzentualeBeteiligungAnKapitalgesellschaft.RoundCommercial(2);

            param.StandardData.ObjectId = 1;

            var checkResult = MappingHelper.CheckParamIsEmpty(param, new VeraeusserungsgewinnParagraph17ObParams());
            if (!checkResult)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnParagraph17ObParams", param);
            }

            var dvar940 = TesterwProvider.LONG_DVAR(872, yearIndex);

            var paramPerson2 = new VeraeusserungsgewinnParagraph17ObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Veraeusserungsgewinn = dvar940 == null ? null : (decimal?)dvar940
            };

            paramPerson2.StandardData.ObjectId = 2;

            var checkResultPerson2 = MappingHelper.CheckParamIsEmpty(paramPerson2, new VeraeusserungsgewinnParagraph17ObParams());
            if (!checkResultPerson2)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnParagraph17ObParams", paramPerson2);
            }

            // Set after the emptiness check and AddValue, so it never affects whether the second
            // person's parameter is recorded.
            paramPerson2.ProzentualeBeteiligungAnKapitalgesellschaft = 0m;
        }

        /// <summary>
        /// Veraeusserungsgewinn freiberufliche Tätigkeit Person Ehegatte Ehegatte
        /// </summary>
        /// <param name="yearIndex">Der Index des aktuellen Jahres.</param>
        private void MapVeraeusserungsgewinnSelbstaendigObParams(int yearIndex)
        {
            var dvar1099 = TesterwProvider.LONG_DVAR(540, yearIndex);
            var dvar1120 = TesterwProvider.LONG_DVAR(545, yearIndex);
            var dvar1100 = TesterwProvider.LONG_DVAR(541, yearIndex);
            var dvar1121 = TesterwProvider.LONG_DVAR(546, yearIndex);
            // The stored integer counts as an application under section 34(3) only when it equals
            // exactly 1; any other value, including 0 or 2, means false.
            var boolvar245 = TesterwProvider.INT_DVAR(248, yearIndex) == 1;
            var dvar784 = TesterwProvider.LONG_DVAR(561, yearIndex);
            var dvar785 = TesterwProvider.LONG_DVAR(562, yearIndex);

            // Each pair holds a figure for the current year and one for two years, and each null
            // source value stays null in the parameter.
            var paramRi = new VeraeusserungsgewinnPar16SelbstaendigObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Veraeusserungsgewinn = dvar1099 == null ? null : (decimal?)dvar1099,
                VeraeusserungsgewinnZweiJahre = dvar1120 == null ? null : (decimal?)dvar1120,
                ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = dvar1100 == null ? null : (decimal?)dvar1100,
                ImVeraeusserungsgewinnZweiJahreEnthalteneTeileinkuenfte = dvar1121 == null ? null : (decimal?)dvar1121,
                InAnspruchGenommeneRuecklagenNachPar6bOder6c = dvar784 == null ? null : (decimal?)dvar784,
                InAnspruchGenommeneRuecklagenNachPar6bOder6cZweiJahre = dvar785 == null ? null : (decimal?)dvar785
            };

            paramRi.StandardData.ObjectId = 1;

            var checkResultParamRi = MappingHelper.CheckParamIsEmpty(paramRi, new VeraeusserungsgewinnPar16SelbstaendigObParams());
            if (!checkResultParamRi)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16SelbstaendigObParams", paramRi);
            }

            // Assigned after the emptiness check, so a year with no gain figures is still skipped
            // even though these flags are set here.
            paramRi.Freibetrag16Abs4Beantragt = true;
            paramRi.BesteuerungNachPar34Abs3Beantragt = boolvar245;

            var dvar1110 = TesterwProvider.LONG_DVAR(539, yearIndex);
            var dvar1030 = TesterwProvider.LONG_DVAR(543, yearIndex);
            // Freibetrag16Abs4Beantragt is false here before the emptiness check, which is also
            // the default, so it does not on its own make the object non-empty.
            var paramRi2 = new VeraeusserungsgewinnPar16SelbstaendigObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Freibetrag16Abs4Beantragt = false,
                Veraeusserungsgewinn = dvar1110 == null ? null : (decimal?)dvar1110,
                ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = dvar1030 == null ? null : (decimal?)dvar1030
            };

            paramRi2.StandardData.ObjectId = 2;

            var checkResultParamRi2 = MappingHelper.CheckParamIsEmpty(paramRi2, new VeraeusserungsgewinnPar16SelbstaendigObParams());
            if (!checkResultParamRi2)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16SelbstaendigObParams", paramRi2);
            }

            paramRi2.Freibetrag16Abs4Beantragt = false;
            paramRi2.BesteuerungNachPar34Abs3Beantragt = false;


            // Person 3
            var dvar1111A = TesterwProvider.LONG_DVAR(400, yearIndex);
            var dvar1112 = TesterwProvider.LONG_DVAR(236, yearIndex);

            var paramRi3 = new VeraeusserungsgewinnPar16SelbstaendigObParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                Veraeusserungsgewinn = dvar1111A == null ? null : (decimal?)dvar1111A,
                ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = dvar1112 == null ? null : (decimal?)dvar1112
            };

            // ObjectId 3 is a third entry under the same key as persons 1 and 2.
            paramRi3.StandardData.ObjectId = 3;

            var checkResultParamRi3 = MappingHelper.CheckParamIsEmpty(paramRi3, new VeraeusserungsgewinnPar16SelbstaendigObParams());
            if (!checkResultParamRi3)
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16SelbstaendigObParams", paramRi3);
            }

            // Person 3 is checked and recorded before its flags are set, so a year without values
            // never adds an entry just because of these two flags.
            paramRi3.Freibetrag16Abs4Beantragt = false;
            paramRi3.BesteuerungNachPar34Abs3Beantragt = true;
        }
    }
}
