using System;
using System.Collections.Generic;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business.Tests
{
    /// <summary>
    /// GewSt/KSt prepayments and projection data taken from the accounting (ReferenzSystem).
    /// </summary>
    public class RechnungswesenDataTests
    {
        private static readonly DateTime Beginn = new DateTime(2024, 1, 1);
        private static readonly DateTime Ende = new DateTime(2024, 12, 31);

        private readonly Request request = new Request();
        private readonly List<ISteuernZuordnung> zuordnungen = new List<ISteuernZuordnung>();
        private readonly SteuerRequest steuerRequest = new SteuerRequest();

        private sealed class Zuordnung : ISteuernZuordnung
        {
            public long SteuerFormularKennziffer { get; set; }
            public int? Wertabgabebereich { get; set; }
            public SteuerProgramm Programm { get; set; }
            public PostenDefinition PostenDefinition { get; set; }
        }

        /// <summary>
        /// An account assigned to the tax form number, with postings (date, euros).
        /// </summary>
        private void Konto(int kennziffer, SteuerProgramm programm, params (DateTime datum, decimal euro)[] buchungen)
        {
            var konto = new Konto(KontoTyp.EinzelKonto);
            foreach (var buchung in buchungen)
            {
                konto.Buche(new TKontoValue { Datum = buchung.datum.Year * 10000 + buchung.datum.Month * 100 + buchung.datum.Day, Saldo = (long)(buchung.euro * 100) });
            }
            var posten = new PostenDefinition { PostenNr = (uint)kennziffer, PostenTyp = 1 };
            zuordnungen.Add(new Zuordnung { SteuerFormularKennziffer = kennziffer, Wertabgabebereich = 30, Programm = programm, PostenDefinition = posten });
            request.Results[new PostenId(posten.PostenNr, posten.PostenTyp, posten.PostenSubNr)] = new List<KontoResult> { new KontoResult { Konto = konto } };
        }

        private RechnungswesenData Generate(SteuerProgramm programm, DateTime beginn, RechnungswesenParams rechnungswesenParams = null)
        {
            var generatorParams = new RechnungswesenDataGeneratorParams(zuordnungen,
                rechnungswesenParams ?? new RechnungswesenParams { BilanzartObject = Bilanzart.Hauptbilanz, IrwCurrentWjBeginn = beginn },
                programm, request, steuerRequest);
            return RechnungswesenDataGeneratorFactory.Create(beginn, beginn.AddYears(1).AddDays(-1), generatorParams).GenerateRechnungswesenData();
        }

        [Fact]
        public void Gewst_PrepaymentsPerQuarterAndFormValues()
        {
            Konto(63140, SteuerProgramm.GewSt, (new DateTime(2024, 2, 15), 1500m), (new DateTime(2024, 5, 15), 1500m),
                (new DateTime(2024, 8, 15), 1600m), (new DateTime(2024, 11, 15), 1650.50m), (new DateTime(2024, 12, 15), 999m));
            steuerRequest.Result.Add(new SteuerRequestResult { SteuernZuordnung = new Zuordnung { SteuerFormularKennziffer = 60870 }, PostenValue = 500m });
            steuerRequest.Result.Add(new SteuerRequestResult { SteuernZuordnung = new Zuordnung { SteuerFormularKennziffer = 60100 }, PostenValue = 80000m });

            var data = Assert.IsType<RechnungswesenDataGewst>(Generate(SteuerProgramm.GewSt, Beginn));

            // GewSt quarters end in February, May, August and November.
            Assert.Equal(new double?[] { 1500, 1500, 1600, 1650.5 },
                new[] { data.VorauszahlungGewstQuartal1, data.VorauszahlungGewstQuartal2, data.VorauszahlungGewstQuartal3, data.VorauszahlungGewstQuartal4 });
            Assert.Equal(6250.5d, data.VorauszahlungGewst);
            Assert.Equal(500d, data.BetraegeNach3C);
            Assert.Equal(80000d, data.VorlaeufigerGewinnVerlust);
        }

        [Fact]
        public void Gewst_ProjectionCarriesLastQuarterForward()
        {
            Konto(63140, SteuerProgramm.GewSt, (new DateTime(2024, 2, 15), 1500m), (new DateTime(2024, 5, 15), 1700m));

            var data = (RechnungswesenDataGewst)Generate(SteuerProgramm.GewSt, Beginn, new RechnungswesenParams
            {
                BilanzartObject = Bilanzart.Hauptbilanz,
                IrwCurrentWjBeginn = Beginn,
                CurrentWjLastBuchung = new DateTime(2024, 6, 30),
                IsHochrechnung = true,
            });

            Assert.Equal(new double?[] { 1500, 1700, 1700, 1700 },
                new[] { data.VorauszahlungGewstQuartal1, data.VorauszahlungGewstQuartal2, data.VorauszahlungGewstQuartal3, data.VorauszahlungGewstQuartal4 });
            Assert.Equal(6600d, data.VorauszahlungGewst);
        }

        [Fact]
        public void Gewst_GeneratorDependsOnYearOfPeriodStart()
        {
            steuerRequest.Result.Add(new SteuerRequestResult { SteuernZuordnung = new Zuordnung { SteuerFormularKennziffer = 60134 }, PostenValue = 70m });
            steuerRequest.Result.Add(new SteuerRequestResult { SteuernZuordnung = new Zuordnung { SteuerFormularKennziffer = 60883 }, PostenValue = 30m });
            steuerRequest.Result.Add(new SteuerRequestResult { SteuernZuordnung = new Zuordnung { SteuerFormularKennziffer = 60884 }, PostenValue = 20m });
            steuerRequest.Result.Add(new SteuerRequestResult { SteuernZuordnung = new Zuordnung { SteuerFormularKennziffer = 60885 }, PostenValue = 10m });

            Assert.Equal(70d, ((RechnungswesenDataGewst)Generate(SteuerProgramm.GewSt, new DateTime(2015, 7, 1))).AufloesungInvestitionsabzugsbetragNach7GAbs2);
            // From 2016 on the dissolution is the sum of 60883 to 60885.
            Assert.Equal(60d, ((RechnungswesenDataGewst)Generate(SteuerProgramm.GewSt, Beginn)).AufloesungInvestitionsabzugsbetragNach7GAbs2);
        }

        [Fact]
        public void Gewst_DissolutionKeepsItsAmountWhenTheAddedCodesAreMissing()
        {
            steuerRequest.Result.Add(new SteuerRequestResult { SteuernZuordnung = new Zuordnung { SteuerFormularKennziffer = 60883 }, PostenValue = 30m });

            Assert.Equal(30d, ((RechnungswesenDataGewst)Generate(SteuerProgramm.GewSt, Beginn)).AufloesungInvestitionsabzugsbetragNach7GAbs2);
        }

        [Fact]
        public void Kst_CorporationTaxAndSurchargePrepaymentsPerCalendarQuarter()
        {
            Konto(25024, SteuerProgramm.KSt, (new DateTime(2024, 3, 10), 2500m), (new DateTime(2024, 6, 10), 2500m), (new DateTime(2024, 9, 10), 2500m), (new DateTime(2024, 12, 10), 2000m));
            Konto(25032, SteuerProgramm.KSt, (new DateTime(2024, 3, 10), 137m), (new DateTime(2024, 6, 10), 137m));

            var data = Assert.IsType<RechnungswesenDataKst>(Generate(SteuerProgramm.KSt, Beginn));

            Assert.Equal(new double?[] { 2500, 2500, 2500, 2000 },
                new[] { data.KoerperschaftsteuerVorauszahlungQuartal1, data.KoerperschaftsteuerVorauszahlungQuartal2, data.KoerperschaftsteuerVorauszahlungQuartal3, data.KoerperschaftsteuerVorauszahlungQuartal4 });
            Assert.Equal(9500d, data.KoerperschaftsteuerLaufenderVz);
            Assert.Equal(274d, data.SolidaritaetszuschlagLaufenderVz);
        }

        [Fact]
        public void OtherTaxPrograms_AreNotSupported()
        {
            Assert.Throws<NotSupportedException>(() => Generate(SteuerProgramm.DUG, Beginn));
        }
    }
}
