using System;
using Torderel.Raltevan.SystemComponents.Gene.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Variable store of one loaded tax period; released by Dispose.
    /// </summary>
    public interface ISteuerplanungPrivatTesterwProvider : ITesterwProvider, IDisposable
    {
    }
}
