namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IMandantSpeichernUnterService
    {
        /// <summary>
        /// Returns false when the move does not take place.
        /// </summary>
        bool MoveMandant(int idInternerMandant, string mandantFullName);
    }
}
