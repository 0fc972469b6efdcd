using System;

namespace Torderel.Framework.Data
{

    public class ColumnDescription
    {
        public ColumnDescription()
        {
            // With these defaults a new column is exported as a string and separated like any
            // other CSV column.
            CsvColSeparator = true;
            SystemType = typeof(String);
        }

        public String ColumnName { get; set; }
        public Int32 ColumnOrdinal { get; set; }
        public Int32 ColumnSize { get; set; }
        public Int16 NumericPrecision { get; set; }
        public Int16 NumericScale { get; set; }
        public Type SystemType { get; set; }
        public Boolean IsNullable { get; set; }
        public Boolean IsNumeric { get; set; }
        public Boolean SuppressColumn { get; set; }
        public Boolean CsvColSeparator { get; set; }
        public Int32 ExportFixLen { get; set; }
        public Int32 ExportWithPrecedingLength { get; set; }
        public String Format { get; set; }
        public System.IFormatProvider FormatProvider { get; set; }
    }
}
