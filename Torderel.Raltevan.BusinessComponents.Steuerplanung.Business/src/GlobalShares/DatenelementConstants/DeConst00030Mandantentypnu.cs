namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00030Mandantentypnu
    {
        public const int Id = 30;
        
        public const short NatuerlichePerson = 1;
        
        public const short EinzelunternehmenFreiberufler = 2;
        
        public const short UnternehmenVereinigung = 3;
        
        public const short KeinTyp = 0;
    }
}
