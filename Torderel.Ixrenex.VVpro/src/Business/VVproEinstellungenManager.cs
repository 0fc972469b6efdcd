/*
 * Settings are stored and read by the name of the Einstellungen value, so a key is matched as the
 * string that ToString gives. A write updates the matching row or creates one: in the global table
 * the row with that name, and in the client table the row with that name and the current client's
 * id. A read returns the Wert of the first matching row, or null when none matches. The services
 * are looked up on the work item at each call, so no data manager or client context is held
 * between calls.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Linq;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;

    /// <summary>
    /// The program's settings by key: global ones (u_vsa_EinstellungenGlobal) and the current
    /// client's (u_vsa_EinstellungenMandant), each stored as key name (Art) and value (Wert).
    /// </summary>
    [Service(typeof(IVVproEinstellungenManager))]
    public class VVproEinstellungenManager : IVVproEinstellungenManager
    {
        private readonly WorkItem workItem;

        [InjectionConstructor]
        public VVproEinstellungenManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// Looked up on every access rather than kept, so each call uses whatever data manager the
        /// work item holds at that moment.
        /// </summary>
        private IDataManager Data => this.workItem.Services.Get<IDataManager>(true);

        /// <summary>
        /// Read when needed, so a client-scoped write or read goes to the client that is current at
        /// the time of the call.
        /// </summary>
        private int CurrentMandant => this.workItem.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId;

        public void WriteEinstellung(EinstellungenScope scope, Einstellungen key, string value)
        {
            var data = this.Data;
            if (scope == EinstellungenScope.Global)
            {
                // Any scope other than Global is handled below as client scope. When several rows
                // share the name, the first one found is the one updated; otherwise a new instance
                // is filled and written.
                var setting = data.ReadAllEinstellungenGlobal().FirstOrDefault(e => e.Art == key.ToString()) ?? data.CreateInstance<IEinstellungenGlobal>();
                setting.Art = key.ToString();
                setting.Wert = value;
                data.WriteEinstellungenGlobal(setting);
                return;
            }

            // Read once so that the lookup filter and the id written into the row are the same
            // client.
            int idMandant = this.CurrentMandant;
            var own = data.ReadAllEinstellungenMandant().FirstOrDefault(e => e.IdMandant == idMandant && e.Art == key.ToString()) ?? data.CreateInstance<IEinstellungenMandant>();
            own.IdMandant = idMandant;
            own.Art = key.ToString();
            own.Wert = value;
            data.WriteEinstellungenMandant(own);
        }

        public string ReadEinstellung(EinstellungenScope scope, Einstellungen key)
        {
            // Global scope reads the global table directly; every other scope reads the current
            // client's row through ReadEinstellungMandant.
            return scope == EinstellungenScope.Global
                ? this.Data.ReadAllEinstellungenGlobal().FirstOrDefault(e => e.Art == key.ToString())?.Wert
                : this.ReadEinstellungMandant(key, this.CurrentMandant);
        }

        /// <summary>
        /// Takes the client id from the caller, so it can read the setting of a client other than
        /// the current one.
        /// </summary>
        public string ReadEinstellungMandant(Einstellungen key, int idMandant)
        {
            return this.Data.ReadAllEinstellungenMandant().FirstOrDefault(e => e.IdMandant == idMandant && e.Art == key.ToString())?.Wert;
        }
    }
}
