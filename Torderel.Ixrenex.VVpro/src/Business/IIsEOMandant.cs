namespace Torderel.Ixrenex.VVpro.Business
{
    using System;

    /// <summary>
    /// Checks a client id (Guid) against client data held in the SDD.
    /// </summary>
    public interface IIsEOMandant
    {
        /// <summary>
        /// Liest alle anwendungsspezifischen Mandanten von der SDD
        /// </summary>
        void ReadAnwendungsspezifischeMandantenVonSdd();
        /// <summary>
        /// Prüft ob der Mandant bzw. Cross-Mandant Anwendungsspezifische Daten in der SDD hinterlegt hat.
        /// </summary>
        /// <param name="mdtId">Mdt.-Id</param>
        /// <returns>true wenn der Mandant anwendungsspezifische Stammdaten hat</returns>
        bool IstAnwendungsspezifischerMandant(Guid mdtId);
        /// <summary>
        /// True only for company or sole trader client types.
        /// </summary>
        bool IstMandantTypUnternehmenOderEinzelunternehmer(Guid mdtId);
    }
}
