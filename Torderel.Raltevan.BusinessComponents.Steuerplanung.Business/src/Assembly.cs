using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

[assembly: Guid("b3d2b807-1fec-4bdd-9982-cf07f0a91511")]
[assembly: ComVisible(false)]
[assembly: CLSCompliant(true)]
[assembly: TargetFramework(".NETFramework,Version=v4.7.1", FrameworkDisplayName = ".NET Framework 4.7.1")]
[assembly: AssemblyTitle("Torderel.Raltevan.BusinessComponents.Steuerplanung.Business")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("TORDEREL eG")]
[assembly: AssemblyProduct("Torderel_Raltevan_BusinessComponents_Steuerplanung_Business")]
[assembly: AssemblyCopyright("Copyright ┬⌐ TORDEREL eG 2019-2020")]
[assembly: AssemblyTrademark("")]
