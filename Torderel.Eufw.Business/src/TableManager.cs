using System;
using System.Runtime.InteropServices;

using Torderel.Framework.PlugInModel;
using Torderel.Eufw.Interface.Business;

namespace Torderel.Eufw.Business
{
	/// <summary>
	/// Business Control that manages tables (in TordeRel jargon)
	/// </summary>
	[Service(typeof(ITableManager))]
	public class TableManager : ITableManager
	{
		#region Tables
        /// <summary>get exchange rates</summary>
        [DllImport("DvEuFwTabelle004.dll", EntryPoint = "KtGetAnzahl")]
        public static extern short KtGetExRate(string isokey, short sDay, short sMonth, short sYear, ref string resultBuf, ref long BufLen);

		/// <summary>
		/// get exchange rates
		/// </summary>
		/// <param name="isokey">isokey</param>
        /// <param name="date">date</param>
        public void GetExchangeRate(string isokey, DateTime date)
        {
            string   resultBuf = null;
            long len = 0;

            // The native table library is always called with a fixed date rather than the date
            // argument, and its result buffer and length are discarded.
            KtGetExRate(isokey, 13, 1, 2009, ref resultBuf, ref len);

            // This method never returns normally; callers always get NotImplementedException after
            // the native call.
            throw new System.NotImplementedException("diese Version wird nicht mehr unterstützt");
        }
		#endregion
	}
}
