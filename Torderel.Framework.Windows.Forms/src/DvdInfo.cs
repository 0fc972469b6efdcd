using System.Globalization;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Parses a version text of the form "V.&lt;main&gt;.&lt;minor&gt;&lt;letter&gt;", e.g.
    /// "V.05.20A" gives main 5, minor 20 and pilot letter "A". Each part is parsed lazily on first
    /// read and cached.
    /// </summary>
    internal class DvdInfo
    {
        #region member

        private int versionNumber;

        private int versionNumberAfterDot;

        private string[] partsVersion;

        private string versionChar = string.Empty;

        #endregion

        internal DvdInfo(string version, string name)
        {
            Version = version;
            Name = name;
        }

        #region properties

        internal string Version { get; private set; }

        internal string Name { get; private set; }

        internal int VersionNumber
        {
            get
            {
                // Zero doubles as "not yet parsed", so a version whose main number really is 0 is
                // split and parsed again on every read.
                if (this.versionNumber != 0)
                {
                    return this.versionNumber;
                }

                if (this.partsVersion == null)
                {
                    this.partsVersion = Version.Split('.');
                }

                // Any text without exactly three dot-separated parts leaves the value at 0. A
                // non-numeric middle part makes int.Parse throw.
                if (this.partsVersion.Length == 3)
                {
                    this.versionNumber = int.Parse(this.partsVersion[1], CultureInfo.CurrentCulture);
                }

                return this.versionNumber;
            }
        }

        internal int VersionNumberAfterDot
        {
            get
            {
                if (this.versionNumberAfterDot != 0)
                {
                    return this.versionNumberAfterDot;
                }

                if (this.partsVersion == null)
                {
                    this.partsVersion = Version.Split('.');
                }

                // Only the first two characters of the last part are the minor number, so "20A"
                // gives 20. A part shorter than two characters leaves 0.
                if (this.partsVersion.Length == 3 && this.partsVersion[2].Length >= 2)
                {
                    this.versionNumberAfterDot = int.Parse(this.partsVersion[2].Substring(0, 2), CultureInfo.CurrentCulture);
                }

                return this.versionNumberAfterDot;
            }
        }

        internal string VersionChar
        {
            get
            {
                if (!string.IsNullOrEmpty(this.versionChar))
                {
                    return this.versionChar;
                }

                if (this.partsVersion == null)
                {
                    this.partsVersion = Version.Split('.');
                }

                // A letter is read only when the last part is exactly three characters long. "20"
                // gives an empty letter and "20AB" gives none either.
                if (this.partsVersion.Length == 3 && this.partsVersion[2].Length == 3)
                {
                    this.versionChar = this.partsVersion[2].Substring(2, 1);
                }

                return this.versionChar;
            }
        }

        /// <summary>
        /// A disc counts as a pilot release exactly when its version carries a letter after the
        /// minor number.
        /// </summary>
        internal bool IsPilot
        {
            get
            {
                if (!string.IsNullOrEmpty(VersionChar))
                {
                    return true;
                }

                return false;
            }
        }

        internal bool IsProgramDvd
        {
            get
            {
                // Case-sensitive substring test against the localized program disc title, so the
                // result follows the UI language.
                if (Name.Contains(Properties.LocalizableResources.ProgramDVD))
                {
                    return true;
                }

                return false;
            }
        }

        internal bool IsPartOfBlacklist
        {
            get
            {
                // Exact, case-sensitive comparison against the whole version text. Any other
                // spelling of the same release is not matched.
                if (this.Version == "V.14.01P")
                {
                    return true;
                }

                if (this.Version == "V.15.00P")
                {
                    return true;
                }

                if (this.Version == "V.17.01P")
                {
                    return true;
                }

                if (this.Version == "V.04.00E")
                {
                    return true;
                }

                if (this.Version == "V.04.00")
                {
                    return true;
                }

                if (this.Version == "V.04.20")
                {
                    return true;
                }

                if (this.Version == "V.05.20A")
                {
                    return true;
                }

                if (this.Version == "V.05.20C")
                {
                    return true;
                }

                if (this.Version == "V.06.00")
                {
                    return true;
                }

                if (this.Version == "V.08.00")
                {
                    return true;
                }

                if (this.Version == "V.08.20")
                {
                    return true;
                }

                if (this.Version == "V.08.30")
                {
                    return true;
                }

                return false;
            }
        }

        #endregion
    }
}
