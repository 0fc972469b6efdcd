using RefSys = Torderel.ReferenzSystem;
using sb = Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface;
using sp = Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.TaxCalculation;
using Torderel.Raltevan.BusinessComponents.Prognose.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Business;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {
        /// <summary>
        /// Builds up to three parameter objects of the same type for the taxpayer's commercial
        /// business sale gains. They are told apart only by ObjectId 1, 2 and 3, so these ids must
        /// stay distinct within the method.
        /// </summary>
        private void MapVeraeusserungsgewinnGewerblichObParams(int yearIndex)
        {
            decimal? HinzuzurechnenderVeraeusserungsgewinnPar35 = null;
            decimal? HinzuzurechnenderVeraeusserungsgewinnPar35EditionA = null;
            int? VeraeusserungsgewinnSteuerbilanz = TesterwProvider.LONG_DVAR(550, yearIndex);
            int? VeraeusserungsgewinnSteuerbilanzZweiJahre = TesterwProvider.LONG_DVAR(555, yearIndex);
            int? ImVeraeusserungsgewinnSteuerbilanzEnthalteneTeileinkuenfte = TesterwProvider.LONG_DVAR(551, yearIndex);
            int? ImVeraeusserungsgewinnEnthalteneTeileinkuenfteZweiJahre = TesterwProvider.LONG_DVAR(556, yearIndex);
            // Only the stored value 1 counts as an application. Any other value leaves the flag
            // false.
            bool BesteuerungNachPar34Abs3Beantragt = (TesterwProvider.INT_DVAR(249, yearIndex) == 1);
            int? VeraeusserungsgewinnHonorare = TesterwProvider.LONG_DVAR(548, yearIndex);
            // The fee-based gain goes to exactly one object. It goes here when value 550 is
            // present, and to the second object otherwise (see the mirrored check below). It is
            // therefore never counted twice.
            if (VeraeusserungsgewinnSteuerbilanz != null) HinzuzurechnenderVeraeusserungsgewinnPar35 = VeraeusserungsgewinnHonorare;
            int? InAnspruchGenommeneRuecklagenNachPar6bOder6c = TesterwProvider.LONG_DVAR(559, yearIndex);
            int? InAnspruchGenommeneRuecklagenNachPar6bOder6cZweiJahre = TesterwProvider.LONG_DVAR(560, yearIndex);
            var Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionB = new VeraeusserungsgewinnPar16GewerbebetriebObParams()
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Veraeusserungsgewinn = (decimal?) VeraeusserungsgewinnSteuerbilanz,
                VeraeusserungsgewinnZweiJahre = (decimal?) VeraeusserungsgewinnSteuerbilanzZweiJahre,
                ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = (decimal?) ImVeraeusserungsgewinnSteuerbilanzEnthalteneTeileinkuenfte,
                ImVeraeusserungsgewinnZweiJahreEnthalteneTeileinkuenfte = (decimal?) ImVeraeusserungsgewinnEnthalteneTeileinkuenfteZweiJahre,
                HinzuzurechnenderVeraeusserungsgewinnPar35 = HinzuzurechnenderVeraeusserungsgewinnPar35,
                InAnspruchGenommeneRuecklagenNachPar6bOder6c = (decimal?) InAnspruchGenommeneRuecklagenNachPar6bOder6c,
                InAnspruchGenommeneRuecklagenNachPar6bOder6cZweiJahre = (decimal?) InAnspruchGenommeneRuecklagenNachPar6bOder6cZweiJahre,
            };
            // ObjectId is set before the emptiness check. The comparison object is a fresh default
            // instance, so this id takes part in that comparison.
            Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionB.StandardData.ObjectId = 1;
            // The object is added only when it differs from a freshly constructed default
            // instance, so inputs that were never filled in add nothing.
            if (!MappingHelper.CheckParamIsEmpty(Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionB, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                this.SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionB);
            }
            // These flags are assigned after the emptiness check. They therefore never decide on
            // their own whether the object is added. Moving them into the initializer would change
            // that outcome.
            Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionB.BesteuerungNachPar34Abs3Beantragt = BesteuerungNachPar34Abs3Beantragt;
            Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionB.Freibetrag16Abs4Beantragt = true;

            int? VeraeusserungsgewinnSteuerbilanzEditionA = TesterwProvider.LONG_DVAR(549, yearIndex);
            int? VeraeusserungsgewinnSteuerbilanzEnthalteneTeileinkuenfte = TesterwProvider.LONG_DVAR(552, yearIndex);
            // This is the counterpart of the check on value 550 above. The fee-based gain lands
            // here only when value 550 is null.
            if (VeraeusserungsgewinnSteuerbilanz == null) HinzuzurechnenderVeraeusserungsgewinnPar35EditionA = VeraeusserungsgewinnHonorare;
            var Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionA_RL = new VeraeusserungsgewinnPar16GewerbebetriebObParams()
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Veraeusserungsgewinn = (decimal?) VeraeusserungsgewinnSteuerbilanzEditionA,
                ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = (decimal?) VeraeusserungsgewinnSteuerbilanzEnthalteneTeileinkuenfte,
                HinzuzurechnenderVeraeusserungsgewinnPar35 = HinzuzurechnenderVeraeusserungsgewinnPar35EditionA,
                BesteuerungNachPar34Abs3Beantragt = false,
                Freibetrag16Abs4Beantragt = false,
            };
            Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionA_RL.StandardData.ObjectId = 2;
            if (!MappingHelper.CheckParamIsEmpty(Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionA_RL, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                this.SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEditionA_RL);
            }
            // The third object carries the gains from other assets. The field pairing follows the
            // shown assignments, not the variable names.
            int? FreiVonVeraeusserungsgewinnAusSonstigemVermoegen = TesterwProvider.LONG_DVAR(234, yearIndex);
            int? VeraeusserungsgewinnAusSonstigemVermoegen = TesterwProvider.LONG_DVAR(235, yearIndex);
            var Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEdition_EA = new VeraeusserungsgewinnPar16GewerbebetriebObParams()
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Veraeusserungsgewinn = (decimal?) FreiVonVeraeusserungsgewinnAusSonstigemVermoegen,
                ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = (decimal?) VeraeusserungsgewinnAusSonstigemVermoegen,
            };
            Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEdition_EA.StandardData.ObjectId = 3;
            if (!MappingHelper.CheckParamIsEmpty(Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEdition_EA, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                this.SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEdition_EA);
            }
            // As with the first object, these flags come after the emptiness check. Here the flags
            // are fixed values rather than user input.
            Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEdition_EA.BesteuerungNachPar34Abs3Beantragt = true;
            Veraeusserungsgewinn16GewerbebetriebOb_ShareClassificationEdition_EA.Freibetrag16Abs4Beantragt = false;
        }

        /// <summary>
        /// This mirrors the taxpayer method for the spouse, reading a different set of input keys
        /// and using the same ObjectId scheme 1, 2 and 3. Changes to one method usually need the
        /// same change in the other.
        /// </summary>
        private void MapVeraeusserungsgewinnGewerblichObParamsEhegatte(int yearIndex)
        {
            decimal? HinzuzurechnenderVeraeusserungsgewinnPar35 = null;
            decimal? HinzuzurechnenderVeraeusserungsgewinnPar35EditionA = null;
            int? VeraeusserungsgewinnSteuerbilanzBuchmaessigeErmittlung = TesterwProvider.LONG_DVAR(868, yearIndex);
            int? VeraeusserungsgewinnSteuerbilanzBuchmaessigeErmittlungZweiJahre = TesterwProvider.LONG_DVAR(873, yearIndex);
            int? ImVeraeusserungsgewinnSteuerbilanzEnthalteneTeileinkuenfte = TesterwProvider.LONG_DVAR(869, yearIndex);
            int? ImVeraeusserungsgewinnEnthalteneTeileinkuenfteZweiJahre = TesterwProvider.LONG_DVAR(874, yearIndex);
            // Only the value 1 counts as an application.
            bool BesteuerungNachPar34Abs3Beantragt = (TesterwProvider.INT_DVAR(279, yearIndex) == 1);
            int? VeraeusserungsgewinnHonorare = TesterwProvider.LONG_DVAR(866, yearIndex);
            // The fee-based gain goes to the first object only when value 868 is present.
            // Otherwise the check further down routes it to the second object.
            if (VeraeusserungsgewinnSteuerbilanzBuchmaessigeErmittlung != null) HinzuzurechnenderVeraeusserungsgewinnPar35 = VeraeusserungsgewinnHonorare;
            int? InAnspruchGenommeneRuecklagenNachPar6bOder6c = TesterwProvider.LONG_DVAR(877, yearIndex);
            int? InAnspruchGenommeneRuecklagenNachPar6bOder6cZweiJahre = TesterwProvider.LONG_DVAR(878, yearIndex);
            var Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionB = new VeraeusserungsgewinnPar16GewerbebetriebObParams()
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Veraeusserungsgewinn = (decimal?) VeraeusserungsgewinnSteuerbilanzBuchmaessigeErmittlung,
                VeraeusserungsgewinnZweiJahre = (decimal?) VeraeusserungsgewinnSteuerbilanzBuchmaessigeErmittlungZweiJahre,
                ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = (decimal?) ImVeraeusserungsgewinnSteuerbilanzEnthalteneTeileinkuenfte,
                ImVeraeusserungsgewinnZweiJahreEnthalteneTeileinkuenfte = (decimal?) ImVeraeusserungsgewinnEnthalteneTeileinkuenfteZweiJahre,
                HinzuzurechnenderVeraeusserungsgewinnPar35 = HinzuzurechnenderVeraeusserungsgewinnPar35,
                InAnspruchGenommeneRuecklagenNachPar6bOder6c = (decimal?) InAnspruchGenommeneRuecklagenNachPar6bOder6c,
                InAnspruchGenommeneRuecklagenNachPar6bOder6cZweiJahre = (decimal?) InAnspruchGenommeneRuecklagenNachPar6bOder6cZweiJahre,
            };
            // ObjectId is set before the emptiness check.
            Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionB.StandardData.ObjectId = 1;
            // Skipped when it matches a fresh default instance.
            if (!MappingHelper.CheckParamIsEmpty(Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionB, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                this.SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionB);
            }
            // Assigned after the emptiness check, so these flags alone never cause the object to
            // be added.
            Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionB.BesteuerungNachPar34Abs3Beantragt = BesteuerungNachPar34Abs3Beantragt;
            Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionB.Freibetrag16Abs4Beantragt = true;

            int? VeraeusserungsgewinnSteuerbilanzBuchmaessigeErmittlungEditionA = TesterwProvider.LONG_DVAR(867, yearIndex);
            int? VeraeusserungsgewinnSteuerbilanzEnthalteneTeileinkuenfteBuchmaessigeErmittlung = TesterwProvider.LONG_DVAR(870, yearIndex);
            // This is the complement of the check on value 868. Exactly one of the two objects
            // receives the fee-based gain.
            if (VeraeusserungsgewinnSteuerbilanzBuchmaessigeErmittlung == null) HinzuzurechnenderVeraeusserungsgewinnPar35EditionA = VeraeusserungsgewinnHonorare;
            var Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionA_RL = new VeraeusserungsgewinnPar16GewerbebetriebObParams()
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Veraeusserungsgewinn = (decimal?) VeraeusserungsgewinnSteuerbilanzBuchmaessigeErmittlungEditionA,
                ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = (decimal?) VeraeusserungsgewinnSteuerbilanzEnthalteneTeileinkuenfteBuchmaessigeErmittlung,
                HinzuzurechnenderVeraeusserungsgewinnPar35 = HinzuzurechnenderVeraeusserungsgewinnPar35EditionA,
                BesteuerungNachPar34Abs3Beantragt = false,
                Freibetrag16Abs4Beantragt = false,
            };
            Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionA_RL.StandardData.ObjectId = 2;
            if (!MappingHelper.CheckParamIsEmpty(Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionA_RL, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                this.SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEditionA_RL);
            }
            // The third object holds the spouse's gains from other assets. It is filled in the
            // same crossed way as in the taxpayer method.
            int? FreiVonVeraeusserungsgewinnAusSonstigemVermoegen = TesterwProvider.LONG_DVAR(658, yearIndex);
            int? VeraeusserungsgewinnAusSonstigemVermoegen = TesterwProvider.LONG_DVAR(654, yearIndex);
            var Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEdition_EA = new VeraeusserungsgewinnPar16GewerbebetriebObParams()
            {
                StandardData = (StandardParams) StandardParamsObject.Clone(),
                Veraeusserungsgewinn = (decimal?) FreiVonVeraeusserungsgewinnAusSonstigemVermoegen,
                ImVeraeusserungsgewinnEnthalteneTeileinkuenfte = (decimal?) VeraeusserungsgewinnAusSonstigemVermoegen,
            };
            Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEdition_EA.StandardData.ObjectId = 3;
            if (!MappingHelper.CheckParamIsEmpty(Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEdition_EA, new VeraeusserungsgewinnPar16GewerbebetriebObParams()))
            {
                this.SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16GewerbebetriebObParams", Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEdition_EA);
            }
            // Fixed flags, assigned after the emptiness check.
            Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEdition_EA.BesteuerungNachPar34Abs3Beantragt = true;
            Veraeusserungsgewinn16GewerbebetriebObEhegatte_ShareClassificationEdition_EA.Freibetrag16Abs4Beantragt = false;
        }

        /// <summary>
        /// Builds two agricultural or forestry objects, with ObjectId 1 and 2, under their own
        /// dictionary key. There is no spouse variant and no fee-based or two-year fields here.
        /// </summary>
        private void MapVeraeusserungsgewinnLandForstwirtschaftObParams(int yearIndex)
        {
            {
                int? VeraeusserungsgewinnSteuerbilanz = TesterwProvider.LONG_DVAR(330, yearIndex);
                var Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionA = new VeraeusserungsgewinnPar16LandForstwirtschaftObParams()
                {
                    StandardData = (StandardParams) StandardParamsObject.Clone(),
                    Veraeusserungsgewinn = (decimal?) VeraeusserungsgewinnSteuerbilanz,
                };
                // ObjectId is set before the emptiness check, as in the commercial methods.
                Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionA.StandardData.ObjectId = 1;
                if (!MappingHelper.CheckParamIsEmpty(Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionA, new VeraeusserungsgewinnPar16LandForstwirtschaftObParams()))
                {
                    this.SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16LandForstwirtschaftObParams", Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionA);
                }
                // The flags for object 1 are set after the emptiness check. Object 2 instead sets
                // them in its initializer.
                Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionA.BesteuerungNachPar34Abs3Beantragt = true;
                Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionA.Freibetrag16Abs4Beantragt = false;
                // The second object reads input 329, while the first reads input 330.
                int? VeraeusserungsgewinnSteuerbilanzAlsyy = TesterwProvider.LONG_DVAR(329, yearIndex);
                var Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionB = new VeraeusserungsgewinnPar16LandForstwirtschaftObParams()
                {
                    StandardData = (StandardParams) StandardParamsObject.Clone(),
                    Veraeusserungsgewinn = (decimal?) VeraeusserungsgewinnSteuerbilanzAlsyy,
                    BesteuerungNachPar34Abs3Beantragt = false,
                    Freibetrag16Abs4Beantragt = false,
                };
                // It must differ from the ObjectId of the first object, because both are stored
                // under the same key.
                Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionB.StandardData.ObjectId = 2;
                if (!MappingHelper.CheckParamIsEmpty(Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionB, new VeraeusserungsgewinnPar16LandForstwirtschaftObParams()))
                {
                    this.SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VeraeusserungsgewinnPar16LandForstwirtschaftObParams", Veraeusserungsgewinn16LandForstwirtschaftOb_ShareClassificationEditionB);
                }
            }
        }
    }
}
