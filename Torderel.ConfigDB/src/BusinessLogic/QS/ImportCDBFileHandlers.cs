using System;
using System.Text.RegularExpressions;

namespace Torderel.ConfigDB.BusinessLogic.QS
{
    internal abstract class ImportCDBFileHanlderBase
    {
        public string RegExPattern { get; set; }
        public Regex RegExInstance { get; set; }

        protected readonly ImportCDBFileInfo MatchingInfo;

        protected ImportCDBFileHanlderBase(string regExPattern, ImportCDBFileInfo matchingInfo)
        {
            this.RegExPattern = regExPattern;
            this.MatchingInfo = matchingInfo;
            // Singleline lets "." cross the line breaks that the multi-line handlers join into the
            // line.
            this.RegExInstance = new Regex(RegExPattern, RegexOptions.Singleline);
        }

        public abstract void Execute();

        public virtual void Normalize(ref Match matching, ref string line)
        { }
    }

    internal class KeyPathHandler : ImportCDBFileHanlderBase
    {
        /// <summary>
        /// A "[path]" line changes the current key. UpdateMatchInfo has already resolved it, and
        /// Execute only writes the existing value back, so the key is created if needed.
        /// </summary>
        const string RegExpressionPattern = @"^\s*\[(?<keypath>.*)\]\s*$";

        public KeyPathHandler(ImportCDBFileInfo info)
            : base(RegExpressionPattern, info)
        { }

        public override void Execute()
        {
            try
            {
                if (MatchingInfo.CheckCurrentConfigKey())
                {
                    // nichts geschickt da der Aufruf ja in der BasisKlasse schon erfolgt.
                    MatchingInfo.CurrentConfigKey.Value = MatchingInfo.CurrentConfigKey.GetValueOrDefault(default(string));
                }
            }
            catch (Exception ex)
            {
                MatchingInfo.WriteExceptionError(ex);
            }
        }
    }

    internal class KeyValueSingleLineHandler : ImportCDBFileHanlderBase
    {
        /// <summary>
        /// Matches @="..." with a closing quote. Escaped backslashes and quotes are unescaped
        /// before writing.
        /// </summary>
        const string RegExpressionPattern = @"^\s*@\=""(?<value>.*)""\s*$";

        public KeyValueSingleLineHandler(ImportCDBFileInfo info)
            : base(RegExpressionPattern, info)
        { }

        public override void Execute()
        {
            try
            {
                if (MatchingInfo.CheckCurrentConfigKey() && MatchingInfo.CheckValueInMatch())
                {
                    // erzeuge  einen Key gib es bereits auf diesem Key einen Val?
                    MatchingInfo.CurrentConfigKey.Value = MatchingInfo.valueInMatch.Replace(@"\\", @"\").Replace(@"\""", @"""");
                }
            }
            catch (Exception ex)
            {
                MatchingInfo.WriteExceptionError(ex);
            }
        }
    }

    internal class KeyValueMultiLineHandler : ImportCDBFileHanlderBase
    {
        /// <summary>
        /// Same as the single-line form but without a closing quote. It catches values whose
        /// closing quote is on a later line.
        /// </summary>
        const string RegExpressionPattern = @"^\s*@\=""(?<value>.*)\s*$";

        public KeyValueMultiLineHandler(ImportCDBFileInfo info)
            : base(RegExpressionPattern, info)
        { }

