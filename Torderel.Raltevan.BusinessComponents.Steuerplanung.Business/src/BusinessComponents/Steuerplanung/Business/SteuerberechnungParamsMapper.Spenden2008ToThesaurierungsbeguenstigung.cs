using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.LegacyInterfaces;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;

using Einkunftsart = Torderel.Raltevan.TaxCalculation.Einkunftsart;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	public partial class SteuerberechnungParamsMapper : TesterwMapperBase
	{
		private void MapSpenden2008ParamsEhegatte(int yearIndex)
		{
			// The flag is set only when the stored value equals exactly 2; a missing value or any
			// other number leaves it false.
			bool boolIsAntragNachPar2Abs5bNr1 = TesterwProvider.INT_DVAR(313, yearIndex) == 2;
			// Null when no carry-forward was entered; together with a false flag this leaves the
			// set empty, so it is not added.
			int? selbstermittelterSpendenvortrag = TesterwProvider.LONG_DVAR(1057, yearIndex);

			// 2008 Spenden
			Spenden2008Params spenden2008Params = new Spenden2008Params
														{
															StandardData = (StandardParams)StandardParamsObject.Clone(),

															AntragNachPar2Abs5bNr1IstGestellt = boolIsAntragNachPar2Abs5bNr1,
															SelbstermittelterSpendenvortrag = selbstermittelterSpendenvortrag
														};

			// The new set is compared against a freshly constructed default instance, so it is
			// added only when at least one entered value differs from that default. With nothing
			// entered, no Spenden2008Params entry exists for this year.
			if (!MappingHelper.CheckParamIsEmpty(spenden2008Params, new Spenden2008Params()))
			{
				// The dictionary key is the type's full name, the same key the taxpayer variant
				// uses.
				SteuerberechnungsParamsDictionary.AddValue(typeof(Spenden2008Params).FullName, spenden2008Params);
			}
		}

		private void MapSteuerermaessigung35aParams(int yearIndex)
		{
			// The float read is cast to decimal? so that a missing value stays null instead of
			// becoming 0.
			decimal? anteilAnSteuerermaessigung = (decimal?)TesterwProvider.FLOAT_DVAR(21, yearIndex);
			int? selbstermittelteSummeSteuerermaessigungen = TesterwProvider.LONG_DVAR(248, yearIndex);
			decimal? anteilAnHoechstbetragHaushaltsnaheDienstleistung = (decimal?)TesterwProvider.FLOAT_DVAR(46, yearIndex);
			decimal? anteilAnHoechstbetragGeringfuegigeBeschaeftigung = (decimal?)TesterwProvider.FLOAT_DVAR(47, yearIndex);
			decimal? anteilAnHoechstbetragHandwerkerleistung = (decimal?)TesterwProvider.FLOAT_DVAR(48, yearIndex);
			int? anzahlWeitererPersonenImHaushalt = TesterwProvider.INT_DVAR(251, yearIndex);
			// Only a stored 1 counts as true; null or any other value gives false, which matches
			// the default, so this flag alone never makes the set non-empty.
			bool bestandEinzelHaushaltTeilweise = TesterwProvider.INT_DVAR(252, yearIndex) == 1;

			Steuerermaessigung35aParams steuerermaessigung35aParams = new Steuerermaessigung35aParams
																{
																	StandardData = (StandardParams)StandardParamsObject.Clone(),

																	AnteilAnSteuerermaessigung = anteilAnSteuerermaessigung,
																	SelbstermittelteSummeSteuerermaessigungen = selbstermittelteSummeSteuerermaessigungen,
																	AnteilAnHoechstbetragGeringfuegigeBeschaeftigung = anteilAnHoechstbetragGeringfuegigeBeschaeftigung,
																	AnteilAnHoechstbetragHaushaltsnaheDienstleistung = anteilAnHoechstbetragHaushaltsnaheDienstleistung,
																	AnteilAnHoechstbetragHandwerkerleistung = anteilAnHoechstbetragHandwerkerleistung,
																	AnzahlWeitererPersonenImHaushalt = anzahlWeitererPersonenImHaushalt,
																	BestandEinzelHaushaltTeilweise = bestandEinzelHaushaltTeilweise
																};

			// Skipped when every field still equals the default of a new instance, so a year
			// without entries adds nothing.
			if (!MappingHelper.CheckParamIsEmpty(steuerermaessigung35aParams, new Steuerermaessigung35aParams()))
			{
				SteuerberechnungsParamsDictionary.AddValue(typeof(Steuerermaessigung35aParams).FullName, steuerermaessigung35aParams);
			}
		}

		private void MapSteuerermaessigung35aParamsEhegatte(int yearIndex)
		{
			decimal? anteilAnSteuerermaessigung = (decimal?)TesterwProvider.FLOAT_DVAR(22, yearIndex);
			int? selbstermittelteSummeSteuerermaessigungen = TesterwProvider.LONG_DVAR(671, yearIndex);
			decimal? anteilAnHoechstbetragHaushaltsnaheDienstleistung = (decimal?)TesterwProvider.FLOAT_DVAR(56, yearIndex);
			decimal? anteilAnHoechstbetragGeringfuegigeBeschaeftigung = (decimal?)TesterwProvider.FLOAT_DVAR(57, yearIndex);
			decimal? anteilAnHoechstbetragHandwerkerleistung = (decimal?)TesterwProvider.FLOAT_DVAR(58, yearIndex);
			bool bestandEinzelHaushaltTeilweise = TesterwProvider.INT_DVAR(280, yearIndex) == 1;

			// Unlike the taxpayer variant, AnzahlWeitererPersonenImHaushalt is not set here and
			// keeps its default value.
			Steuerermaessigung35aParams steuerermaessigung35aParams = new Steuerermaessigung35aParams
																{
																	StandardData = (StandardParams)StandardParamsObject.Clone(),

																	AnteilAnSteuerermaessigung = anteilAnSteuerermaessigung,
																	SelbstermittelteSummeSteuerermaessigungen = selbstermittelteSummeSteuerermaessigungen,
																	AnteilAnHoechstbetragGeringfuegigeBeschaeftigung = anteilAnHoechstbetragGeringfuegigeBeschaeftigung,
																	AnteilAnHoechstbetragHaushaltsnaheDienstleistung = anteilAnHoechstbetragHaushaltsnaheDienstleistung,
																	AnteilAnHoechstbetragHandwerkerleistung = anteilAnHoechstbetragHandwerkerleistung,
																	BestandEinzelHaushaltTeilweise = bestandEinzelHaushaltTeilweise
																};

			// Same emptiness rule as for the taxpayer: added only when some value differs from a
			// new default instance.
			if (!MappingHelper.CheckParamIsEmpty(steuerermaessigung35aParams, new Steuerermaessigung35aParams()))
			{
				SteuerberechnungsParamsDictionary.AddValue(typeof(Steuerermaessigung35aParams).FullName, steuerermaessigung35aParams);
			}
		}

		private void MapSteuerermaessigung35aObParams(int yearIndex)
		{
			int? entlastungsbetragPflegegeldempfaenger = TesterwProvider.LONG_DVAR(247, yearIndex);
			int? abziehbareAufwendungenEigenePflegebedürftigkeit = TesterwProvider.LONG_DVAR(246, yearIndex);
			int? abziehbareAufwendungenPflegebedürftigePerson = TesterwProvider.LONG_DVAR(245, yearIndex);
			int? abziehbareAufwendungenAusbildungAbUnterhaltsfreibetrag = TesterwProvider.LONG_DVAR(243, yearIndex);
			int? abziehbareAufwendungenAufwendFuerPersAbOgFreibetrag = TesterwProvider.LONG_DVAR(241, yearIndex);

			// Each call passes a running position from 1 to 5 together with a short index that is
			// always one lower (0 to 4). The pairs must stay aligned with the matching stored
			// value, or amounts end up under the wrong position.
			this.MapSteuerermaessigung35aObParams(1, (short)0, entlastungsbetragPflegegeldempfaenger);

			this.MapSteuerermaessigung35aObParams(2, (short)1, abziehbareAufwendungenEigenePflegebedürftigkeit);

			this.MapSteuerermaessigung35aObParams(3, (short)2, abziehbareAufwendungenPflegebedürftigePerson);

			this.MapSteuerermaessigung35aObParams(4, (short)3, abziehbareAufwendungenAusbildungAbUnterhaltsfreibetrag);

			this.MapSteuerermaessigung35aObParams(5, (short)4, abziehbareAufwendungenAufwendFuerPersAbOgFreibetrag);
		}

		private void MapSteuerermaessigung35aObParamsEhegatte(int yearIndex)
		{
			int? entlastungsbetragPflegegeldempfaenger = TesterwProvider.LONG_DVAR(670, yearIndex);
			int? abziehbareAufwendungenEigenePflegebedürftigkeit = TesterwProvider.LONG_DVAR(669, yearIndex);
			int? abziehbareAufwendungenPflegebedürftigePerson = TesterwProvider.LONG_DVAR(668, yearIndex);
			int? abziehbareAufwendungenAusbildungAbUnterhaltsfreibetrag = TesterwProvider.LONG_DVAR(667, yearIndex);
			int? abziehbareAufwendungenAufwendFuerPersAbOgFreibetrag = TesterwProvider.LONG_DVAR(665, yearIndex);

			// Same positions and indexes as for the taxpayer, but the amounts come from the
			// spouse's stored fields.
			this.MapSteuerermaessigung35aObParams(1, (short)0, entlastungsbetragPflegegeldempfaenger);

			this.MapSteuerermaessigung35aObParams(2, (short)1, abziehbareAufwendungenEigenePflegebedürftigkeit);

			this.MapSteuerermaessigung35aObParams(3, (short)2, abziehbareAufwendungenPflegebedürftigePerson);

			this.MapSteuerermaessigung35aObParams(4, (short)3, abziehbareAufwendungenAusbildungAbUnterhaltsfreibetrag);

			this.MapSteuerermaessigung35aObParams(5, (short)4, abziehbareAufwendungenAufwendFuerPersAbOgFreibetrag);
		}

		private void MapSteuerermaessigungGewerbebetriebParams(int yearIndex)
		{
			// Both sums are read as nullable integers; null means nothing was entered and keeps
			// the field at its default.
			int? selbstermittelteSummeDerPositiveGewerblichtenEinkuenfte = TesterwProvider.LONG_DVAR(557, yearIndex);
			int? selbstermittelteSummeErAllerPositiverEinkuenfteDesSteuerschuldner = TesterwProvider.LONG_DVAR(558, yearIndex);

			SteuerermaessigungGewerbebetriebParams steuerermaessigungGewerbebetriebParams = new SteuerermaessigungGewerbebetriebParams
																{
																	StandardData = (StandardParams)StandardParamsObject.Clone(),

																	SelbstermittelteSummeDerPositivenGewerblichenEinkuenfte = selbstermittelteSummeDerPositiveGewerblichtenEinkuenfte,
																	SelbstermittelteSummeAllerPositivenEinkuenfte = selbstermittelteSummeErAllerPositiverEinkuenfteDesSteuerschuldner
																};

			// soll nur hinzugefügt werden, wenn Werte eingegeben wurden.
			if (!MappingHelper.CheckParamIsEmpty(steuerermaessigungGewerbebetriebParams, new SteuerermaessigungGewerbebetriebParams()))
			{
				SteuerberechnungsParamsDictionary.AddValue(typeof(SteuerermaessigungGewerbebetriebParams).FullName, steuerermaessigungGewerbebetriebParams);
			}
		}

		private void MapSteuerermaessigungGewerbebetriebParamsEhegatte(int yearIndex)
		{
			int? selbstermittelteSummeDerPositiveGewerblichtenEinkuenfte = TesterwProvider.LONG_DVAR(875, yearIndex);
			int? selbstermittelteSummeErAllerPositiverEinkuenfteDesSteuerschuldner = TesterwProvider.LONG_DVAR(876, yearIndex);

			SteuerermaessigungGewerbebetriebParams steuerermaessigungGewerbebetriebParams = new SteuerermaessigungGewerbebetriebParams
																{
																	StandardData = (StandardParams)StandardParamsObject.Clone(),

																	SelbstermittelteSummeDerPositivenGewerblichenEinkuenfte = selbstermittelteSummeDerPositiveGewerblichtenEinkuenfte,
																	SelbstermittelteSummeAllerPositivenEinkuenfte = selbstermittelteSummeErAllerPositiverEinkuenfteDesSteuerschuldner
																};

			// soll nur hinzugefügt werden, wenn Werte eingegeben wurden.
			if (!MappingHelper.CheckParamIsEmpty(steuerermaessigungGewerbebetriebParams, new SteuerermaessigungGewerbebetriebParams()))
			{
				SteuerberechnungsParamsDictionary.AddValue(typeof(SteuerermaessigungGewerbebetriebParams).FullName, steuerermaessigungGewerbebetriebParams);
			}
		}

		private void MapSummeDerEinkuenfteParams(int yearIndex)
		{
			// A single nullable amount; when it is null the set equals a new default instance and
			// is not added.
			int? sonstigeBetraege = TesterwProvider.LONG_DVAR(538, yearIndex);

			SummeDerEinkuenfteParams summeDerEinkuenfteParams = new SummeDerEinkuenfteParams
																{
																	StandardData = (StandardParams)StandardParamsObject.Clone(),
																	SonstigeBetraege = sonstigeBetraege
																};

			// soll nur hinzugefügt werden, wenn Werte eingegeben wurden.
			if (!MappingHelper.CheckParamIsEmpty(summeDerEinkuenfteParams, new SummeDerEinkuenfteParams()))
			{
				SteuerberechnungsParamsDictionary.AddValue(typeof(SummeDerEinkuenfteParams).FullName, summeDerEinkuenfteParams);
			}
		}

		private void MapSummeDerEinkuenfteParamsEhegatte(int yearIndex)
		{
			// Reads the spouse's amount; the rest matches the taxpayer variant, including the
			// shared dictionary key.
			int? sonstigeBetraege = TesterwProvider.LONG_DVAR(858, yearIndex);

			SummeDerEinkuenfteParams summeDerEinkuenfteParams = new SummeDerEinkuenfteParams
																{
																	StandardData = (StandardParams)StandardParamsObject.Clone(),
																	SonstigeBetraege = sonstigeBetraege
																};

			// soll nur hinzugefügt werden, wenn Werte eingegeben wurden.
			if (!MappingHelper.CheckParamIsEmpty(summeDerEinkuenfteParams, new SummeDerEinkuenfteParams()))
			{
				SteuerberechnungsParamsDictionary.AddValue(typeof(SummeDerEinkuenfteParams).FullName, summeDerEinkuenfteParams);
			}
		}

		private void MapThesaurierungsbeguenstigungObParams(int yearIndex)
		{
			// Arguments are five stored-field numbers, a position from 1 to 5 and the income type.
			// Positions restart at 1 for each income type, so a position is unique only together
			// with its Einkunftsart.
			this.MapThesaurierungsbeguenstigungObParams(357, 371, 373, 374, 372, 1, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(359, 377, 379, 380, 378, 2, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(362, 382, 384, 385, 383, 3, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(364, 387, 389, 390, 388, 4, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(368, 392, 394, 395, 393, 5, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			// Positions 1 to 5 again, this time for Gewerbebetrieb; the field numbers differ from
			// the LandUndForstwirtschaft rows.
			this.MapThesaurierungsbeguenstigungObParams(401, 407, 409, 410, 408, 1, Einkunftsart.Gewerbebetrieb, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(402, 411, 413, 414, 412, 2, Einkunftsart.Gewerbebetrieb, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(403, 415, 417, 418, 416, 3, Einkunftsart.Gewerbebetrieb, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(404, 419, 421, 422, 420, 4, Einkunftsart.Gewerbebetrieb, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(405, 423, 425, 426, 424, 5, Einkunftsart.Gewerbebetrieb, yearIndex);

			// Thesaurierungsbeguenstigung Steuerschuldner und Ehegatte haben unterschiedliche Parameter in TesterWin.
			this.MapThesaurierungsbeguenstigungObParams(328, 331, 333, 334, 332, 1, Einkunftsart.Unknown, yearIndex);
		}

		private void MapThesaurierungsbeguenstigungObParamsEhegatte(int yearIndex)
		{
			this.MapThesaurierungsbeguenstigungObParams(736, 730, 732, 733, 731, 1, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(742, 737, 739, 740, 738, 2, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(749, 743, 745, 746, 744, 3, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			// The fifth field number in this row does not follow the pattern of the neighbouring
			// rows; it must stay as it is, since each number selects its own stored value.
			this.MapThesaurierungsbeguenstigungObParams(759, 748, 750, 751, 839, 4, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(760, 753, 755, 756, 754, 5, Einkunftsart.LandUndForstwirtschaft, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(769, 765, 767, 768, 766, 1, Einkunftsart.Gewerbebetrieb, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(778, 770, 772, 773, 771, 2, Einkunftsart.Gewerbebetrieb, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(788, 774, 776, 777, 775, 3, Einkunftsart.Gewerbebetrieb, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(789, 779, 781, 782, 780, 4, Einkunftsart.Gewerbebetrieb, yearIndex);

			this.MapThesaurierungsbeguenstigungObParams(790, 783, 785, 786, 784, 5, Einkunftsart.Gewerbebetrieb, yearIndex);

			// Thesaurierungsbeguenstigung Steuerschuldner und Ehegatte haben unterschiedliche Parameter in TesterWin.
			this.MapThesaurierungsbeguenstigungObParams(720, 715, 717, 718, 716, 1, Einkunftsart.Unknown, yearIndex);
		}
	}
}
