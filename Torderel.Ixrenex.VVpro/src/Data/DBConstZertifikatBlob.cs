using System.CodeDom.Compiler;

namespace Torderel.Ixrenex.VVpro.Data
{
      [GeneratedCode("SOLVERIA Cockpit", "2.2")]
      public sealed class DBConstZertifikatBlob
      {
            public const string DBTableName = "u_vsa_ZertifikatBlob";
            public const string DBAliasName = "ZertifikatBlob";
            
            public const string IdZertifikatBlob = "IdZertifikatBlob";
            public const int IdZertifikatBlobIndex = 0;
                   
            public const string PpkZertifikatName = "PPKZertifikatName";
            public const int PpkZertifikatNameIndex = 1;
                   
            public const string PpkFileBinary = "PPKFileBinary";
            public const int PpkFileBinaryIndex = 2;
                   
            public const string PemZertifikatName = "PEMZertifikatName";
            public const int PemZertifikatNameIndex = 3;
                   
            public const string PemFileBinary = "PEMFileBinary";
            public const int PemFileBinaryIndex = 4;
                   
            public const string ZertifikatNameFree = "ZertifikatNameFree";
            public const int ZertifikatNameFreeIndex = 5;
                   
            public const string PpkZertifikatPasswort = "PPKZertifikatPasswort";
            public const int PpkZertifikatPasswortIndex = 6;
                   
            public const string PemZertifikatPasswort = "PEMZertifikatPasswort";
            public const int PemZertifikatPasswortIndex = 7;
                   
            public const string ArchivConstraintGuId = "ArchivConstraintGuid";
            public const int ArchivConstraintGuIdIndex = 8;
                   
            public const string ZusatzInformation2 = "ZusatzInformation2";
            public const int ZusatzInformation2Index = 9;
                   
            public const string ZusatzInformation3 = "ZusatzInformation3";
            public const int ZusatzInformation3Index = 10;
                   
            public const string ZusatzInformation4 = "ZusatzInformation4";
            public const int ZusatzInformation4Index = 11;
                   
            public const string ZusatzInformation5 = "ZusatzInformation5";
            public const int ZusatzInformation5Index = 12;
                   
             public DBConstZertifikatBlob()
             {
             }
     }
}
