using System;
using Torderel.Eufw.Interface.DataTypes;

namespace Torderel.Eufw.Interface.Business
{
  public interface IExchangeRateManager
  {
    /// <summary>
    /// Returns void, so any rate found has to reach the caller some other way than a return value.
    /// </summary>
    void FindRate(String isoQuell, String isoZiel, int kursId);
  }
}
