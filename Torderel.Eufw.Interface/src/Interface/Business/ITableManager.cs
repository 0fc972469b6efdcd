using System;
using Torderel.Framework.MicroKernel;
using Torderel.Eufw.Interface.DataTypes;

namespace Torderel.Eufw.Interface.Business
{
  public interface ITableManager
  {
    /// <summary>
    /// Returns void, so the rate for the given date cannot come back as a return value.
    /// </summary>
    void GetExchangeRate(string isokey, DateTime date);
  }
}
