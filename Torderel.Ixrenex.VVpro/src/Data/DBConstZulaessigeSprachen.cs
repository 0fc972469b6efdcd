using System.CodeDom.Compiler;

namespace Torderel.Ixrenex.VVpro.Data
{
      [GeneratedCode("SOLVERIA Cockpit", "2.2")]
      public sealed class DBConstZulaessigeSprachen
      {
            public const string DBTableName = "u_vsa_ZulaessigeSprachen";
            public const string DBAliasName = "ZulaessigeSprachen";
            
            public const string Sprache = "Sprache";
            public const int SpracheIndex = 0;
                   
            public const string IdCountryIsoCode = "IdCountryISOCode";
            public const int IdCountryIsoCodeIndex = 1;
                   
            public const string GueltigAB = "Gueltig_ab";
            public const int GueltigABIndex = 2;
                   
            public const string ZusatzInformation1 = "ZusatzInformation1";
            public const int ZusatzInformation1Index = 3;
                   
            public const string ZusatzInformation2 = "ZusatzInformation2";
            public const int ZusatzInformation2Index = 4;
                   
            public const string ZusatzInformation3 = "ZusatzInformation3";
            public const int ZusatzInformation3Index = 5;
                   
            public const string ZusatzInformation4 = "ZusatzInformation4";
            public const int ZusatzInformation4Index = 6;
                   
            public const string ZusatzInformation5 = "ZusatzInformation5";
            public const int ZusatzInformation5Index = 7;
                   
             public DBConstZulaessigeSprachen()
             {
             }
     }
}
