using System;

namespace Torderel.VGS.BusinessCore.DataExchange
{
  public static class DateTimeExtensions
  {
    /// <summary>
    /// True only when strictly later; equal times count as not newer.
    /// </summary>
    public static bool IsNewerThan(this DateTime archiveDateTime, DateTime dateTime)
    {
      return archiveDateTime.CompareTo(dateTime) > 0;
    }
  }
}
