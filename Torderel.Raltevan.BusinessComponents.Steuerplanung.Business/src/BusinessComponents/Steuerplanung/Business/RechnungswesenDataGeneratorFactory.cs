using System;
using Torderel.Framework.Diagnostics;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	/// <summary>
	/// Factory-Klasse für Erstellung des Rechnungswesen-Generator.
	/// </summary>
	/// <version>SFP_DEV</version>
	public class RechnungswesenDataGeneratorFactory
	{
		/// <summary>
		/// Factory-Methode für Erstellung des Rechnungswesen-Generator.
		/// </summary>
		/// <param name="periodBeginn">Beginn angepasster Zeitraum zur Berechnung.</param>
		/// <param name="periodEnd">Ende angepasster Zeitraum zur Berechnung.</param>
		/// <param name="rechnungswesenDataGeneratorParams">Parameter für das Ermitteln der Rechnungswesen-Daten
		/// vom Raltevan-Client übergeben.</param>
		/// <returns>Spezifischer Generator für SSFP.</returns>
		public static RechnungswesenDataGeneratorBase Create(DateTime periodBeginn, DateTime periodEnd, RechnungswesenDataGeneratorParams rechnungswesenDataGeneratorParams)
		{
			// The container is checked here as well as in the generator base, so a null fails
			// before any branching on its members.
			Guard.ArgumentNotNull(rechnungswesenDataGeneratorParams, nameof(rechnungswesenDataGeneratorParams));

			RechnungswesenDataGeneratorBase generator;
			SteuerProgramm steuerProgramm = rechnungswesenDataGeneratorParams.SteuerProgramm;

			// Each supported program maps to exactly one generator family; adding a program to the
			// enum without a case here makes Create throw NotSupportedException.
			switch (steuerProgramm)
			{
				case SteuerProgramm.GewSt:
					generator = CreateRechnungswesenDataGewstGenerator(periodBeginn, periodEnd, rechnungswesenDataGeneratorParams);
					break;
				case SteuerProgramm.KSt:
					generator = new RechnungswesenDataKstGenerator(periodBeginn, periodEnd, rechnungswesenDataGeneratorParams);
					break;
				default:
					throw new NotSupportedException(string.Format("Beim Daten-Holen aus Rechnungswesen wird die SSFP-Schlüsselung {0} nicht unterstützt.", steuerProgramm));
			}
			return generator;
		}

		private static RechnungswesenDataGeneratorBase CreateRechnungswesenDataGewstGenerator(DateTime periodBeginn, DateTime periodEnd,
			RechnungswesenDataGeneratorParams rechnungswesenDataGeneratorParams)
		{
			RechnungswesenDataGeneratorBase generator;

			// Only the year of the period start decides: a period from 2015-07-01 to 2016-06-30
			// uses the pre-2016 mapping, while one starting 2016-01-01 uses the 2016 mapping.
			if (periodBeginn.Year < 2016)
			{
				generator = new RechnungswesenDataGewstBevor2016Generator(periodBeginn, periodEnd, rechnungswesenDataGeneratorParams);
			}
			else
			{
				generator = new RechnungswesenDataGewst2016Generator(periodBeginn, periodEnd, rechnungswesenDataGeneratorParams);
			}

			return generator;
		}
	}
}
