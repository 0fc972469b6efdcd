namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    #region Using Directives

    using System;
    using Torderel.Framework.Diagnostics;
    using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
    using Torderel.Raltevan.LegacyInterfaces.Gene;
    using Torderel.Raltevan.SystemComponents.Gene.Interface;
    using Torderel.Raltevan.TaxCalculation;

    #endregion Using Directives

    /// <summary>Mapping of steuerplanung tester workpapers into Steuerberechnung params objects</summary>
    public class SteuerberechnungParamsMapperBeteiligungsergebnisGewerbebetrieb : TesterwMapperBase
    {
        private StandardParams StandardParamsObject { get; set; }

        private SteuerberechnungParams SteuerberechnungParams { get; set; }

        /// <summary>Ctor</summary>
        public SteuerberechnungParamsMapperBeteiligungsergebnisGewerbebetrieb(
            ITesterwProvider testerwProvider,
            IRaltevanLegacyAnwendung raltevanLegacyAnwendung)
            : base(testerwProvider, raltevanLegacyAnwendung)
        {
        }

        /// <summary>
        ///     Mapping of the specified year
        /// </summary>
        /// <param name="year">Year which should be mapped</param>
        /// <param name="yearIndex">Year index of the tester workpaper</param>
        /// <param name="objectIdBetrieb">Object of the tester workpaper </param>
        /// <returns>Steuerberechnung params</returns>
        public SteuerberechnungParams MapYear(int year, int yearIndex, int objectIdBetrieb)
        {
            // The params object must exist before either person is mapped, because every mapping
            // step writes into it.
            CreateSteuerberechnungParams(year);
            // The taxpayer goes first and the spouse second. Each step replaces
            // StandardParamsObject, so its clones must be taken before the next person is mapped.
            MapYearSteuerpflichtiger(year, yearIndex, objectIdBetrieb);
            MapYearEhegatte(year, yearIndex, objectIdBetrieb);

            return SteuerberechnungParams;
        }

        private void CreateSteuerberechnungParams(int year)
        {
            // A new object on every call, so entries from a previously mapped year never carry
            // over into this result.
            SteuerberechnungParams = new SteuerberechnungParams
            {
                BeginYear = year,
                EndYear = year
            };
        }

        /// <summary>
        ///     Map the StandardParams data of the specified year.
        /// </summary>
        /// <param name="year">Year for which the calculation should happen.</param>
        /// <param name="person">Taxpayer for which the calculation should happen.</param>
        /// <param name="objectIdBetrieb">Objekt Id des Betriebs</param>
        public void MapStandardParams(int year, Person person, int objectIdBetrieb)
        {
            // This replaces the previous person's standard data. Params objects created afterwards
            // take their clone from this one.
            StandardParamsObject = new StandardParams
            {
                Veranlagungszeitraum = year,
                TaxPerson = person,
                ObjectId = objectIdBetrieb
            };
        }

        /// <summary>
        ///     Clone the standard params and confirm it is not null.
        /// </summary>
        /// <returns>Not null standard data</returns>
        [NotNull]
        protected StandardParams CloneStandardParams()
        {
            // Clone returns object. A result of any other type becomes null here and is rejected
            // below.
            var standarddata = StandardParamsObject.Clone() as StandardParams;
            Guard.MemberNotNull(StandardParamsObject, "StandardParamsObject");
            if (standarddata is null)
            {
                // This is thrown when Clone yields something that is not StandardParams.
                throw new InvalidOperationException("StandardParamsObject is not type of StandardParams.");
            }
            return standarddata;
        }

        private void MapYearSteuerpflichtiger(int year, int yearIndex, int objectIdBetrieb)
        {
            MapStandardParams(year, Person.Steuerpflichtiger, objectIdBetrieb);
            MapGewerbebetriebObParams(yearIndex);
            MapThesaurierungsbeguenstigungObParamsGewerbebetrieb(yearIndex);
        }

        private void MapYearEhegatte(int year, int yearIndex, int objectIdBetrieb)
        {
            MapStandardParams(year, Person.Ehegatte, objectIdBetrieb);
            MapGewerbebetriebObParamsEhegatte(yearIndex);
            MapThesaurierungsbeguenstigungObParamsGewerbebetriebEhegatte(yearIndex);
        }

        private void MapGewerbebetriebObParams(int yearIndex)
        {
            GewerbebetriebObParams gewerbebetriebObParams = CreateGewerbebetriebObParams();
            // The explicit double to decimal conversion throws OverflowException for NaN, infinity
            // or magnitudes beyond the decimal range.
            gewerbebetriebObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2606, yearIndex);
            gewerbebetriebObParams.SteuerfreieTeileinkuenfte = (decimal?)TesterwProvider.DOUBLE_DVAR(2624, yearIndex);
            gewerbebetriebObParams.Messbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2631, yearIndex);
            gewerbebetriebObParams.Gewerbesteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2500, yearIndex);

            // The values are compared with a freshly constructed instance. When nothing differs
            // from that default, no entry is added for this person and year.
            if (MappingHelper.CheckParamIsEmpty(gewerbebetriebObParams, new GewerbebetriebObParams()))
            {
                return;
            }

            // The same key is used for the taxpayer and the spouse. The entries differ only by the
            // person held in their cloned StandardData.
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.GewerbebetriebObParams", gewerbebetriebObParams);
        }

        private void MapGewerbebetriebObParamsEhegatte(int yearIndex)
        {
            GewerbebetriebObParams gewerbebetriebObParams = CreateGewerbebetriebObParams();
            // These are the spouse's counterparts of the taxpayer's worksheet values. Keep both
            // methods in step when a field is added.
            gewerbebetriebObParams.Gewinn = (decimal?)TesterwProvider.DOUBLE_DVAR(2778, yearIndex);
            gewerbebetriebObParams.SteuerfreieTeileinkuenfte = (decimal?)TesterwProvider.DOUBLE_DVAR(2796, yearIndex);
            gewerbebetriebObParams.Messbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2803, yearIndex);
            gewerbebetriebObParams.Gewerbesteuer = (decimal?)TesterwProvider.DOUBLE_DVAR(2540, yearIndex);

            if (MappingHelper.CheckParamIsEmpty(gewerbebetriebObParams, new GewerbebetriebObParams()))
            {
                return;
            }

            // The key is shared with the taxpayer's entry. The person in StandardData tells them
            // apart.
            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.GewerbebetriebObParams", gewerbebetriebObParams);
        }

        private GewerbebetriebObParams CreateGewerbebetriebObParams()
        {
            // Each params object gets its own copy, so later changes to StandardParamsObject for
            // the other person do not alter data already added.
            StandardParams standardParamsClone = CloneStandardParams();
            var result = new GewerbebetriebObParams
            {
                StandardData = standardParamsClone
            };

            return result;
        }

        private void MapThesaurierungsbeguenstigungObParamsGewerbebetrieb(int yearIndex)
        {
            var calcPara = CreateThesaurierungsbeguenstigungObParamsGewerbebetrieb();

            // These are the requested relief amount and the requested subsequent taxation amount
            // for retained profits.
            calcPara.BeantragterBeguenstigungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2507, yearIndex);
            calcPara.BeantragterNachversteuerungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2503, yearIndex);
            // This marks the relief as relating to trade income. It is set before the empty check,
            // as in the spouse variant.
            calcPara.Einkunftsart = (short)TheasaurierungsbeguenstigungEinkunftsartObB.Gewerbebetrieb;

            // An entry is added only when the filled object differs from a default instance with the
            // same Einkunftsart.
            if (MappingHelper.CheckParamIsEmpty(calcPara, new ThesaurierungsbeguenstigungObParams { Einkunftsart = calcPara.Einkunftsart }))
            {
                return;
            }

            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ThesaurierungsbeguenstigungObParams", calcPara);
        }

        private void MapThesaurierungsbeguenstigungObParamsGewerbebetriebEhegatte(int yearIndex)
        {
            var calcPara = CreateThesaurierungsbeguenstigungObParamsGewerbebetrieb();

            // This is the spouse's counterpart of the taxpayer's relief values.
            calcPara.BeantragterBeguenstigungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2547, yearIndex);
            calcPara.BeantragterNachversteuerungsbetrag = (decimal?)TesterwProvider.DOUBLE_DVAR(2543, yearIndex);
            calcPara.Einkunftsart = (short)TheasaurierungsbeguenstigungEinkunftsartObB.Gewerbebetrieb;

            if (MappingHelper.CheckParamIsEmpty(calcPara, new ThesaurierungsbeguenstigungObParams { Einkunftsart = calcPara.Einkunftsart }))
            {
                return;
            }

            SteuerberechnungParams.ParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ThesaurierungsbeguenstigungObParams", calcPara);
        }

        private ThesaurierungsbeguenstigungObParams CreateThesaurierungsbeguenstigungObParamsGewerbebetrieb()
        {
            // Each relief object gets its own clone, which ties it to the person currently set in
            // StandardParamsObject.
            StandardParams standardParamsClone = CloneStandardParams();
            var result = new ThesaurierungsbeguenstigungObParams
            {
                StandardData = standardParamsClone
            };

            return result;
        }
    }
}
