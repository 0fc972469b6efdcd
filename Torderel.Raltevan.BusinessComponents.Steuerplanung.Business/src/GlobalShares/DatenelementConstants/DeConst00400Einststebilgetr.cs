namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00400Einststebilgetr
    {
        public const int Id = 400;

        public const short SteuerbilanzbuchungenInDieUmbuchungsspalteStellenUndBuchungenDesLfdGeschaeftsbetriebesUndAbschlussbuchungenDesJahresabschlussesImBuchungsmonatAusweisen = 1;

        public const short BuchungenDesLfdGeschaeftsbetriebesAbschlussUndSteuerbilanzbuchungenDesJahresabschlussesImBuchungsmonatAusweisen = 2;

        public const short BuchungenDesLfdGeschaeftsbetriebesAbschlussUndSteuerbilanzbuchungenDesJahresabschlussesInDieUmbuchungsspalteStellen = 3;

        public const short AbschlussUndSteuerbilanzbuchungenDesJahresabschlussesDieUmbuchungsspalteStellenBuchungenDesLfdGeschaeftsbetriebesImBuchungsmonatAusweisen = 4;
    }
}
