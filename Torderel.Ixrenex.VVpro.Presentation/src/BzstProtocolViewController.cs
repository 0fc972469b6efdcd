using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.StateModel;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Controller of the BZSt protocol overview: the transmission protocols of the client's
    /// packages. They come from the state "BzstProtocolView.UebermittlungsProtokolle" or, when the
    /// user picks a filter, from the protocol administration service.
    /// </summary>
    public sealed class BzstProtocolViewController : Controller, INotifyPropertyChanged
    {
        private List<IUebermittlungsProtokoll> uebermittlungsProtokolle = new List<IUebermittlungsProtokoll>();

        /// <summary>Raised when the protocol list was replaced (the view's binding sources listen).</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [State("Torderel.Ixrenex.VVpro.StateKeys.BzstProtocolView.Titel")]
        public string Titel { get; set; }

        /// <summary>The protocols shown in the grid.</summary>
        [State("Torderel.Ixrenex.VVpro.StateKeys.BzstProtocolView.UebermittlungsProtokolle")]
        public List<IUebermittlungsProtokoll> UebermittlungsProtokolle
        {
            get { return this.uebermittlungsProtokolle; }
            set
            {
                this.uebermittlungsProtokolle = value ?? new List<IUebermittlungsProtokoll>();
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.UebermittlungsProtokolle)));
            }
        }

        /// <summary>Loads the protocols of the filter chosen in the view's menu.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterProtokolleEvent", ThreadOption.UserInterface)]
        public void OnFilterProtokolle(object sender, DataEventArgs<string> e)
        {
            var verwaltung = this.WorkItem.Services.Get<IUebermittlungsProtokollVerwaltung>();
            if (verwaltung == null || e == null)
            {
                return;
            }

            var filter = ProtokollFilter.All;
            if (e.Data == "Torderel.EUVV.Filter.Protokoll.NichtAbgerufen")
            {
                filter = ProtokollFilter.StateNotDownloaded;
            }
            else if (e.Data == "Torderel.EUVV.Filter.Protokoll.Abgerufen")
            {
                filter = ProtokollFilter.StateDownloaded;
            }

            this.UebermittlungsProtokolle = verwaltung.GetProtocol(filter).ToList();
        }
    }
}