        public override void Execute()
        {
            try
            {
                if (MatchingInfo.CheckCurrentConfigKey() && MatchingInfo.CheckValueInMatch())
                {
                    // erzeuge EINEN Key gib es bereits auf diesem Key einen Val?
                    MatchingInfo.CurrentConfigKey.Value = MatchingInfo.valueInMatch.Replace(@"\\", @"\").Replace(@"\""", @"""");
                }
            }
            catch (Exception ex)
            {
                MatchingInfo.WriteExceptionError(ex);
            }
        }

        /// <summary>
        /// Da der Wert sich auch über mehrere Zeilen erstrecken kann muessen alle weiteren Zeilen geholt werden!
        /// </summary>
        /// <param name="matching"></param>
        /// <param name="line"></param>
        public override void Normalize(ref Match matching, ref string line)
        {
            // A line of exactly @=" is its own opening quote and could look closed, so it is
            // forced into continuation.
            if (!EndsWithQuots(line) || (@"@=""" == line))
            {
                string tmp = line;
                do
                {
                    // Continuation lines are read from the same reader, so the import loop skips
                    // them and does not count them.
                    line = MatchingInfo.InData.ReadLine();
                    // Zeilentürme simulieren
                    tmp += Environment.NewLine + line;
                }
                while (!EndsWithQuots(line) && (line != null));

                // All trailing quotes are trimmed, which also removes a quote that belongs to the
                // value itself.
                line = tmp.TrimEnd(new char[] { '"' });
                matching = RegExInstance.Match(line);
            }
        }

        private static bool EndsWithQuots(string line)
        {
            if (line == null)
                return false;

            // A quote preceded by a backslash is escaped and does not close the value.
            return line.EndsWith(@"""", StringComparison.OrdinalIgnoreCase) && !line.EndsWith(@"\""", StringComparison.OrdinalIgnoreCase);
        }

    }

    internal class StringEntryValueSingleLineHandler : ImportCDBFileHanlderBase
    {
        /// <summary>
        /// The entry name may not contain quotes. The value runs up to the final quote on the line.
        /// </summary>
        const string RegExpressionPattern = @"^\s*""(?<entry>[^""]+)""\=""(?<value>.*)""\s*$";

        public StringEntryValueSingleLineHandler(ImportCDBFileInfo info)
            : base(RegExpressionPattern, info)
        {
        }

        public override void Execute()
        {
            try
            {
                // nichts geschickt der MatchingInfo.CurrentConfigKey muss verfügbar sein
                // im Kontext einer StringEntryValueHandler MUSS ein EntryName angeben sein
                // im Kontext einer StringEntryValueHandler ist Value optional einlesen
                if (MatchingInfo.CheckCurrentConfigKey() && MatchingInfo.CheckEntryNameInMatch() && MatchingInfo.CheckValueInMatch())
                {
                    // einesteils kann der Eintrag bereits vorhanden sein, diesen holen wir uns andererseits müssen wir eine neuen erzeugen!
                    var myConfigEntry = MatchingInfo.CurrentConfigKey.GetEntry(MatchingInfo.entryNameInMatch);

                    // vorhanden?
                    myConfigEntry.Value = MatchingInfo.valueInMatch.Replace(@"\\", @"\").Replace(@"\""", @"""");
                }
            }
            catch (Exception ex)
            {
                MatchingInfo.WriteExceptionError(ex);
            }
        }
    }

    internal class StringEntryValueMultiLineHandler : ImportCDBFileHanlderBase
    {
        const string RegExpressionPattern = @"^\s*""(?<entry>[^""]+)""\=""(?<value>.*)\s*$";

        public StringEntryValueMultiLineHandler(ImportCDBFileInfo info)
            : base(RegExpressionPattern, info)
        {
        }

