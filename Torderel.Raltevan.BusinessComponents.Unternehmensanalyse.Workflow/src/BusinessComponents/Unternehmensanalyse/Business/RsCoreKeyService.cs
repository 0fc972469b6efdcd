using System.Configuration;
using System.IO;
using System.Security;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The core key of the rating and branch data: the password of their archives, as the installation puts it in
    /// the key file (appSettings "Torderel.Raltevan.Unternehmensanalyse.RsCoreKeyFile", relative to the program's
    /// folder or rooted; its first line). No key file, no key.
    /// </summary>
    [Service(typeof(IRsCoreKeyService))]
    public class RsCoreKeyService : IRsCoreKeyService
    {
        public const string KeyFileSetting = "Torderel.Raltevan.Unternehmensanalyse.RsCoreKeyFile";
        private readonly object sync = new object();
        private SecureString key;

        /// <summary>Reads the key from the key file (again); without a readable key file there is none.</summary>
        public void Read()
        {
            string file = ConfigurationManager.AppSettings[KeyFileSetting];
            string text = null;
            if (!string.IsNullOrEmpty(file))
            {
                if (!Path.IsPathRooted(file))
                {
                    file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, file);
                }
                if (File.Exists(file))
                {
                    using (var reader = new StreamReader(file))
                    {
                        text = reader.ReadLine()?.Trim();
                    }
                }
            }

            SecureString read = null;
            if (!string.IsNullOrEmpty(text))
            {
                read = new SecureString();
                foreach (char c in text)
                {
                    read.AppendChar(c);
                }
                read.MakeReadOnly();
            }
            lock (sync)
            {
                key?.Dispose();
                key = read;
            }
        }

        /// <summary>A copy of the key (read first when not yet read); null when there is none.</summary>
        public SecureString ReadRatRepKey()
        {
            lock (sync)
            {
                if (key == null)
                {
                    Read();
                }
                return key?.Copy();
            }
        }
    }
}
