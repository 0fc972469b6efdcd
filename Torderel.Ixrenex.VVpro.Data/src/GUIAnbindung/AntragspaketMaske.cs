using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Form data for one application package with its applications and protocol.
    /// </summary>
    public class AntragspaketMaske : IAntragspaketMaske
    {
        public AntragspaketMaske()
        {
            // The list starts empty rather than null, so callers can add applications right away.
            antraege = new List<IAntragUebersicht>();
        }

        public int Id { get; set; }

        public string Notiz { get; set; }
        public string UStVMassenantrag { get; set; }
        public List<IAntragUebersicht> antraege { get; set; }

        [DisplayName("Paketname")]
        [Torderel.Framework.Validation.NotNullValidator(ValidationMessageId = "EVV10002")]
        public string Name { get; set; }

        public DateTime? SentDateTime { get; set; }

        public IMaskeProtokoll MaskeProtokoll { get; set; }
    }
}
