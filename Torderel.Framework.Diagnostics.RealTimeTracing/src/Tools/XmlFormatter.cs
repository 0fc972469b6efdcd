namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

    /// <summary>
    /// Serialization Support for <see cref="IOPCodeNameResolver"/>
    /// </summary>
    public static class XmlFormatter
    {
        /// <summary>
        /// Try to read a set of OPCode names from a stream
        /// </summary>
        public static OPCodeNameCollection ReadOPCodes(
            this OPCodeNameCollection source, Stream input, Func<uint, uint> opConverter, Func<string, string> nameConverter)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            // Reading goes through a copy, so the caller's stream position is left unchanged.
            // Disposing the reader closes only the copy.
            using (var reader = new StreamReader(input.LocalCopy()))
            {
                // The first line is the header. If it has no version attribute, the result is
                // Guid.Empty, which is not the current version.
                var isCurrentFormat = CurrentVersion.IsCurrentVersion(GetVersionTag(reader.ReadLine())); // skip header
                // Converters are required only for older formats; current-format input may pass
                // null for both.
                if (!isCurrentFormat && opConverter == null)
                {
                    throw new ArgumentNullException("opConverter");
                }

                if (!isCurrentFormat && nameConverter == null)
                {
                    throw new ArgumentNullException("nameConverter");
                }

                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    // Only lines containing "<code " are entries; the header, the closing tag and
                    // blank lines are skipped.
                    if (line == null || !line.Contains("<code "))
                    {
                        continue;
                    }

                    uint id;
                    string name, type, assembly;
                    // Values must not contain spaces, because the line is split on spaces and
                    // quotes are stripped.
                    ScanCodeLine(line, out id, out name, out type, out assembly);

                    // Ids and names from older formats are upgraded before they are added.
                    id = isCurrentFormat ? id : opConverter(id);
                    name = isCurrentFormat ? name : nameConverter(name);

                    source.Add(id, name, type, assembly);
                }
            }

            return source;
        }

        /// <summary>
        /// Try to write a set of OPCode names to a stream
        /// </summary>
        public static void WriteOPCodes(this OPCodeNameCollection source, Stream output)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            if (!output.CanWrite)
            {
                throw new ArgumentException(Resources.OutputStreamNotWritable);
            }

            // Disposing the writer also closes the output stream.
            using (var writer = new StreamWriter(output))
            {
                // Writes a header such as <codes version="..." >. The read methods take the format
                // version from this line.
                writer.WriteLine(SetVersionTag("<codes>"));
                foreach (var code in source)
                {
                    // The name is written as the code's string form. Empty type or assembly
                    // attributes are removed, e.g. <code id="42" name="A/B" />.
                    var line = string
                        .Format(CultureInfo.InvariantCulture, "\t<code id=\"{0}\" name=\"{1}\" type=\"{2}\" assembly=\"{3}\" />", code.OperationValue, code, code.ExportingType, code.ExportingAssembly)
                        .Replace(" type=\"\"", string.Empty).Replace(" assembly=\"\"", string.Empty);
                    writer.WriteLine(line);
                }

                writer.WriteLine("</codes>");
            }
        }

        /// <summary>
        /// Try to read a tracing filter from a stream
        /// </summary>
        public static TraceFilter ReadFilter(this OPCodeNameCollection resolver, Stream input, Func<uint, uint> opConverter, Func<string, string> nameConverter)
        {
            // Works like ReadOPCodes. Resolving each entry may also add names to the resolver.
            using (var reader = new StreamReader(input.LocalCopy()))
            {
                var filter = new TraceFilter();

                // The first line is the header; a missing version reads as Guid.Empty.
                var isCurrentFormat = CurrentVersion.IsCurrentVersion(GetVersionTag(reader.ReadLine())); // skip header
                if (!isCurrentFormat && opConverter == null)
                {
                    throw new ArgumentNullException("opConverter");
                }

                if (!isCurrentFormat && nameConverter == null)
                {
                    throw new ArgumentNullException("nameConverter");
                }

                while (!reader.EndOfStream)
                {
                    var details = reader.ReadLine();
                    if (details == null)
                    {
                        continue;
                    }

                    if (details.Contains("<include "))
                    {
                        uint id;
                        string name;
                        ScanFilterLine(details, out id, out name);

                        id = isCurrentFormat ? id : opConverter(id);
                        name = isCurrentFormat ? name : nameConverter(name);

                        // Entries that resolve to Any are dropped. A list becomes active only once
                        // it receives an entry.
                        var include = ConvertAndTryAddFilter(resolver, id, name);
                        if (include != OPCodeFilter.Any)
                        {
                            filter.IsWhitelistActive = true;
                            filter.Whitelist.Add(include);
                        }
                    }
                    else if (details.Contains("<exclude "))
                    {
                        uint id;
                        string name;
                        ScanFilterLine(details, out id, out name);

                        id = isCurrentFormat ? id : opConverter(id);
                        name = isCurrentFormat ? name : nameConverter(name);

                        var exclude = ConvertAndTryAddFilter(resolver, id, name);
                        if (exclude != OPCodeFilter.Any)
                        {
                            filter.IsBlacklistActive = true;
                            filter.Blacklist.Add(exclude);
                        }
                    }
                }

                return filter;
            }
        }

        /// <summary>
        /// Try to write a tracing filter to a stream
        /// </summary>
        public static void WriteFilter(this OPCodeNameCollection resolver, TraceFilter source, Stream output)
        {
            if (resolver == null)
            {
                throw new ArgumentNullException("resolver");
            }

            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            if (!output.CanWrite)
            {
                throw new ArgumentException(Resources.OutputStreamNotWritable);
            }

            using (var writer = new StreamWriter(output))
            {
                writer.WriteLine(SetVersionTag("<filters>"));
                // A null filter writes only the header and the closing tag, which reads back with
                // both lists inactive.
                if (source != null)
                {
                    // A list is written only while it is active. An active but empty list reads
                    // back as inactive.
                    if (source.IsBlacklistActive)
                    {
                        foreach (var filter in source.Blacklist)
                        {
                            writer.WriteLine("\t<exclude id=\"{0}\" name=\"{1}\" />", filter.Value, resolver.ToString(filter));
                        }
                    }

                    if (source.IsWhitelistActive)
                    {
                        foreach (var filter in source.Whitelist)
                        {
                            writer.WriteLine("\t<include id=\"{0}\" name=\"{1}\" />", filter.Value, resolver.ToString(filter));
                        }
                    }
                }

                writer.WriteLine("</filters>");
            }
        }

        /// <summary>
        /// Returns Guid.Empty when the header has no version attribute. The caller's stream
        /// position is left unchanged.
        /// </summary>
        public static Guid GetVersion(Stream input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            using (var reader = new StreamReader(input.LocalCopy()))
            {
                return GetVersionTag(reader.ReadLine()); // skip header
            }
        }

        /// <summary>
        /// A relative path is resolved against the current directory. Read requires an existing
        /// file, Write creates or truncates it, and any other access throws.
        /// </summary>
        internal static Stream GetFileStream(string file, FileAccess access)
        {
            if (string.IsNullOrEmpty(file))
            {
                throw new ArgumentNullException("file");
            }

            var path = System.IO.Path.GetFullPath(file);
            if (access == FileAccess.Read)
            {
                if (!File.Exists(path))
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, Resources.FileMissing, path));
                }

                return new FileStream(path, FileMode.Open, access);
            }

            if (access == FileAccess.Write)
            {
                return new FileStream(path, FileMode.Create, access);
            }

            throw new ArgumentOutOfRangeException("access");
        }

        /// <summary>
        /// The name is resolved first; if it is found, it is registered for that value and
        /// duplicates are ignored. If the name is unknown, the stored key is registered under it.
        /// If that registration is also a duplicate, the result stays Any and the caller drops the
        /// entry.
        /// </summary>
        private static OPCodeFilter ConvertAndTryAddFilter(OPCodeNameCollection resolve, uint key, string name)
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
                    var schema = new OPCodeName(key, name);
                    resolve.Add(schema);
                    result = schema.ToOPCodeFilter();
                }
                catch (DuplicateOPCodeNameException)
                {
                    // name is a duplicate... no need to add it again
                }
            }
            catch (DuplicateOPCodeNameException)
            {
                // name is a duplicate... no need to add it again
            }

            return result;
        }

        private static Guid GetVersionTag(string tag)
        {
            if (tag != null && tag.Contains("version="))
            {
                // For version="{...}", splitting on spaces isolates that token, and the trim
                // removes quotes and angle brackets. Guid.Parse throws FormatException on a
                // malformed value.
                return Guid.Parse(tag.Split(' ').Where(s => s.StartsWith("version=", StringComparison.Ordinal)).FirstOrDefault().Replace("version=", String.Empty).Trim('<', '>', '/', '"'));
            }

            return Guid.Empty;
        }

        private static void ScanCodeLine(string line, out uint id, out string name, out string type, out string assembly)
        {
            name = null;
            id = 0;
            type = null;
            assembly = null;

            foreach (var part in line.Split(' '))
            {
                if (part.StartsWith("name=", StringComparison.Ordinal))
                {
                    name = part.Replace("name=", string.Empty).Replace("\"", string.Empty);
                }

                if (part.StartsWith("type=", StringComparison.Ordinal))
                {
                    type = part.Replace("type=", string.Empty).Replace("\"", string.Empty);
                }

                if (part.StartsWith("assembly=", StringComparison.Ordinal))
                {
                    assembly = part.Replace("assembly=", string.Empty).Replace("\"", string.Empty);
                }

                if (part.StartsWith("id=", StringComparison.Ordinal))
                {
                    // The id must be a decimal number that fits a uint, or uint.Parse throws. A
                    // missing id stays 0.
                    id = uint.Parse(part.Replace("id=", string.Empty).Replace("\"", string.Empty), CultureInfo.InvariantCulture);
                }
            }
        }

        private static void ScanFilterLine(string line, out uint id, out string name)
        {
            name = null;
            id = 0;

            foreach (var part in line.Split(' '))
            {
                if (part.StartsWith("name=", StringComparison.Ordinal))
                {
                    name = part.Replace("name=", string.Empty).Replace("\"", string.Empty);
                }

                if (part.StartsWith("id=", StringComparison.Ordinal))
                {
                    // Same rules as for code lines: decimal only, and 0 when the attribute is
                    // missing.
                    id = uint.Parse(part.Replace("id=", string.Empty).Replace("\"", string.Empty), CultureInfo.InvariantCulture);
                }
            }
        }

        private static string SetVersionTag(string tag)
        {
            var version = CurrentVersion.Version;
            // "/" is emitted only for self-closing input. For "<codes>" the result is <codes
            // version="..." > with a space before '>'.
            var closingTag = tag.Contains("/>") ? "/" : null;
            var tagName = tag.Split(' ').FirstOrDefault().Trim('<', '>', '/', '"');

            return string.Format(CultureInfo.InvariantCulture, "<{0} version=\"{1}\" {2}>", tagName, version, closingTag);
        }
    }
}
