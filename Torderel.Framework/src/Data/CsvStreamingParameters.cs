using System.Text;

namespace Torderel.Framework.Data
{
    public class CsvStreamingParameters
    {
        public CsvStreamingParameters()
        {
            // Encoding.Default is the system ANSI code page, so files moved between machines with
            // different locales may decode differently.
            Encoding = Encoding.Default;
            Headline = true;
            HeadlineWithTypeInfo = true;

            // Single quotes and semicolons are used by default, not the usual double quote and
            // comma.
            TxtQualifier = "'";
            FldSeparator = ";";
            RowSeparator = "\r\n";
        }
        public bool Headline { get; set; }
        public bool HeadlineWithTypeInfo { get; set; }
        public string TxtQualifier { get; set; }
        public string FldSeparator { get; set; }
        public string RowSeparator { get; set; }
        public Encoding Encoding { get; set; }
    }
}
