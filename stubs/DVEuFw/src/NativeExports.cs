// Stand-in for the native libraries DvEuFwKurse004.dll, DvEuFwTabelle004.dll and DvEuFwDialoge004.dll: the managed
// implementations their exports (native/dveufw.c) forward to. Amounts declared as currency and the result record
// are declared here with the same marshalling as the callers' DllImports (so they arrive as Mono passes them);
// other records and out values come as pointers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Torderel.Interop.DVEuFwWkMain003.Table;

namespace Torderel.Interop.DVEuFwWkMain003
{
    public static class NativeExports
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate double CurFwChange(string ziel, string quelle, [MarshalAs(UnmanagedType.Currency)] decimal betrag, double kurs, short notierung, short day, short month, short year, short digits, short rtype, ref RdtCur info);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate int WkzDateError(string wkz, short day, short month, short year, IntPtr error);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate double EuroKurs(string wkz, short day, short month, short year, IntPtr error);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate IntPtr EuroKursText(string wkz, short day, short month, short year, short aufbereitung, IntPtr error);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate short NoArgs();
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate short FastInit(string ziel, string quelle, double kurs, short notierung, short day, short month, short year, short digits, short rtype, IntPtr instance);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate short InstanceCall(IntPtr instance);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate int PairDateError(string ziel, string quelle, short day, short month, short year, IntPtr error);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate short FastChange([MarshalAs(UnmanagedType.Currency)] ref decimal betrag, IntPtr instance);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate short TableCount(string isokey, short day, short month, short year, IntPtr result, IntPtr length);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate void Dialog(string betrag, string wkz, string altw, string basisw, string kurs, short notierung, short day, short month, short year, IntPtr rueckgabe, IntPtr oberflaeche);

        /// <summary>The delegates handed out stay alive here for the life of the process.</summary>
        private static readonly Dictionary<string, Delegate> EntryPoints = new Dictionary<string, Delegate>
        {
            ["curFwChange"] = new CurFwChange(CurFwChangeImpl),
            ["FwIsEWUWaehrung"] = new WkzDateError(FwIsEWUWaehrung),
            ["FwdblGetEuroKurs"] = new EuroKurs(FwdblGetEuroKurs),
            ["FwszGetEuroKurs"] = new EuroKursText(FwszGetEuroKurs),
            ["FastFwInitAllInstances"] = new NoArgs(FastFwInitAllInstances),
            ["FastFwInit"] = new FastInit(FastFwInit),
            ["GetNewFwInstance"] = new InstanceCall(GetNewFwInstance),
            ["ReleaseFwInstance"] = new InstanceCall(ReleaseFwInstance),
            ["FwUmrMoeglich"] = new PairDateError(FwUmrMoeglich),
            ["FwKursNoetig"] = new PairDateError(FwKursNoetig),
            ["curFastFwChange"] = new FastChange(CurFastFwChange),
            ["KtGetAnzahl"] = new TableCount(KtGetAnzahl),
            ["FwDialogpro"] = new Dialog(FwDialogpro),
        };

        /// <summary>Called by the native libraries (Mono embedding API) for each export's implementation.</summary>
        public static IntPtr GetEntryPoint(string name)
        {
            return Marshal.GetFunctionPointerForDelegate(EntryPoints[name]);
        }

        /// <summary>The conversion result record (tRDT_CUR): amounts as currency, then the error.</summary>
        private struct RdtCur
        {
            [MarshalAs(UnmanagedType.Currency)] public decimal zwischen;
            [MarshalAs(UnmanagedType.Currency)] public decimal ergebnis;
            [MarshalAs(UnmanagedType.Currency)] public decimal rnd1;
            [MarshalAs(UnmanagedType.Currency)] public decimal rnd2;
            public short sError;
        }

        /// <summary>A currency amount keeps 4 decimals.</summary>
        private static decimal ToCurrency(decimal value) => Math.Round(value, 4, MidpointRounding.AwayFromZero);

        private static void SetError(IntPtr error, short value)
        {
            if (error != IntPtr.Zero) Marshal.WriteInt16(error, value);
        }

