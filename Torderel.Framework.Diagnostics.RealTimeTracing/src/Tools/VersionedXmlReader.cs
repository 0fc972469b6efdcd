using System;
using System.IO;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Picks the id converter and the name converter from the version found in the input, then
    /// hands everything to XmlFormatter. The overloads without source use
    /// ScanEngine.BuiltInDomains.
    /// </summary>
    public static class VersionedXmlReader
    {
        // Convenience functions providing automatic dispatching to all other XmlFormatter functions, determining the appropriate OPCode converter and name formatter context from XML information.

        public static OPCodeNameCollection ReadOPCodes(String file)
        {
            return VersionedXmlReader.ReadOPCodes(ScanEngine.BuiltInDomains, file);
        }
        public static OPCodeNameCollection ReadOPCodes(Stream input)
        {
            return VersionedXmlReader.ReadOPCodes(ScanEngine.BuiltInDomains, input);
        }
        public static OPCodeNameCollection ReadOPCodes(OPCodeNameCollection source, String file)
        {
            // A missing file gives null rather than an exception.
            if (!File.Exists(file)) { return null; }
            using (FileStream input = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                var version = XmlFormatter.GetVersion(input);
                // The id converter and the name converter come from one version value, so ids and
                // names are converted in step.
                var converter = OPCodeConverter.GetConverter(version);
                var filter = OPCodeNameConverter.GetConverter(version);
                return XmlFormatter.ReadOPCodes(source, input, converter, filter);
            }
        }
        public static OPCodeNameCollection ReadOPCodes(OPCodeNameCollection source, Stream input)
        {
            var version = XmlFormatter.GetVersion(input);
            var converter = OPCodeConverter.GetConverter(version);
            var filter = OPCodeNameConverter.GetConverter(version);
            return XmlFormatter.ReadOPCodes(source, input, converter, filter);
        }

        public static TraceFilter ReadTraceFilter(String file)
        {
            return VersionedXmlReader.ReadTraceFilter(ScanEngine.BuiltInDomains, file);
        }
        public static TraceFilter ReadTraceFilter(Stream input)
        {
            return VersionedXmlReader.ReadTraceFilter(ScanEngine.BuiltInDomains, input);
        }
        public static TraceFilter ReadTraceFilter(OPCodeNameCollection source, String file)
        {
            // A missing file gives null, as in the code reader.
            if (!File.Exists(file)) { return null; }
            using (FileStream input = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                var version = XmlFormatter.GetVersion(input);
                var converter = OPCodeConverter.GetConverter(version);
                var filter = OPCodeNameConverter.GetConverter(version);
                return XmlFormatter.ReadFilter(source, input, converter, filter);
            }
        }
        public static TraceFilter ReadTraceFilter(OPCodeNameCollection source, Stream input)
        {
            var version = XmlFormatter.GetVersion(input);
            var converter = OPCodeConverter.GetConverter(version);
            var filter = OPCodeNameConverter.GetConverter(version);
            return XmlFormatter.ReadFilter(source, input, converter, filter);
        }

        public static OPCodeNameCollection ReadOPCodesFromFilters(String file)
        {
            return VersionedXmlReader.ReadOPCodesFromFilters(ScanEngine.BuiltInDomains, file);
        }
        public static OPCodeNameCollection ReadOPCodesFromFilters(Stream input)
        {
            return VersionedXmlReader.ReadOPCodesFromFilters(ScanEngine.BuiltInDomains, input);
        }
        public static OPCodeNameCollection ReadOPCodesFromFilters(OPCodeNameCollection source, String file)
        {
            // A missing file gives null.
            if (!File.Exists(file)) { return null; }
            using (FileStream input = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                var version = XmlFormatter.GetVersion(input);
                var converter = OPCodeConverter.GetConverter(version);
                var filter = OPCodeNameConverter.GetConverter(version);
                // The filter is dropped and source is returned as the same object passed in.
                // Callers get only what the read placed in source.
                XmlFormatter.ReadFilter(source, input, converter, filter);
                return source;
            }
        }
        public static OPCodeNameCollection ReadOPCodesFromFilters(OPCodeNameCollection source, Stream input)
        {
            var version = XmlFormatter.GetVersion(input);
            var converter = OPCodeConverter.GetConverter(version);
            var filter = OPCodeNameConverter.GetConverter(version);
            XmlFormatter.ReadFilter(source, input, converter, filter);
            return source;
        }
    }
}
