// Stand-in for the variable store of the legacy data-file reader (other product, not available):
// keeps the variables of one loaded period in memory, by index and column.
using System.Collections.Generic;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

namespace Torderel.Raltevan.SteuerplanungPrivatMigrationReader
{
    public class TesterwStore : ISteuerplanungPrivatTesterwProvider
    {
        private readonly Dictionary<(char type, int index, int column), object> values = new Dictionary<(char, int, int), object>();

        public bool IsDisposed { get; private set; }

        public void DOUBLE_DVAR(int i, int j, double? val) => Set('D', i, j, val);
        public double? DOUBLE_DVAR(int i, int j) => Get('D', i, j) is double d ? d : (double?)null;
        public void FLOAT_DVAR(int i, int j, float? val) => Set('F', i, j, val);
        public float? FLOAT_DVAR(int i, int j) => Get('F', i, j) is float f ? f : (float?)null;
        public void INT_DVAR(int i, int j, short? val) => Set('I', i, j, val);
        public short? INT_DVAR(int i, int j) => Get('I', i, j) is short s ? s : (short?)null;
        public void LONG_DVAR(int i, int j, int? val) => Set('L', i, j, val);
        public int? LONG_DVAR(int i, int j) => Get('L', i, j) is int n ? n : (int?)null;
        public void TEXT_DVAR(int i, int j, string val) => Set('T', i, j, val);
        public string TEXT_DVAR(int i, int j) => Get('T', i, j) as string;

        public void Dispose()
        {
            values.Clear();
            IsDisposed = true;
        }

        private void Set(char type, int i, int j, object val)
        {
            if (val == null)
            {
                values.Remove((type, i, j));
            }
            else
            {
                values[(type, i, j)] = val;
            }
        }

        private object Get(char type, int i, int j)
        {
            values.TryGetValue((type, i, j), out var val);
            return val;
        }
    }
}
