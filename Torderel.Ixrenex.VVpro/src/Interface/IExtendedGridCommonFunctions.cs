using Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IExtendedGridCommonFunctions
    {
        void CopyAllEntriesToClipboard(ExtendedGrid grid);
        void CopySelectedEntriesToClipboard(ExtendedGrid grid);
        void Print(ExtendedGrid grid, string caption);
    }
}
