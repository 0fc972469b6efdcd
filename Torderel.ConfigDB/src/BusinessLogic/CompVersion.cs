using System;
using System.Globalization;
using Torderel.ConfigDB.ErrorHandling.CdbErrorExceptionInCpp;

namespace Torderel.ConfigDB.BusinessLogic
{
    internal static class CompVersion
    {
        /// <summary>
        /// Compares the specified versions.
        /// </summary>
        /// <param name="version1">The version1.</param>
        /// <param name="version2">The version2.</param>
        /// <returns>-1 wenn Version1 is less than Version2, 1 wenn Version1 is greater than Version2, 0 wenn Version1 is equal to Version2 </returns>
        /// <exception cref="ConfigException"></exception>
        public static int Compare(string version1, string version2)
        {
            // Both strings must pass Check first. That guarantees a digit first, a dot, at most
            // one trailing letter and a minimum length, so the indexing and Parse calls below
            // cannot fail on format.
            Check(version1);
            Check(version2);

            double firstDigit;
            double secondDigit;
            // A single trailing letter is a suffix that ranks below or alongside the number. For
            // example "1.2b" is parsed as 1.2 with suffix 'B'.
            var firstChar = char.ToUpper(version1[version1.Length - 1], CultureInfo.InvariantCulture);
            var secondChar = char.ToUpper(version2[version2.Length - 1], CultureInfo.InvariantCulture);
            if (char.IsLetter(firstChar))
            {
                // Parsing as a double makes "1.10" equal to "1.1" and smaller than "1.2", because
                // the part after the dot is read as a fraction and not as an integer.
                firstDigit = Double.Parse(version1.Remove(version1.Length - 1), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
            }
            else
            {
                // Char 0 marks "no suffix" for the comparisons below.
                firstChar = (char) 0;
                firstDigit = Double.Parse(version1, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
            }
            if (char.IsLetter(secondChar))
            {
                secondDigit = Double.Parse(version2.Remove(version2.Length - 1), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
            }
            else
            {
                secondChar = (char) 0;
                secondDigit = Double.Parse(version2, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
            }

            if (firstDigit > secondDigit)
            {
                return 1;
            }
            if (firstDigit < secondDigit)
            {
                return -1;
            }
            // Equal numbers with no suffix on either side compare equal.
            if (firstChar == (char)0 && secondChar == (char)0)
            {
                return 0;
            }
            // Both sides have suffixes: they compare by upper-case letter, so "1.2a" equals "1.2A"
            // and is below "1.2B".
            if (firstChar != (char)0 && secondChar != (char)0)
            {
                if (firstChar > secondChar)
                {
                    return 1;
                }
                if (firstChar < secondChar)
                {
                    return -1;
                }
                return 0;
            }
            // With equal numbers, a version without a suffix ranks above one with a suffix. For
            // example "1.2" > "1.2a".
            if (firstChar != (char)0)
            {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Check the version.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <exception cref="ConfigException">Error on checking versionnumber</exception>
        public static void Check(string version)
        {
            // Versionsformat: TTT.TT[_.]m[m][(l)...][n...][l][_TTTTTTTTT...] sep
            int pos;
            //Fehler:
            //1. Die Versionsnummer ist null.
            if (version == null)
            {
                // A null version is reported with the same error type as a wrong length.
                CdbErrorExcVersionIdWrongLength cdbError = new CdbErrorExcVersionIdWrongLength(null);
                cdbError.AddAdditionalInfo("Version", version);
                throw new ConfigException(cdbError);
            }
            //2. Der erste Versionstring hat nicht die erforderliche Mindeslaenge von 3 = M.m.
            if (version.Length < 3)
            {
                CdbErrorExcVersionIdWrongLength cdbError = new CdbErrorExcVersionIdWrongLength(null);
                cdbError.AddAdditionalInfo("Version", version);
                throw new ConfigException(cdbError);
            }
            //3. Der erste Versionstring faengt nicht mit einem Bestandteil vom Typ TTT bzw mit der Majorversionsnummer an.
            if (!char.IsNumber((version)[0]))
            {
                CdbErrorExcVersionIdWrongForm cdbError = new CdbErrorExcVersionIdWrongForm(null);
                cdbError.AddAdditionalInfo("Version", version);
                throw new ConfigException(cdbError);
            }
            //4. Der m-Teil (Minorversionsnummer) ist nicht vorhanden.
            pos = 1;
            // The major part has one or two digits. Position 1 is either its second digit or the
            // dot.
            if (char.IsNumber((version)[pos]))
                pos++;
            if ((version)[pos++] != '.')
            {
                CdbErrorExcVersionIdWrongForm cdbError = new CdbErrorExcVersionIdWrongForm(null);
                cdbError.AddAdditionalInfo("Version", version);
                throw new ConfigException(cdbError);
            }
            //5. Der Minorversion hat kein Folgezeichen
            if (version.Length <= pos || !char.IsNumber((version)[pos++]))
            {
                CdbErrorExcVersionIdWrongForm cdbError = new CdbErrorExcVersionIdWrongForm(null);
                cdbError.AddAdditionalInfo("Version", version);
                throw new ConfigException(cdbError);
            }
            //6. Nach der Minorversion kommt eine zweite Ziffer. Diese ist aber keine und kann auch keine der zulaessigen Folgezeichen sein.
            if (version.Length > pos && char.IsNumber((version)[pos]))
                pos++;
            //7. Folgezeichen sind auch 1. bis 27. Buchstabe.
            if (version.Length == pos + 1 && Char.IsLetter((version)[pos]))
                pos++;
            //8. Die Versionsnummer hat zusaetzliche Zeichen hinter dem letztem gueltigen Zeichen.
            if (version.Length != pos)
            {
                CdbErrorExcVersionIdWrongLength cdbError = new CdbErrorExcVersionIdWrongLength(null);
                cdbError.AddAdditionalInfo("Version", version);
                throw new ConfigException(cdbError);
            }
        }

    }
}
