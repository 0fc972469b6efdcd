// Stand-in for the currency and rate tables behind the DVEuFw components (COM classes and native libraries):
// the currencies with their fixed euro rates (EWU) by date, the stored exchange rates and the setup, kept in one
// XML file. The file is named by the appSetting "DVEuFw.DataFile" or the environment variable DVEUFW_DATAFILE,
// else %APPDATA%/Torderel/DVEuFw/DVEuFwTabelle.xml; it is created with the currency list below when missing and
// read again whenever it changed on disk.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Torderel.Interop.DVEuFwWkMain003.Table
{
    /// <summary>One currency of the table.</summary>
    public class Currency
    {
        [XmlAttribute] public string IsoKey { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string ShortName { get; set; }
        [XmlAttribute] public string Symbol { get; set; }
        [XmlAttribute] public string Country { get; set; }
        [XmlAttribute] public short Nachkomma { get; set; } = 2;
        [XmlAttribute] public bool Aktiv { get; set; }
        [XmlAttribute] public DateTime ValidSince { get; set; } = new DateTime(1900, 1, 1);
        [XmlAttribute] public DateTime ValidUntil { get; set; } = new DateTime(9999, 12, 31);
        [XmlAttribute] public DateTime LastValidBeleg { get; set; } = new DateTime(9999, 12, 31);
        /// <summary>Member of the European monetary union (a national currency unit of the euro).</summary>
        [XmlAttribute] public bool EWU { get; set; }
        [XmlAttribute] public DateTime EWUSince { get; set; }
        /// <summary>The irrevocably fixed rate: units of this currency per 1 euro (EWU currencies only).</summary>
        [XmlAttribute] public decimal EuroRate { get; set; }
        [XmlAttribute] public string Nachfolge { get; set; } = "";
        [XmlAttribute] public string Separator { get; set; } = ",";
        [XmlAttribute] public short Kz122 { get; set; }

        public string SymbolThousands => "T" + (Symbol ?? IsoKey);
        public string SymbolMillions => "Mio " + (Symbol ?? IsoKey);

        /// <summary>EUR itself, or an EWU currency from the day it joined.</summary>
        public bool IsEuroAt(DateTime date)
        {
            return IsoKey == "EUR" || (EWU && date.Date >= EWUSince);
        }

        /// <summary>Units per 1 euro, fixed: 1 for EUR, the conversion rate for an EWU currency at the date, else 0.</summary>
        public decimal FixedEuroRateAt(DateTime date)
        {
            if (IsoKey == "EUR") return 1m;
            return EWU && date.Date >= EWUSince ? EuroRate : 0m;
        }
    }

    /// <summary>One stored exchange rate: Kurs1 units of IsoWkz2 per 1 unit of IsoWkz1, valid from Datumvon to Datumbis.</summary>
    public class Rate
    {
        [XmlAttribute] public int KursId { get; set; }
        [XmlAttribute] public string IsoWkz1 { get; set; }
        [XmlAttribute] public string IsoWkz2 { get; set; }
        [XmlAttribute] public DateTime Datumvon { get; set; }
        [XmlAttribute] public DateTime Datumbis { get; set; } = new DateTime(9999, 12, 31);
        [XmlAttribute] public double Kurs1 { get; set; }
        [XmlAttribute] public WKKursTyp KursTyp { get; set; } = WKKursTyp.wkDevisenkurs;
        [XmlAttribute] public WKGeldBriefTyp BriefGeld { get; set; }
        [XmlAttribute] public string Notiz { get; set; } = "";
        [XmlAttribute] public string UserID { get; set; } = "";
        [XmlAttribute] public DateTime Eingabedatum { get; set; }
        [XmlAttribute] public string Quelle { get; set; } = "";

        public bool ValidAt(DateTime date) => date.Date >= Datumvon.Date && date.Date <= Datumbis.Date;
    }

    /// <summary>The settings of the setup dialog.</summary>
    public class Setup
    {
        [XmlAttribute] public string Basiswaehrung { get; set; } = "EUR";
        [XmlAttribute] public short Nachkommastellen { get; set; } = 2;
        /// <summary>1 = commercial rounding, 2 = down, 3 = up.</summary>
        [XmlAttribute] public short Rundungsart { get; set; } = 1;
        /// <summary>77 = indirect (units per 1 base unit), 80 = direct quotation.</summary>
        [XmlAttribute] public short Notierung { get; set; } = 77;
    }

    [XmlRoot("DVEuFwTabelle")]
    public class TableData
    {
        public Setup Setup { get; set; } = new Setup();
        [XmlArrayItem("Waehrung")] public List<Currency> Currencies { get; set; } = new List<Currency>();
        [XmlArrayItem("Kurs")] public List<Rate> Rates { get; set; } = new List<Rate>();
    }

    /// <summary>The table of this process, read from and saved to its file.</summary>
    public static class CurrencyTable
    {
        private static readonly object Sync = new object();
        private static TableData data;
        private static string loadedFile;
        private static DateTime loadedStamp;

        public static string FileName
        {
            get
            {
                string file = null;
                try { file = ConfigurationManager.AppSettings["DVEuFw.DataFile"]; } catch (ConfigurationErrorsException) { }
                if (string.IsNullOrEmpty(file)) file = Environment.GetEnvironmentVariable("DVEUFW_DATAFILE");
                if (string.IsNullOrEmpty(file))
                    file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Torderel", "DVEuFw", "DVEuFwTabelle.xml");
                return file;
            }
        }

        /// <summary>The current table (read again when the file changed).</summary>
        public static TableData Data
        {
            get
            {
                lock (Sync)
                {
                    string file = FileName;
                    if (!File.Exists(file))
                    {
                        data = CreateDefault();
                        Save(data, file);
                    }
                    else if (data == null || file != loadedFile || File.GetLastWriteTimeUtc(file) != loadedStamp)
                    {
                        using (var stream = File.OpenRead(file))
                            data = (TableData)new XmlSerializer(typeof(TableData)).Deserialize(stream);
                    }
                    loadedFile = file;
                    loadedStamp = File.GetLastWriteTimeUtc(file);
                    return data;
                }
            }
        }

        /// <summary>Writes the (changed) table to its file.</summary>
        public static void Save()
        {
            lock (Sync)
            {
                Save(Data, FileName);
                loadedStamp = File.GetLastWriteTimeUtc(loadedFile);
            }
        }

        private static void Save(TableData table, string file)
        {
            string folder = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            using (var stream = File.Create(file))
                new XmlSerializer(typeof(TableData)).Serialize(stream, table);
        }

        public static Currency Find(string isoKey)
        {
            if (string.IsNullOrEmpty(isoKey)) return null;
            string key = isoKey.Trim().ToUpperInvariant();
            return Data.Currencies.FirstOrDefault(c => c.IsoKey == key);
        }

        public static int NextRateId()
        {
            return Data.Rates.Count == 0 ? 1 : Data.Rates.Max(r => r.KursId) + 1;
        }

        /// <summary>
        /// The currency list a new table starts with: the euro, the national currencies of the euro area with their
        /// irrevocably fixed conversion rates and the day each joined, and the usual foreign currencies (without rates:
        /// those are entered in the rates dialog).
        /// </summary>
        private static TableData CreateDefault()
        {
            var table = new TableData();
            table.Currencies.Add(new Currency { IsoKey = "EUR", Name = "Euro", ShortName = "Euro", Symbol = "€", Country = "Europäische Währungsunion", Aktiv = true, ValidSince = new DateTime(1999, 1, 1) });
            void Ewu(string iso, string name, string country, decimal rate, int year, int decimals = 2)
            {
                var since = new DateTime(year, 1, 1);
                DateTime cashEnd = year == 1999 ? new DateTime(2001, 12, 31) : since.AddDays(-1);
                table.Currencies.Add(new Currency
                {
                    IsoKey = iso, Name = name, ShortName = iso, Symbol = iso, Country = country, Nachkomma = (short)decimals,
                    Aktiv = false, EWU = true, EWUSince = since, EuroRate = rate, Nachfolge = "EUR",
                    ValidUntil = cashEnd, LastValidBeleg = cashEnd,
                });
            }
            Ewu("DEM", "Deutsche Mark", "Deutschland", 1.95583m, 1999);
            Ewu("ATS", "Österreichischer Schilling", "Österreich", 13.7603m, 1999);
            Ewu("BEF", "Belgischer Franc", "Belgien", 40.3399m, 1999, 0);
            Ewu("ESP", "Spanische Peseta", "Spanien", 166.386m, 1999, 0);
            Ewu("FIM", "Finnmark", "Finnland", 5.94573m, 1999);
            Ewu("FRF", "Französischer Franc", "Frankreich", 6.55957m, 1999);
            Ewu("IEP", "Irisches Pfund", "Irland", 0.787564m, 1999);
            Ewu("ITL", "Italienische Lira", "Italien", 1936.27m, 1999, 0);
            Ewu("LUF", "Luxemburgischer Franc", "Luxemburg", 40.3399m, 1999, 0);
            Ewu("NLG", "Niederländischer Gulden", "Niederlande", 2.20371m, 1999);
            Ewu("PTE", "Portugiesischer Escudo", "Portugal", 200.482m, 1999, 0);
            Ewu("GRD", "Griechische Drachme", "Griechenland", 340.750m, 2001, 0);
            Ewu("SIT", "Slowenischer Tolar", "Slowenien", 239.640m, 2007);
            Ewu("CYP", "Zypern-Pfund", "Zypern", 0.585274m, 2008);
            Ewu("MTL", "Maltesische Lira", "Malta", 0.429300m, 2008);
            Ewu("SKK", "Slowakische Krone", "Slowakei", 30.1260m, 2009);
            Ewu("EEK", "Estnische Krone", "Estland", 15.6466m, 2011);
            Ewu("LVL", "Lettischer Lats", "Lettland", 0.702804m, 2014);
            Ewu("LTL", "Litauischer Litas", "Litauen", 3.45280m, 2015);
            Ewu("HRK", "Kroatische Kuna", "Kroatien", 7.53450m, 2023);
            void Foreign(string iso, string name, string symbol, string country, int decimals = 2)
            {
                table.Currencies.Add(new Currency { IsoKey = iso, Name = name, ShortName = iso, Symbol = symbol, Country = country, Nachkomma = (short)decimals, Aktiv = true, Separator = "." });
            }
            Foreign("USD", "US-Dollar", "$", "Vereinigte Staaten");
            Foreign("GBP", "Pfund Sterling", "£", "Vereinigtes Königreich");
            Foreign("CHF", "Schweizer Franken", "CHF", "Schweiz");
            Foreign("JPY", "Yen", "¥", "Japan", 0);
            Foreign("SEK", "Schwedische Krone", "kr", "Schweden");
            Foreign("NOK", "Norwegische Krone", "kr", "Norwegen");
            Foreign("DKK", "Dänische Krone", "kr", "Dänemark");
            Foreign("PLN", "Złoty", "zł", "Polen");
            Foreign("CZK", "Tschechische Krone", "Kč", "Tschechien");
            Foreign("HUF", "Forint", "Ft", "Ungarn");
            Foreign("CAD", "Kanadischer Dollar", "$", "Kanada");
            Foreign("AUD", "Australischer Dollar", "$", "Australien");
            Foreign("CNY", "Renminbi Yuan", "¥", "China");
            Foreign("TRY", "Türkische Lira", "₺", "Türkei");
            return table;
        }
    }
}
