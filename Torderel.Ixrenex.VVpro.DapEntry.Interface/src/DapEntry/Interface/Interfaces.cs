using System.Reflection.Emit;

namespace Torderel.Ixrenex.VVpro.DapEntry.Interface

{ 
    /// <summary>
    /// Exposes the active contexts by index, after InitContextVerwaltung has been given the context
    /// master service.
    /// </summary>
    public interface IActiveObjectContextVerwaltung
        {
        void InitContextVerwaltung(Torderel.Arbeitsplatz.Core.Context.IContextMasterService cms);
        int AnzahlContexte { get; }
        /// <summary>
        /// Valid indexes presumably run from 0 to AnzahlContexte minus 1.
        /// </summary>
        ISingleObjectContext GetContext(int index);
    }

    /// <summary>
    /// Moves all data of one client, identified by IdMandant, between a source and a target store.
    /// </summary>
    public interface IArchivManager
    {
        void Archivieren(int IdMandant, Torderel.Ixrenex.VVpro.Data.IDataManagerArchiv dataManagerSource, Torderel.Ixrenex.VVpro.Data.IDataManagerArchivTarget dataManagerTarget);
        void Wiederherstellen(int IdMandant, Torderel.Ixrenex.VVpro.Data.IDataManagerArchiv dataManagerSource, Torderel.Ixrenex.VVpro.Data.IDataManagerArchivTarget dataManagerTarget);
        /// <summary>
        /// Deletes the client's data set from the source store only; no target is involved.
        /// </summary>
        void LoescheDatenbestandKomplett(int IdMandant, Torderel.Ixrenex.VVpro.Data.IDataManagerArchiv dataManagerSource);
    }

   /// <summary>
   /// Read-only view of the client context values; any of them may be null when the key was absent.
   /// </summary>
   public interface ISingleObjectContext
    {
        string CentralClientNumber { get; }
        string ClientGuid { get; }
        string ClientName { get; }
        string ConsultantNumber { get; }
        string Datenpfad { get; }
        string ProgrammKompId { get; }
        string LueProgramNumber { get; }
        string ClientNumber { get; }
        string SerialNumber { get; }
        string Jahr { get; }
        string DatenpfadGuid { get; }
    }
}
