using System;
using System.IO;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The data the wizard tests of the years 2060-2064 start from.</summary>
    internal static class WizardYears
    {
        /// <summary>The plan periods' HiLoKey: period set 6, status 2 (plan), version 1.</summary>
        public const int PlanKey = (6 << 16) + 201;

        /// <summary>The accounting data of 2062/2063 and their plan periods (period set 6, status 2).</summary>
        public static void PlanPeriods(ShellFixture shell)
        {
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(irw);
            accounting.Wirtschaftsjahr("2062", new DateTime(2062, 1, 1), new DateTime(2062, 12, 31), 4);
            accounting.Wirtschaftsjahr("2063", new DateTime(2063, 1, 1), new DateTime(2063, 12, 31), 4);
            accounting.Buchung("2062", "8400", new DateTime(2062, 6, 30), "1", "EUR", "1200", 90000m, "H", "DE");
            accounting.Buchung("2063", "8400", new DateTime(2063, 6, 30), "1", "EUR", "1200", 120000m, "H", "DE");
            accounting.Buchung("2063", "4120", new DateTime(2063, 7, 31), "2", "EUR", "1200", 30000m, "S", "DE");
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            foreach (int year in new[] { 2062, 2063 })
            {
                int from = year * 10000 + 101, to = year * 10000 + 1231;
                if (!periods.ExistPeriod(0, from, to, PlanKey))
                    Assert.Equal(0, periods.CreatePeriodInWinPart(from, to, PlanKey, 0, "Plan " + year, 1));
            }
        }
    }
}