        private static double CurFwChangeImpl(string ziel, string quelle, decimal betrag, double kurs, short notierung, short day, short month, short year, short digits, short rtype, ref RdtCur info)
        {
            DateTime? date = EuroConversion.MakeDate(day, month, year);
            ConversionResult result = date == null
                ? new ConversionResult { Error = ConversionError.InvalidDate }
                : EuroConversion.Change(ziel, quelle, ToCurrency(betrag), (decimal)kurs, notierung, date.Value, digits, rtype);
            info.zwischen = ToCurrency(result.Zwischen);
            info.ergebnis = ToCurrency(result.Ergebnis);
            info.rnd1 = ToCurrency(result.Rnd1);
            info.rnd2 = ToCurrency(result.Rnd2);
            info.sError = result.Error;
            return (double)result.Ergebnis;
        }

        private static int FwIsEWUWaehrung(string wkz, short day, short month, short year, IntPtr error)
        {
            DateTime? date = EuroConversion.MakeDate(day, month, year);
            if (date == null) { SetError(error, ConversionError.InvalidDate); return 0; }
            bool ewu = EuroConversion.IsEwuCurrency(wkz, date.Value, out short e);
            SetError(error, e);
            return ewu ? 1 : 0;
        }

        private static double FwdblGetEuroKurs(string wkz, short day, short month, short year, IntPtr error)
        {
            DateTime? date = EuroConversion.MakeDate(day, month, year);
            if (date == null) { SetError(error, ConversionError.InvalidDate); return 0; }
            decimal rate = EuroConversion.GetEuroRate(wkz, date.Value, out short e);
            SetError(error, e);
            return (double)rate;
        }

        /// <summary>The euro rate as text in the user's number format; <paramref name="aufbereitung"/> != 0 adds group separators.</summary>
        private static IntPtr FwszGetEuroKurs(string wkz, short day, short month, short year, short aufbereitung, IntPtr error)
        {
            DateTime? date = EuroConversion.MakeDate(day, month, year);
            decimal rate = 0m;
            short e = ConversionError.InvalidDate;
            if (date != null) rate = EuroConversion.GetEuroRate(wkz, date.Value, out e);
            SetError(error, e);
            string text = rate.ToString(aufbereitung != 0 ? "#,##0.######" : "0.######", CultureInfo.CurrentCulture);
            return Marshal.StringToCoTaskMemAnsi(text);
        }

        private sealed class FastInstance
        {
            public bool Initialized;
            public string Ziel, Quelle;
            public decimal Kurs;
            public short Notierung, Digits, RType;
            public DateTime Date;
        }

        private const short MaxInstances = 64;
        private static readonly Dictionary<short, FastInstance> Instances = new Dictionary<short, FastInstance>();

        private static short FastFwInitAllInstances()
        {
            lock (Instances) Instances.Clear();
            return ConversionError.None;
        }

        private static short GetNewFwInstance(IntPtr instance)
        {
            lock (Instances)
            {
                for (short i = 1; i <= MaxInstances; i++)
                {
                    if (!Instances.ContainsKey(i))
                    {
                        Instances[i] = new FastInstance();
                        Marshal.WriteInt16(instance, i);
                        return ConversionError.None;
                    }
                }
            }
            Marshal.WriteInt16(instance, 0);
            return ConversionError.NoInstance;
        }

        private static short ReleaseFwInstance(IntPtr instance)
        {
            short number = Marshal.ReadInt16(instance);
            lock (Instances)
                return Instances.Remove(number) ? ConversionError.None : ConversionError.NoInstance;
        }

        private static short FastFwInit(string ziel, string quelle, double kurs, short notierung, short day, short month, short year, short digits, short rtype, IntPtr instance)
        {
            short number = Marshal.ReadInt16(instance);
            DateTime? date = EuroConversion.MakeDate(day, month, year);
            if (date == null) return ConversionError.InvalidDate;
            lock (Instances)
            {
                if (!Instances.TryGetValue(number, out FastInstance slot)) return ConversionError.NoInstance;
                slot.Ziel = ziel; slot.Quelle = quelle; slot.Kurs = (decimal)kurs; slot.Notierung = notierung;
                slot.Date = date.Value; slot.Digits = digits; slot.RType = rtype; slot.Initialized = true;
            }
            // checks the currencies (and the rate) once, as the later conversions do
            return EuroConversion.Change(ziel, quelle, 0m, (decimal)kurs, notierung, date.Value, digits, rtype).Error;
        }

