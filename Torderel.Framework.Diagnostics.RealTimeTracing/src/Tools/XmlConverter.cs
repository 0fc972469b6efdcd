using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Reads and writes line-based files with a version header, without an XML parser. Each code,
    /// include or exclude entry must sit on one line. Attribute values must not contain spaces,
    /// because lines are split on single spaces.
    /// </summary>
    [Obsolete("This class has been replaced by XmlFormatter")]
    public sealed class XmlConverter
    {
        /// <summary>
        /// All reads add to and resolve against the collection built here from source. OPCodes
        /// returns that same collection.
        /// </summary>
        public XmlConverter(OPCodeNameCollection source)
        {
            this.dict = new OPCodeNameCollection(source);
        }

        /// <summary>
        /// Each get builds a new instance, so codes read through one instance are not seen by the
        /// next.
        /// </summary>
        public static XmlConverter Default
        {
            get { return new XmlConverter(ScanEngine.BuiltIn); }
        }
        public static XmlConverter Empty
        {
            get { return new XmlConverter(new OPCodeNameCollection()); }
        }
        public OPCodeNameCollection OPCodes
        {
            get { return this.dict; }
        }
        public OPCodeNameCollection ReadOPCodes(Stream input, Func<UInt32, UInt32> opConverter, Func<String, String> nameConverter)
        {
            if (input == null) { throw new ArgumentNullException("input"); }
            using (StreamReader file = new StreamReader(input.LocalCopy(false)))
            {
                return this.ReadOPCodesFromStream(file, opConverter, nameConverter);
            }
        }
        public OPCodeNameCollection ReadOPCodes(String file, Func<UInt32, UInt32> opConverter, Func<String, String> nameConverter)
        {
            if (String.IsNullOrEmpty(file)) { throw new ArgumentNullException("file"); }
            var fileName = Path.GetFullPath(file);
            if (!File.Exists(fileName)) { throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, Properties.Resources.FileMissing, fileName)); }

            using (StreamReader stream = new StreamReader(fileName))
            {
                return this.ReadOPCodesFromStream(stream, opConverter, nameConverter);
            }
        }
        private OPCodeNameCollection ReadOPCodesFromStream(StreamReader file, Func<UInt32, UInt32> opConverter, Func<String, String> nameConverter)
        {
            // The first line must be the version header; a null or unversioned first line gives
            // Guid.Empty. Converters are required only when the version is not current.
            var isCurrent = CurrentVersion.IsCurrentVersion(XmlConverter.GetVersionTag(file.ReadLine()));
            if (!isCurrent && opConverter == null) { throw new ArgumentNullException("opConverter"); }
            if (!isCurrent && nameConverter == null) { throw new ArgumentNullException("nameConverter"); }

            while (!file.EndOfStream)
            {
                var line = file.ReadLine();
                // Only lines holding "<code " count. The header, the closing tag and any other
                // line are skipped.
                if (line != null && line.Contains("<code "))
                {
                    UInt32 id;
                    String name, type, assembly;
                    XmlConverter.ScanCodeLine(line, out id, out name, out type, out assembly);
                    id = isCurrent ? id : opConverter(id);
                    name = isCurrent ? name : nameConverter(name);
                    // Entries go into this.dict, so repeated reads on one instance accumulate into
                    // the same collection.
                    this.dict.Add(id, name, type, assembly);
                }
            }
            return this.dict;
        }
        public void WriteOPCodes(String file)
        {
            if (String.IsNullOrEmpty(file)) { throw new ArgumentNullException("file"); }
            using (FileStream stream = new FileStream(Path.GetFullPath(file), FileMode.Create, FileAccess.Write))
            {
                this.WriteOPCodes(stream);
            }
        }
        /// <summary>
        /// Disposing the StreamWriter also closes output, so the stream cannot be used after this
        /// returns.
        /// </summary>
        public void WriteOPCodes(Stream output)
        {
            using (StreamWriter dataStream = new StreamWriter(output))
            {
                // SetVersionTag("<codes>") writes <codes version="g" >, where g is the current
                // version Guid.
                dataStream.WriteLine(XmlConverter.SetVersionTag("<codes>"));
                foreach (var entry in this.dict)
                {
                    // Empty type or assembly attributes are dropped. Reading such a line back
                    // leaves type or assembly null.
                    var outputLine = String.Format(CultureInfo.InvariantCulture,
                                                   "\t<code id=\"{0}\" name=\"{1}\" type=\"{2}\" assembly=\"{3}\" />",
                                                   entry.OperationValue, entry, entry.ExportingType, entry.ExportingAssembly)
                                           .Replace(" type=\"\"", "").Replace(" assembly=\"\"", "");
                    dataStream.WriteLine(outputLine);
                }
                dataStream.WriteLine("</codes>");
            }
        }
        /// <summary>
        /// A null filter still writes the header and the closing tag. A list is written only while
        /// it is active, and excludes come before includes.
        /// </summary>
        public void WriteFilter(TraceFilter filter, String file)
        {
            using (StreamWriter dataStream = new StreamWriter(new FileStream(file, FileMode.Create, FileAccess.Write)))
            {
                dataStream.WriteLine(XmlConverter.SetVersionTag("<filters>"));

                if (filter != null)
                {
                    if (filter.IsBlacklistActive)
                    {
                        foreach (var entry in filter.Blacklist)
                        {
                            dataStream.WriteLine("\t<exclude id=\"{0}\" name=\"{1}\" />", entry.Value, this.dict.ToString(entry));
                        }
                    }
                    if (filter.IsWhitelistActive)
                    {
                        foreach (var entry in filter.Whitelist)
                        {
                            dataStream.WriteLine("\t<include id=\"{0}\" name=\"{1}\" />", entry.Value, this.dict.ToString(entry));
                        }
                    }
                }
                dataStream.WriteLine("</filters>");
            }
        }
        public TraceFilter ReadFilter(Stream input, Func<UInt32, UInt32> opConverter, Func<String, String> nameConverter)
        {
            if (input == null) { throw new ArgumentNullException("input"); }
            using (StreamReader file = new StreamReader(input.LocalCopy(false)))
            {
                return this.ReadFilterFromStream(file, opConverter, nameConverter);
            }
        }
        public TraceFilter ReadFilter(String file, Func<UInt32, UInt32> opConverter, Func<String, String> nameConverter)
        {
            if (String.IsNullOrEmpty(file)) { throw new ArgumentNullException("file"); }
            var fileName = Path.GetFullPath(file);
            if (!File.Exists(fileName)) { throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, Properties.Resources.FileMissing, fileName)); }

            using (StreamReader stream = new StreamReader(fileName))
            {
                return this.ReadFilterFromStream(stream, opConverter, nameConverter);
            }
        }
        private TraceFilter ReadFilterFromStream(StreamReader file, Func<UInt32, UInt32> opConverter, Func<String, String> nameConverter)
        {
            // Both lists start inactive. A list is switched on only when at least one of its
            // entries resolves to something other than OPCodeFilter.Any.
            var filter = new TraceFilter(null, null, null, CameraType.None);
            var isCurrent = CurrentVersion.IsCurrentVersion(XmlConverter.GetVersionTag(file.ReadLine()));
            if (!isCurrent && opConverter == null) { throw new ArgumentNullException("opConverter"); }
            if (!isCurrent && nameConverter == null) { throw new ArgumentNullException("nameConverter"); }

            while (!file.EndOfStream)
            {
                var line = file.ReadLine();
                if (line != null)
                {
                    UInt32 id;
                    String name;
                    if (line.Contains("<include "))
                    {
                        XmlConverter.ScanFilterLine(line, out id, out name);
                        id = isCurrent ? id : opConverter(id);
                        name = isCurrent ? name : nameConverter(name);
                        var elem = XmlConverter.ConvertAndTryAddFilter(this.dict, id, name);
                        // Any means the entry could not be resolved or added, and such an entry is
                        // left out.
                        if (elem != OPCodeFilter.Any)
                        {
                            filter.IsWhitelistActive = true;
                            filter.Whitelist.Add(elem);
                        }
                    }
                    else if (line.Contains("<exclude "))
                    {
                        XmlConverter.ScanFilterLine(line, out id, out name);
                        id = isCurrent ? id : opConverter(id);
                        name = isCurrent ? name : nameConverter(name);
                        var elem = XmlConverter.ConvertAndTryAddFilter(this.dict, id, name);
                        if (elem != OPCodeFilter.Any)
                        {
                            filter.IsBlacklistActive = true;
                            filter.Blacklist.Add(elem);
                        }
                    }
                }
            }
            return filter;
        }

        /// <summary>
        /// Attributes absent from the line stay 0 or null. The trailing "/&gt;" becomes its own
        /// token after the split and matches nothing. Example: id="42" gives 42.
        /// </summary>
        private static void ScanCodeLine(String line, out UInt32 id, out String name, out String type, out String assembly)
        {
            name = null;
            id = 0;
            type = null;
            assembly = null;

            String[] att = line.Split(' ');
            foreach (var part in att)
            {
                if (part.StartsWith("name=", StringComparison.Ordinal)) { name = part.Replace("name=", "").Replace("\"", ""); }
                if (part.StartsWith("type=", StringComparison.Ordinal)) { type = part.Replace("type=", "").Replace("\"", ""); }
                if (part.StartsWith("assembly=", StringComparison.Ordinal)) { assembly = part.Replace("assembly=", "").Replace("\"", ""); }
                // UInt32.Parse throws FormatException for a non-numeric id and OverflowException
                // above 4294967295.
                if (part.StartsWith("id=", StringComparison.Ordinal)) { id = UInt32.Parse(part.Replace("id=", "").Replace("\"", ""), CultureInfo.InvariantCulture); }
            }
        }
        private static void ScanFilterLine(String line, out UInt32 id, out String name)
        {
            name = null;
            id = 0;
            String[] att = line.Split(' ');
            foreach (var part in att)
            {
                if (part.StartsWith("name=", StringComparison.Ordinal)) { name = part.Replace("name=", "").Replace("\"", ""); }
                if (part.StartsWith("id=", StringComparison.Ordinal)) { id = UInt32.Parse(part.Replace("id=", "").Replace("\"", ""), CultureInfo.InvariantCulture); }
            }
        }
        /// <summary>
        /// Tries to resolve the name first. If the name is unknown, it registers key with that name
        /// and uses the new entry. Duplicate errors are swallowed: after a successful parse the
        /// parsed filter is still returned, but after a failed registration the result stays Any.
        /// </summary>
        private static OPCodeFilter ConvertAndTryAddFilter(OPCodeNameCollection resolve, UInt32 key, String name)
        {
            var result = OPCodeFilter.Any;
            try
            {
                result = resolve.ParseFilter(name);
                resolve.Add(new OPCodeName(result.Value, name));
            }
            catch (OPCodeNotFoundException)
            {
                try
                {
                    var entry = new OPCodeName(key, name);
                    resolve.Add(entry);
                    result = entry.ToOPCodeFilter();
                }
                catch (DuplicateOPCodeNameException)
                {
                }
            }
            catch (DuplicateOPCodeNameException)
            {
            }
            return result;
        }

        /// <summary>
        /// Only the element name is kept. "&lt;filters&gt;" gives &lt;filters version="g" &gt;, and
        /// "&lt;x /&gt;" gives &lt;x version="g" /&gt;.
        /// </summary>
        public static String SetVersionTag(String tag)
        {
            var version = CurrentVersion.Version;
            if (tag == null) { throw new ArgumentNullException("tag"); }
            var substring = tag.Contains("/>") ? "/" : null;
            var name = tag.Split(' ').FirstOrDefault().Trim('<', '>', '/', '"');
            return String.Format(CultureInfo.InvariantCulture, "<{0} version=\"{1}\" {2}>", name, version, substring);
        }
        public static Guid GetVersionTag(String tag)
        {
            // Guid.Parse throws FormatException when the version value is not a Guid. The token
            // version="g" is stripped to g before parsing.
            return (tag == null || !tag.Contains("version=")) ? Guid.Empty :
                   Guid.Parse(tag.Split(' ')
                                 .Where(s => (s.StartsWith("version=", StringComparison.Ordinal)))
                                 .FirstOrDefault()
                                 .Replace("version=", "")
                                 .Trim('<', '>', '/', '"'));
        }

        /// <summary>
        /// Reads only the first line.
        /// </summary>
        public static Guid GetFileVersion(String file)
        {
            if (String.IsNullOrEmpty(file)) { throw new ArgumentNullException("file"); }
            var fileName = Path.GetFullPath(file);
            if (!File.Exists(fileName)) { throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, Properties.Resources.FileMissing, fileName)); }
            using (StreamReader stream = new StreamReader(fileName))
            {
                return XmlConverter.GetVersionTag(stream.ReadLine());
            }
        }
        public static Guid GetStreamVersion(Stream input)
        {
            if (input == null) { throw new ArgumentNullException("input"); }
            using (StreamReader file = new StreamReader(input.LocalCopy(false)))
            {
                return XmlConverter.GetVersionTag(file.ReadLine());
            }
        }
        private readonly OPCodeNameCollection dict;
    }
}
