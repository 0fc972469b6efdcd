using System;
using Torderel.Framework.Validation;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Business.Validation;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business.Tests
{
    /// <summary>
    /// A wage-tax table may have at most 100 rows.
    /// </summary>
    public class LohnsteuertabellenValidationTests
    {
        private static bool Validate(object target)
        {
            var args = new CustomValidationEventArgs(null, target, null, null, null);
            new DtoSbLohnsteuertabellenValidationClass().PruefeAnzahlErgebnisZeilen(null, args);
            return args.IsValid;
        }

        private static DtoSbLohnsteuertabellen Tabelle(double von, double bis, double schritt)
        {
            return new DtoSbLohnsteuertabellen { ArbeitslohnTabwert1 = von, ArbeitslohnTabwert2 = bis, ArbeitslohnSchrittweite = schritt };
        }

        [Fact]
        public void HundredRowsPass_HundredAndOneAreRefused()
        {
            Assert.True(Validate(Tabelle(1000, 1990, 10)));
            Assert.False(Validate(Tabelle(1000, 2000, 10)));
        }

        [Fact]
        public void IncompleteInputOrOtherTargetsCountAsValid()
        {
            Assert.True(Validate(new DtoSbLohnsteuertabellen { ArbeitslohnTabwert1 = 1000, ArbeitslohnTabwert2 = 900000 }));
            Assert.True(Validate("no table"));
        }

        [Fact]
        public void MissingEventArgs_AreRefused()
        {
            Assert.Throws<ArgumentNullException>(() => new DtoSbLohnsteuertabellenValidationClass().PruefeAnzahlErgebnisZeilen(null, null));
        }
    }
}
