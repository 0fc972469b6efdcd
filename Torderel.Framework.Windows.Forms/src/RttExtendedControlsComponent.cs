using System.Windows.Forms;


using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Framework.Windows.Forms
{
public abstract class RttExtendedControlsComponent : RttWindowsFormsApplication
{
public sealed class RttExtendedGridPrintModule : RttExtendedControlsComponent
{
/// <summary>
/// Static field initializers run in textual order, but Create reads only constants, so calling it
/// before MODULE is declared is fine; a static readonly MODULE here would still be zero.
/// </summary>
public static readonly OPCode ExtendedGridStartPrinting = Create(1);

private const Module MODULE = Module.ExtendedGridPrint;

private static OPCode Create(int code)
{
return new OPCode(OPDomain.User, (int) APPLICATION, (int) COMPONENT, (int) MODULE, code, OPCodeTags.None);
}
}

public sealed class RttExtendedChartModule : RttExtendedControlsComponent
{
public static readonly OPCode ConstructExtendedChart = Create(1);

private const Module MODULE = Module.ExtendedChart;

private static OPCode Create(int code)
{
return new OPCode(OPDomain.User, (int) APPLICATION, (int) COMPONENT, (int) MODULE, code, OPCodeTags.None);
}
}

protected enum Module
{
None = 0,
ExtendedChart = 1,
ExtendedGrid = 2,
/// <summary>
/// Values are cast into OPCode, so renumbering changes recorded trace codes.
/// </summary>
ExtendedGridPrint = 3
}

private const Component COMPONENT = Component.ExtendedControls;

protected RttExtendedControlsComponent()
{
}
}
}
