namespace Torderel.Raltevan.SystemComponents.Gene.Interface
{
    /// <summary>
    /// Access to the variable store of the legacy application: numbered variables, read and
    /// written per column (year index), typed as short (INT), int (LONG), float, double and text.
    /// A null value means "no value stored".
    /// </summary>
    public interface ITesterwProvider
    {
        void DOUBLE_DVAR(int i, int j, double? val);
        double? DOUBLE_DVAR(int i, int j);
        void FLOAT_DVAR(int i, int j, float? val);
        float? FLOAT_DVAR(int i, int j);
        void INT_DVAR(int i, int j, short? val);
        short? INT_DVAR(int i, int j);
        void LONG_DVAR(int i, int j, int? val);
        int? LONG_DVAR(int i, int j);
        void TEXT_DVAR(int i, int j, string val);
        string TEXT_DVAR(int i, int j);

    }
}
