using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
   internal class PartitionInfos : ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders.IPartitionInfos
   {
      public CdbAccessMode AccessMode { get; protected set; }
      public string        ConfigDBPathLocalView { get; set; }
      public string        ConfigDBShareName { get; set; }
      public string        ConfigDBPathNetworkView { get; set; }
      public string        Server { get; set; }

      /// <summary>
      /// Worked once on \\SRV\CONFIGDB\X, the path becomes "SRV~CONFIGDB~X" and then
      /// "CONFIGDB~SRV~CONFIGDB~X~READ" for PartitionInfosRead.
      /// </summary>
      public string PartitionInfoHash
      {
         get
         {
            return GetPseudoCache(this.ConfigDBPathNetworkView);
         }
      }

      [SuppressMessage("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.String.ToUpper")]
      private static string CalculateMD5Hash(string input)
      {
         using(MD5 md5 = MD5.Create())
         {
            byte[] inputBytes = Encoding.ASCII.GetBytes(input.ToUpper());
            byte[] hash = md5.ComputeHash(inputBytes);
            
            StringBuilder sb = new StringBuilder();
            foreach(byte t in hash)
            {
               sb.Append(t.ToString("X2", CultureInfo.InvariantCulture));
            }

            return sb.ToString();
         }
      }

      [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
      private string GetPseudoCache(string path)
      {
         try
         {
            if(!string.IsNullOrEmpty(path))
            {
               const string specialPath = "CONFIGDB";
               // A new GUID on every call marks the end of the path. The Replace below then strips
               // "CONFIGDB" only where it is the last segment.
               var         guidString   = Guid.NewGuid().ToString();
               // Upper-casing and mapping '\' to '~' and dropping ':' make differently written
               // forms of the same path give the same key.
               path = path.ToUpperInvariant()
                          .Replace("\\", "~")
                          .Replace(":", "");
               path = path.Trim(new[]
               {
                  '~'
               });
               path += guidString;
               path = path.Replace(specialPath + guidString, "");
               path = path.Trim(new[]
               {
                  '~'
               });
               // The prefix is added back once, so a trailing CONFIGDB segment is never counted
               // twice.
               path = specialPath + "~" + path; //Add kdb prefix
               path = GetPseudoCacheIntern(path);
               return path;
            }
         }
         catch(Exception)
         {
         }

         // Kommt hier her, wenn path leer ist oder ein Fehler aufgetreten ist.
         return CalculateMD5Hash(path);
      }

      protected virtual string GetPseudoCacheIntern(string path)
      {
         return path;
      }
   }

   internal class PartitionInfosWrite : PartitionInfos
   {
      public PartitionInfosWrite()
      {
         this.AccessMode = CdbAccessMode.CdbWrite;
      }

      /// <summary>
      /// The write suffix keeps write keys apart from read keys for the same path.
      /// </summary>
      protected override string GetPseudoCacheIntern(string path)
      {
         return path + "~WRITE";
      }
   }

   internal class PartitionInfosRead : PartitionInfos
   {
      public PartitionInfosRead()
      {
         this.AccessMode = CdbAccessMode.CdbRead;
      }

      /// <summary>
      /// The read suffix keeps read keys apart from write keys for the same path.
      /// </summary>
      protected override string GetPseudoCacheIntern(string path)
      {
         return path + "~READ";
      }
   }
}