        public override void Execute()
        {
            try
            {
                // nichts geschickt der MatchingInfo.CurrentConfigKey muss verfügbar sein
                // im Kontext einer StringEntryValueHandler MUSS ein EntryName angeben sein
                // im Kontext einer StringEntryValueHandler ist Value optional einlesen
                if (MatchingInfo.CheckCurrentConfigKey() && MatchingInfo.CheckEntryNameInMatch() && MatchingInfo.CheckValueInMatch())
                {
                    // einesteils kann der Eintrag bereits vorhanden sein, diesen holen wir uns andererseits müssen wir eine neuen erzeugen!
                    var myConfigEntry = MatchingInfo.CurrentConfigKey.GetEntry(MatchingInfo.entryNameInMatch);
                    // vorhanden?
                    myConfigEntry.Value = MatchingInfo.valueInMatch.Replace(@"\\", @"\").Replace(@"\""", @"""");
                }
            }
            catch (Exception ex)
            {
                MatchingInfo.WriteExceptionError(ex);
            }
        }

        /// <summary>
        /// Da der Wert sich auch über mehrere Zeilen erstrecken kann muessen alle weiteren Zeilen geholt werden!
        /// </summary>
        /// <param name="matching"></param>
        /// <param name="line"></param>
        public override void Normalize(ref Match matching, ref string line)
        {
            // Continuation lines are read until one ends with an unescaped quote, or until end of
            // input. A line ending right after the opening quote of the value is forced into
            // continuation.
            if (!EndsWithQuots(line) || Regex.IsMatch(line, @"^\s*""[^""]+""\=""$"))
            {
                string tmp = line;
                do
                {
                    line = MatchingInfo.InData.ReadLine();
                    // Zeilentürme simulieren
                    tmp += Environment.NewLine + line;
                }
                while (!EndsWithQuots(line) && (line != null));

                // Trailing quotes are stripped before re-matching, so the pattern without a
                // closing quote captures the whole joined value.
                line = tmp.TrimEnd(new char[] { '"' });
                matching = RegExInstance.Match(line);
            }
        }

        private static bool EndsWithQuots(string line)
        {
            if (line == null)
                return false;

            return line.EndsWith(@"""", StringComparison.OrdinalIgnoreCase) && !line.EndsWith(@"\""", StringComparison.OrdinalIgnoreCase);
        }

    }

    internal class DWordEntryValueHandler : ImportCDBFileHanlderBase
    {
        /// <summary>
        /// Only the start is anchored, so trailing text after the hex word is ignored. A value
        /// above 32 bits throws during conversion and is reported as a line error.
        /// </summary>
        const string RegExpressionPattern = @"^\s*""(?<entry>[^""]+)""\=dword\:(?<value>\w+)";

        public DWordEntryValueHandler(ImportCDBFileInfo info)
            : base(RegExpressionPattern, info)
        { }

        public override void Execute()
        {
            try
            {
                // nichts geschickt der MatchingInfo.CurrentConfigKey muss verfügbar sein
                // im Kontext einer DWordEntryValueHandler MUSS ein EntryName angeben sein
                // im Kontext einer DWordEntryValueHandler ist Value optional einlesen
                if (MatchingInfo.CheckCurrentConfigKey() && MatchingInfo.CheckEntryNameInMatch() && MatchingInfo.CheckValueInMatch())
                {
                    // schreibe uint  ACHTUNG Wert ist hex umrechnen.
                    uint x = System.Convert.ToUInt32(MatchingInfo.valueInMatch, 16);
                    // einesteils kann der Eintrag bereits vorhanden sein, diesen holen wir uns andererseits müssen wir eine neuen erzeugen!
                    var myConfigEntry = MatchingInfo.CurrentConfigKey.GetEntry(MatchingInfo.entryNameInMatch);
                    // schreibe
                    myConfigEntry.Value = x;
                }
            }
            catch (Exception ex)
            {
                MatchingInfo.WriteExceptionError(ex);
            }
        }

    }

    internal class BinaryEntryHandler : ImportCDBFileHanlderBase
    {
        /// <summary>
        /// An optional hex(n) type is captured but never used. The value stops at the first
        /// backslash, so joined continuation lines are required.
        /// </summary>
        const string RegExpressionPattern = @"^\s*""(?<entry>[^""]+)""\=hex(\((?<type>\d+)\))?\:(?<value>[^\\]+)";

        public BinaryEntryHandler(ImportCDBFileInfo info)
            : base(RegExpressionPattern, info)
        { }

        public override void Execute()
        {
            try
            {
                // nichts geschickt der MatchingInfo.CurrentConfigKey muss verfügbar sein
                // im Kontext einer DWordEntryValueHandler MUSS ein EntryName angeben sein
                // im Kontext einer DWordEntryValueHandler ist Value optional einlesen
                if (MatchingInfo.CheckCurrentConfigKey() && MatchingInfo.CheckEntryNameInMatch() && MatchingInfo.CheckValueInMatch())
                {
                    // einesteils kann der Eintrag bereits vorhanden sein, diesen holen wir uns andererseits müssen wir eine neuen erzeugen!
                    var myConfigEntry = MatchingInfo.CurrentConfigKey.GetEntry(MatchingInfo.entryNameInMatch);
                    // schreibe
                    myConfigEntry.Value = ImportCDBFileInfo.GetBinaryArray(MatchingInfo.valueInMatch);
                }
            }
            catch (Exception ex)
            {
                MatchingInfo.WriteExceptionError(ex);
            }
        }


        /// <summary>
        /// Da der hex-Value sich auch über mehrere Zeilen erstrecken kann muessen alle weiteren Zeilen geholt werden!
        /// </summary>
        /// <param name="matching"></param>
        /// <param name="line"></param>
        public override void Normalize(ref Match matching, ref string line)
        {
            // wenn auf dieser Zeile ein Backslash ist müssen die weiteren Zeilen geholt werden!
            if (line.EndsWith(@"\", StringComparison.OrdinalIgnoreCase))
            {
                string tmp = line.TrimEnd(new char[] { '\\' });
                
                do
                {
                    line = MatchingInfo.InData.ReadLine();
                    // Zeilentürme simulieren
                    tmp += line.Trim().Trim(new char[] { '\\' });
                }
                while (line.EndsWith(@"\", StringComparison.OrdinalIgnoreCase));


                line = tmp;
                matching = RegExInstance.Match(line);

            }
        }


    }

}