        private static short CurFastFwChange(ref decimal betrag, IntPtr instance)
        {
            short number = Marshal.ReadInt16(instance);
            FastInstance slot;
            lock (Instances)
            {
                if (!Instances.TryGetValue(number, out slot) || !slot.Initialized) return ConversionError.NoInstance;
            }
            ConversionResult result = EuroConversion.Change(slot.Ziel, slot.Quelle, ToCurrency(betrag), slot.Kurs, slot.Notierung, slot.Date, slot.Digits, slot.RType);
            if (result.Error == ConversionError.None)
                betrag = ToCurrency(result.Ergebnis);
            return result.Error;
        }

        private static int FwUmrMoeglich(string ziel, string quelle, short day, short month, short year, IntPtr error)
        {
            DateTime? date = EuroConversion.MakeDate(day, month, year);
            if (date == null) { SetError(error, ConversionError.InvalidDate); return 0; }
            bool possible = EuroConversion.ConversionPossible(ziel, quelle, date.Value, out short e);
            SetError(error, e);
            return possible ? 1 : 0;
        }

        private static int FwKursNoetig(string ziel, string quelle, short day, short month, short year, IntPtr error)
        {
            DateTime? date = EuroConversion.MakeDate(day, month, year);
            if (date == null) { SetError(error, ConversionError.InvalidDate); return 0; }
            bool needed = EuroConversion.RateNeeded(ziel, quelle, date.Value, out short e);
            SetError(error, e);
            return needed ? 1 : 0;
        }

        /// <summary>
        /// The rate table of a currency at the date: the number of stored rates against it valid then, and in the
        /// buffer the rates as "ISO1/ISO2=rate;" (invariant number format) with its length.
        /// </summary>
        private static short KtGetAnzahl(string isokey, short day, short month, short year, IntPtr result, IntPtr length)
        {
            DateTime? date = EuroConversion.MakeDate(day, month, year);
            if (date == null) return 0;
            if (CurrencyTable.Find(isokey) == null) return 0;
            var rates = CurrencyTable.Data.Rates
                .Where(r => r.ValidAt(date.Value) && (string.Equals(r.IsoWkz1, isokey, StringComparison.OrdinalIgnoreCase) || string.Equals(r.IsoWkz2, isokey, StringComparison.OrdinalIgnoreCase)))
                .ToList();
            string text = string.Concat(rates.Select(r => r.IsoWkz1 + "/" + r.IsoWkz2 + "=" + r.Kurs1.ToString("R", CultureInfo.InvariantCulture) + ";"));
            if (result != IntPtr.Zero)
            {
                IntPtr old = Marshal.ReadIntPtr(result);
                if (old != IntPtr.Zero) Marshal.FreeCoTaskMem(old);
                Marshal.WriteIntPtr(result, Marshal.StringToCoTaskMemAnsi(text));
            }
            if (length != IntPtr.Zero) Marshal.WriteInt64(length, text.Length);
            return (short)rates.Count;
        }

        /// <summary>The currency calculator dialog (modal), filled from the arguments, its outcome written to the return record.</summary>
        private static void FwDialogpro(string betrag, string wkz, string altw, string basisw, string kurs, short notierung, short day, short month, short year, IntPtr rueckgabe, IntPtr oberflaeche)
        {
            var surface = oberflaeche != IntPtr.Zero
                ? (Dialogs.OberflaecheTW)Marshal.PtrToStructure(oberflaeche, typeof(Dialogs.OberflaecheTW))
                : new Dialogs.OberflaecheTW { NachkommaStellen = 2, Rundungsart = 1 };
            DateTime date = EuroConversion.MakeDate(day, month, year) ?? DateTime.Today;
            Dialogs.RueckgabedatenTW data;
            using (var dialog = new Dialogs.CalculatorDialog(betrag, wkz, altw, basisw, kurs, notierung, date, surface))
            {
                dialog.ShowDialog();
                data = dialog.Result;
            }
            if (rueckgabe != IntPtr.Zero)
                Marshal.StructureToPtr(data, rueckgabe, false);
        }
    }
}
