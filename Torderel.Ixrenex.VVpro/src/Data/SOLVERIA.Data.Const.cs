using System.CodeDom.Compiler;

namespace Torderel.Ixrenex.VVpro.Data
{
    /// <summary>
    /// Währung (ISO 4217)
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00003Waehrgiso4217
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 3;

        /// <summary>
        /// Afghani, AFN
        /// </summary>
        public const string Afghani = "AFN";

        /// <summary>
        /// Afghani (bis 2002), AFA
        /// </summary>
        public const string AfghaniBis2002139 = "AFA";

        /// <summary>
        /// Ägyptische Pfund, EGP
        /// </summary>
        public const string AEgyptischePfund140 = "EGP";

        /// <summary>
        /// Albanische Lek, ALL
        /// </summary>
        public const string AlbanischeLek141 = "ALL";

        /// <summary>
        /// Algerische Dinar, DZD
        /// </summary>
        public const string AlgerischeDinar142 = "DZD";

        /// <summary>
        /// Angola Kwanza, AOA
        /// </summary>
        public const string AngolaKwanza143 = "AOA";

        /// <summary>
        /// Angola Kwanza (bis 1995), AON
        /// </summary>
        public const string AngolaKwanzaBis1995144 = "AON";

        /// <summary>
        /// Angola Kwanza (bis 1999), AOR
        /// </summary>
        public const string AngolaKwanzaBis1999145 = "AOR";

        /// <summary>
        /// Antillen-Gulden, ANG
        /// </summary>
        public const string AntillenGulden146 = "ANG";

        /// <summary>
        /// Argentinische Peso, ARS
        /// </summary>
        public const string ArgentinischePeso147 = "ARS";

        /// <summary>
        /// Armenien Dram, AMD
        /// </summary>
        public const string ArmenienDram148 = "AMD";

        /// <summary>
        /// Aruba Gulden, AWG
        /// </summary>
        public const string ArubaGulden149 = "AWG";

        /// <summary>
        /// Aserbaidschan Manat, AZN
        /// </summary>
        public const string AserbaidschanManat150 = "AZN";

        /// <summary>
        /// Aserbaidschan Manat (bis 2006), AZM
        /// </summary>
        public const string AserbaidschanManatBis2006151 = "AZM";

        /// <summary>
        /// Äthiopien Birr, ETB
        /// </summary>
        public const string AEthiopienBirr152 = "ETB";

        /// <summary>
        /// Australische Dollar / Australian Dollar, AUD
        /// </summary>
        public const string AustralischeDollar153 = "AUD";

        /// <summary>
        /// Bahama Dollar, BSD
        /// </summary>
        public const string BahamaDollar154 = "BSD";

        /// <summary>
        /// Bahrain Dinar, BHD
        /// </summary>
        public const string BahrainDinar155 = "BHD";

        /// <summary>
        /// Bangladesch Taka, BDT
        /// </summary>
        public const string BangladeschTaka156 = "BDT";

        /// <summary>
        /// Barbados Dollar, BBD
        /// </summary>
        public const string BarbadosDollar157 = "BBD";

        /// <summary>
        /// Belarus Rubel, BYR
        /// </summary>
        public const string BelarusRubel158 = "BYR";

        /// <summary>
        /// Belarus Rubel (bis 2000), BYB
        /// </summary>
        public const string BelarusRubelBis2000159 = "BYB";

        /// <summary>
        /// Belgische Francs (bis 2001), BEF
        /// </summary>
        public const string BelgischeFrancsBis2001160 = "BEF";

        /// <summary>
        /// Belize Dollar, BZD
        /// </summary>
        public const string BelizeDollar161 = "BZD";

        /// <summary>
        /// Bermuda Dollar, BMD
        /// </summary>
        public const string BermudaDollar162 = "BMD";

        /// <summary>
        /// Bhutan Ngultrum, BTN
        /// </summary>
        public const string BhutanNgultrum163 = "BTN";

        /// <summary>
        /// Bolivianische Boliviano, BOB
        /// </summary>
        public const string Boliviano = "BOB";

        /// <summary>
        /// Bosnien Mark, BAM
        /// </summary>
        public const string BosnienMark164 = "BAM";

        /// <summary>
        /// Botswana Pula, BWP
        /// </summary>
        public const string BotswanaPula165 = "BWP";

        /// <summary>
        /// Brasilianische Real, BRL
        /// </summary>
        public const string BrasilianischeReal166 = "BRL";

        /// <summary>
        /// Britische Pfund / British Pound, GBP
        /// </summary>
        public const string BritischePfund167 = "GBP";

        /// <summary>
        /// Brunei Dollar, BND
        /// </summary>
        public const string BruneiDollar168 = "BND";

        /// <summary>
        /// Bulgarische Lew, BGN
        /// </summary>
        public const string BulgarischeLew169 = "BGN";

        /// <summary>
        /// Bulgarische Lew (bis 1999), BGL
        /// </summary>
        public const string BulgarischeLewBis1999170 = "BGL";

        /// <summary>
        /// Burundi Franc, BIF
        /// </summary>
        public const string BurundiFranc171 = "BIF";

        /// <summary>
        /// Cap Verde Escudo, CVE
        /// </summary>
        public const string CapVerdeEscudo172 = "CVE";

        /// <summary>
        /// CFA-Franc BCEAO, XOF
        /// </summary>
        public const string CfaFrancBceao173 = "XOF";

        /// <summary>
        /// CFA-Franc BEAC, XAF
        /// </summary>
        public const string CfaFrancBeac174 = "XAF";

        /// <summary>
        /// CFP-Franc, XPF
        /// </summary>
        public const string CfpFranc175 = "XPF";

        /// <summary>
        /// Chilenische Peso, CLP
        /// </summary>
        public const string ChilenischePeso176 = "CLP";

        /// <summary>
        /// Chinesische Renminbi-Yuan, CNY
        /// </summary>
        public const string ChinesischeRenminbi177 = "CNY";

        /// <summary>
        /// Costa Rica Colon, CRC
        /// </summary>
        public const string CostaRicaColon178 = "CRC";

        /// <summary>
        /// Cuba Peso, CUP
        /// </summary>
        public const string CubaPeso179 = "CUP";

        /// <summary>
        /// Deutsche Mark (bis 2001), DEM
        /// </summary>
        public const string DeutscheMarkBis2001180 = "DEM";

        /// <summary>
        /// Dominikanische Peso, DOP
        /// </summary>
        public const string DominikanischePeso181 = "DOP";

        /// <summary>
        /// Dschibuti Franc, DJF
        /// </summary>
        public const string DschibutiFranc182 = "DJF";

        /// <summary>
        /// Dschibuti Franc (alternativ), DJV
        /// </summary>
        public const string DschibutiFrancAlt183 = "DJV";

        /// <summary>
        /// Dänische Kronen, DKK
        /// </summary>
        public const string DaenischeKronen184 = "DKK";

        /// <summary>
        /// ECU, XEU
        /// </summary>
        public const string Ecu = "XEU";

        /// <summary>
        /// Ecuador Sucre (bis 2000), ECS
        /// </summary>
        public const string EcuadorSucreBis2000185 = "ECS";

        /// <summary>
        /// Eritrea Nakfa, ERN
        /// </summary>
        public const string EritreaNakfa186 = "ERN";

        /// <summary>
        /// Estnische Krone (bis 2010), EEK
        /// </summary>
        public const string EstnischeKroneBis2010187 = "EEK";

        /// <summary>
        /// Euro
        /// </summary>
        public const string Euro = "EUR";

        /// <summary>
        /// Falkland-Pfund, FKP
        /// </summary>
        public const string FalklandPfund188 = "FKP";

        /// <summary>
        /// Fidschi Dollar, FJD
        /// </summary>
        public const string FidschiDollar189 = "FJD";

        /// <summary>
        /// Finnmark (bis 2001), FIM
        /// </summary>
        public const string FinnmarkBis2001190 = "FIM";

        /// <summary>
        /// Französische Francs (bis 2001), FRF
        /// </summary>
        public const string FranzoesischeFrancsBis2001191 = "FRF";

        /// <summary>
        /// Gambia Dalasi, GMD
        /// </summary>
        public const string GambiaDalasi192 = "GMD";

        /// <summary>
        /// Georgische Lari, GEL
        /// </summary>
        public const string GeorgischeLari193 = "GEL";

        /// <summary>
        /// Ghana Cedi, GHS
        /// </summary>
        public const string GhanaCedi194 = "GHS";

        /// <summary>
        /// Ghana Cedi (bis 2007), GHC
        /// </summary>
        public const string GhanaCediBis2007195 = "GHC";

        /// <summary>
        /// Gibraltar Pfund, GIP
        /// </summary>
        public const string GibraltarPfund196 = "GIP";

        /// <summary>
        /// Griechische Drachmen (bis 2001), GRD
        /// </summary>
        public const string GriechischeDrachmenBis2001197 = "GRD";

        /// <summary>
        /// Guatemala Quetzal, GTQ
        /// </summary>
        public const string GuatemalaQuetzal198 = "GTQ";

        /// <summary>
        /// Guinea Franc, GNF
        /// </summary>
        public const string GuineaFranc199 = "GNF";

        /// <summary>
        /// Guinea-Bissau Peso (bis 1997), GWP
        /// </summary>
        public const string GuineaBissauPesoBis1997200 = "GWP";

        /// <summary>
        /// Guyana Dollar, GYD
        /// </summary>
        public const string GuyanaDollar201 = "GYD";

        /// <summary>
        /// Haiti Gourde, HTG
        /// </summary>
        public const string HaitiGourde202 = "HTG";

        /// <summary>
        /// Holländische Gulden (bis 2001), NLG
        /// </summary>
        public const string HollaendischeGuldenBis2001203 = "NLG";

        /// <summary>
        /// Honduras Lempira, HNL
        /// </summary>
        public const string HondurasLempira204 = "HNL";

        /// <summary>
        /// Hongkong Dollar, HKD
        /// </summary>
        public const string HongkongDollar205 = "HKD";

        /// <summary>
        /// Indische Rupie, INR
        /// </summary>
        public const string IndischeRupie206 = "INR";

        /// <summary>
        /// Indonesische Rupie, IDR
        /// </summary>
        public const string IndonesischeRupie207 = "IDR";

        /// <summary>
        /// Irak Dinar, IQD
        /// </summary>
        public const string IrakDinar208 = "IQD";

        /// <summary>
        /// Iranischer Rial, IRR
        /// </summary>
        public const string IranischerRial209 = "IRR";

        /// <summary>
        /// Irische Pfund (bis 2001), IEP
        /// </summary>
        public const string IrischePfundBis2001210 = "IEP";

        /// <summary>
        /// Islaendische Kronen, ISK
        /// </summary>
        public const string IslaendischeKrone211 = "ISK";

        /// <summary>
        /// Israelische Schekel, ILS
        /// </summary>
        public const string IsraelischeSchekel212 = "ILS";

        /// <summary>
        /// Italienische Lire (bis 2001), ITL
        /// </summary>
        public const string ItalienischeLireBis2001213 = "ITL";

        /// <summary>
        /// Jamaika Dollar, JMD
        /// </summary>
        public const string JamaikaDollar214 = "JMD";

        /// <summary>
        /// Japanische Yen, JPY
        /// </summary>
        public const string JapanischeYen215 = "JPY";

        /// <summary>
        /// Jemen Rial, YER
        /// </summary>
        public const string JemenRial216 = "YER";

        /// <summary>
        /// Jordanische Dinar, JOD
        /// </summary>
        public const string JordanischeDinar217 = "JOD";

        /// <summary>
        /// Jugoslawische Dinar (bis 2003), YUM
        /// </summary>
        public const string JugoslawischeDinarBis2003218 = "YUM";

        /// <summary>
        /// Kaimaninseln Dollar, KYD
        /// </summary>
        public const string KaimaninselnDollar219 = "KYD";

        /// <summary>
        /// Kambodscha Riel, KHR
        /// </summary>
        public const string KambodschaRiel220 = "KHR";

        /// <summary>
        /// Kanadische Dollar, CAD
        /// </summary>
        public const string KanadischeDollar221 = "CAD";

        /// <summary>
        /// Kasachische Tenge, KZT
        /// </summary>
        public const string KasachischeTenge222 = "KZT";

        /// <summary>
        /// Kenia Schilling, KES
        /// </summary>
        public const string KeniaSchilling223 = "KES";

        /// <summary>
        /// Kirgisische Som, KGS
        /// </summary>
        public const string KirgisischeSom224 = "KGS";

        /// <summary>
        /// Kolumbien Peso (bis 2003), COP
        /// </summary>
        public const string KolumbienPesoBis2003225 = "COP";

        /// <summary>
        /// Komoren Franc, KMF
        /// </summary>
        public const string KomorenFranc226 = "KMF";

        /// <summary>
        /// Kongo Franc, CDF
        /// </summary>
        public const string KongoFranc227 = "CDF";

        /// <summary>
        /// Koreanische Won, KRW
        /// </summary>
        public const string KoreanischeWon228 = "KRW";

        /// <summary>
        /// Kroatische Kuna, HRK
        /// </summary>
        public const string KroatischeKuna229 = "HRK";

        /// <summary>
        /// Kuwait Dinar, KWD
        /// </summary>
        public const string KuwaitDinar230 = "KWD";

        /// <summary>
        /// Laotische Kip, LAK
        /// </summary>
        public const string LaotischeKip231 = "LAK";

        /// <summary>
        /// Lesotho Loti, LSL
        /// </summary>
        public const string LesothoLoti232 = "LSL";

        /// <summary>
        /// Lettische Lats, LVL
        /// </summary>
        public const string LettischeLats233 = "LVL";

        /// <summary>
        /// Libanon Pfund, LBP
        /// </summary>
        public const string LibanonPfund234 = "LBP";

        /// <summary>
        /// Liberianische Dollar, LRD
        /// </summary>
        public const string LiberianischeDollar235 = "LRD";

        /// <summary>
        /// Libyen Dinar, LYD
        /// </summary>
        public const string LibyenDinar236 = "LYD";

        /// <summary>
        /// Litauische Litas, LTL
        /// </summary>
        public const string LitauischeLitas237 = "LTL";

        /// <summary>
        /// Luxemburgische Francs (bis 2001), LUF
        /// </summary>
        public const string LuxemburgischeFrancsBis2001238 = "LUF";

        /// <summary>
        /// Macau Pataca, MOP
        /// </summary>
        public const string MacauPataca239 = "MOP";

        /// <summary>
        /// Madagaskar Ariary, MGA
        /// </summary>
        public const string MadagaskarAriary240 = "MGA";

        /// <summary>
        /// Madagaskar Franc (bis 2004), MGF
        /// </summary>
        public const string MadagaskarFrancBis2004241 = "MGF";

        /// <summary>
        /// Malawi Kwacha, MWK
        /// </summary>
        public const string MalawiKwacha242 = "MWK";

        /// <summary>
        /// Malayische Ringgit, MYR
        /// </summary>
        public const string MalayischeRinggit243 = "MYR";

        /// <summary>
        /// Malediven Rufiyaa, MVR
        /// </summary>
        public const string MaledivenRufiyaa244 = "MVR";

        /// <summary>
        /// Maltesische Lira (bis 2007), MTL
        /// </summary>
        public const string MaltesischeLiraBis2007245 = "MTL";

        /// <summary>
        /// Marokkanische Dirham, MAD
        /// </summary>
        public const string MarokkanischeDirham246 = "MAD";

        /// <summary>
        /// Mauretanische Ouguiya, MRO
        /// </summary>
        public const string MauretanischeOuguiya247 = "MRO";

        /// <summary>
        /// Mauritius Rupie, MUR
        /// </summary>
        public const string MauritiusRupie248 = "MUR";

        /// <summary>
        /// Mazedonische Dinar, MKD
        /// </summary>
        public const string MazedonischeDinar249 = "MKD";

        /// <summary>
        /// Mexikanische Peso, MXN
        /// </summary>
        public const string MexikanischePeso250 = "MXN";

        /// <summary>
        /// Moldawische Leu, MDL
        /// </summary>
        public const string MoldawischeLeu251 = "MDL";

        /// <summary>
        /// Mongolische Tugrik, MNT
        /// </summary>
        public const string MongolischeTugrik252 = "MNT";

        /// <summary>
        /// Mosambik Metical, MZN
        /// </summary>
        public const string MosambikMetical253 = "MZN";

        /// <summary>
        /// Mosambik Metical (bis 2006), MZM
        /// </summary>
        public const string MosambikMeticalBis2006254 = "MZM";

        /// <summary>
        /// Myanmar Kyat, MMK
        /// </summary>
        public const string MyanmarKyat255 = "MMK";

        /// <summary>
        /// Namibia Dollar, NAD
        /// </summary>
        public const string NamibiaDollar256 = "NAD";

        /// <summary>
        /// Nepalesische Rupie, NPR
        /// </summary>
        public const string NepalesischeRupie257 = "NPR";

        /// <summary>
        /// Neuseeland Dollar, NZD
        /// </summary>
        public const string NeuseelandDollar258 = "NZD";

        /// <summary>
        /// Nicaragua Cordoba, NIO
        /// </summary>
        public const string NicaraguaCordoba259 = "NIO";

        /// <summary>
        /// Nigeria Naira, NGN
        /// </summary>
        public const string NigeriaNaira260 = "NGN";

        /// <summary>
        /// Nordkorea Won, KPW
        /// </summary>
        public const string NordkoreaWon261 = "KPW";

        /// <summary>
        /// Norwegische Kronen, NOK
        /// </summary>
        public const string NorwegischeKronen262 = "NOK";

        /// <summary>
        /// Oman Rial, OMR
        /// </summary>
        public const string OmanRial263 = "OMR";

        /// <summary>
        /// Österreichische Schilling (bis 2001), ATS
        /// </summary>
        public const string OEsterreichischeSchillingBis2001264 = "ATS";

        /// <summary>
        /// Ost-Karibik Dollar, XCD
        /// </summary>
        public const string OstKaribikDollar265 = "XCD";

        /// <summary>
        /// Pakistanische Rupie, PKR
        /// </summary>
        public const string PakistanischeRupie266 = "PKR";

        /// <summary>
        /// Panama Balboa, PAB
        /// </summary>
        public const string PanamaBalboa267 = "PAB";

        /// <summary>
        /// Papua-Neuguinea Kina, PGK
        /// </summary>
        public const string PapuaKina268 = "PGK";

        /// <summary>
        /// Paraguay Guarani, PYG
        /// </summary>
        public const string ParaguayGuarani269 = "PYG";

        /// <summary>
        /// Peruanische Sol, PEN
        /// </summary>
        public const string PeruanischeSol270 = "PEN";

        /// <summary>
        /// Philippinische Peso, PHP
        /// </summary>
        public const string PhilippinischePeso271 = "PHP";

        /// <summary>
        /// Polnische Zloty, PLN
        /// </summary>
        public const string PolnischeZloty272 = "PLN";

        /// <summary>
        /// Polnische Zloty (bis 1994), PLZ
        /// </summary>
        public const string PolnischeZlotyBis1994273 = "PLZ";

        /// <summary>
        /// Portugiesische Escudos (bis 2001), PTE
        /// </summary>
        public const string PortugiesischeEscudosBis2001274 = "PTE";

        /// <summary>
        /// Qatar Rial, QAR
        /// </summary>
        public const string QatarRial275 = "QAR";

        /// <summary>
        /// Ruanda Franc, RWF
        /// </summary>
        public const string RuandaFranc276 = "RWF";

        /// <summary>
        /// Rumänische Leu, RON
        /// </summary>
        public const string RumaenischeLeu277 = "RON";

        /// <summary>
        /// Rumänische Leu (bis 2005), ROL
        /// </summary>
        public const string RumaenischeLeuBis2005278 = "ROL";

        /// <summary>
        /// Russische Rubel, RUB
        /// </summary>
        public const string RussischeRubel279 = "RUB";

        /// <summary>
        /// Russische Rubel (bis 1998), RUR
        /// </summary>
        public const string RussischeRubelBis1998280 = "RUR";

        /// <summary>
        /// Salomon Dollar, SBD
        /// </summary>
        public const string SalomonDollar281 = "SBD";

        /// <summary>
        /// Salvador Colon, SVC
        /// </summary>
        public const string SalvadorColon282 = "SVC";

        /// <summary>
        /// Sambia Kwacha, ZMK
        /// </summary>
        public const string SambiaKwacha283 = "ZMK";

        /// <summary>
        /// Samoa Tala, WST
        /// </summary>
        public const string SamoaTala284 = "WST";

        /// <summary>
        /// Sao Tome Dobra, STD
        /// </summary>
        public const string SaoTomeDobra285 = "STD";

        /// <summary>
        /// Saudische Riyal, SAR
        /// </summary>
        public const string SaudischeRiyal286 = "SAR";

        /// <summary>
        /// Schwedische Kronen, SEK
        /// </summary>
        public const string SchwedischeKronen287 = "SEK";

        /// <summary>
        /// Schweizer Franken, CHF
        /// </summary>
        public const string SchweizerFranken288 = "CHF";

        /// <summary>
        /// Serbische Dinar, RSD
        /// </summary>
        public const string SerbischeDinar289 = "RSD";

        /// <summary>
        /// Serbische Dinar (bis 2006), CSD
        /// </summary>
        public const string SerbischeDinarBis2006290 = "CSD";

        /// <summary>
        /// Seychellen Rupie, SCR
        /// </summary>
        public const string SeyschellenRupie291 = "SCR";

        /// <summary>
        /// Sierra Leone, SLL
        /// </summary>
        public const string SierraLeone292 = "SLL";

        /// <summary>
        /// Singapur Dollar, SGD
        /// </summary>
        public const string SingapurDollar293 = "SGD";

        /// <summary>
        /// Slowakische Krone, SKK
        /// </summary>
        public const string SlowakischeKrone294 = "SKK";

        /// <summary>
        /// Slowenische Tolar (bis 2006), SIT
        /// </summary>
        public const string SlowenischeTolarBis2006295 = "SIT";

        /// <summary>
        /// Somali Schilling, SOS
        /// </summary>
        public const string SomaliSchilling296 = "SOS";

        /// <summary>
        /// Spanische Pesetas (bis 2001), ESP
        /// </summary>
        public const string SpanischePesetasBis2001297 = "ESP";

        /// <summary>
        /// Sri Lanka Rupie, LKR
        /// </summary>
        public const string SriLankaRupie298 = "LKR";

        /// <summary>
        /// St. Helena Pfund, SHP
        /// </summary>
        public const string StHelenaPfund299 = "SHP";

        /// <summary>
        /// Sudanesische Dinar (bis 2007), SDD
        /// </summary>
        public const string SudanesischeDinarBis2007300 = "SDD";

        /// <summary>
        /// Sudanesische Pfund, SDG
        /// </summary>
        public const string SudanesischesPfund301 = "SDG";

        /// <summary>
        /// Suriname Gulden (bis 2003), SRG
        /// </summary>
        public const string SurinameGuldenBis2003302 = "SRG";

        /// <summary>
        /// Suriname Dollar, SRD
        /// </summary>
        public const string SurinameDollar303 = "SRD";

        /// <summary>
        /// Swasiland Lilangeni, SZL
        /// </summary>
        public const string SwasilandLilangeni304 = "SZL";

        /// <summary>
        /// Syrische Pfund, SYP
        /// </summary>
        public const string SyrischePfund305 = "SYP";

        /// <summary>
        /// Südafrikanische Rand, ZAR
        /// </summary>
        public const string SuedafrikanischeRand306 = "ZAR";

        /// <summary>
        /// Tadschikische Rubel (bis 2000), TJR
        /// </summary>
        public const string TadschikischeRubelBis2000307 = "TJR";

        /// <summary>
        /// Tadschikische Somoni, TJS
        /// </summary>
        public const string TadschikischeSomoni308 = "TJS";

        /// <summary>
        /// Taiwan Dollar, TWD
        /// </summary>
        public const string TaiwanDollar309 = "TWD";

        /// <summary>
        /// Tansania Schilling, TZS
        /// </summary>
        public const string TansaniaSchilling310 = "TZS";

        /// <summary>
        /// Thailändische Baht, THB
        /// </summary>
        public const string ThailaendischeBaht311 = "THB";

        /// <summary>
        /// Tonga Pa’Anga, TOP
        /// </summary>
        public const string TongaPaAnga312 = "TOP";

        /// <summary>
        /// Trinidad und Tobago Dollar, TTD
        /// </summary>
        public const string TrinidadUTobagoDollar313 = "TTD";

        /// <summary>
        /// Tschechische Kronen, CZK
        /// </summary>
        public const string TschechischeKronen314 = "CZK";

        /// <summary>
        /// Tunesische Dinar, TND
        /// </summary>
        public const string TunesischeDinar315 = "TND";

        /// <summary>
        /// Turkmenische Manat, TMM
        /// </summary>
        public const string TurkmenischeManat316 = "TMM";

        /// <summary>
        /// Türkische Lira, TRY
        /// </summary>
        public const string TuerkischeLira317 = "TRY";

        /// <summary>
        /// Türkische Lira (bis 2004), TRL
        /// </summary>
        public const string TuerkischeLiraBis2004318 = "TRL";

        /// <summary>
        /// Uganda Schilling, UGX
        /// </summary>
        public const string UgandaSchilling319 = "UGX";

        /// <summary>
        /// Ukrainische Hryvnia, UAH
        /// </summary>
        public const string UkrainischeHryvnia320 = "UAH";

        /// <summary>
        /// Ungarische Forint, HUF
        /// </summary>
        public const string UngarischeForint321 = "HUF";

        /// <summary>
        /// Uruguay Peso, UYU
        /// </summary>
        public const string UruguayPeso322 = "UYU";

        /// <summary>
        /// Usbekische Sum, UZS
        /// </summary>
        public const string UsbekischeSum323 = "UZS";

        /// <summary>
        /// US-Dollar, USD
        /// </summary>
        public const string USDollar324 = "USD";

        /// <summary>
        /// Vanuatu Vatu, VUV
        /// </summary>
        public const string VanuataVatu325 = "VUV";

        /// <summary>
        /// Venezuela Bolivar (bis 2007), VEB
        /// </summary>
        public const string VenezuelaBolivarBis2007326 = "VEB";

        /// <summary>
        /// Venezuela Bolivar Fuerte, VEF
        /// </summary>
        public const string VenezuelaBolivarFuerte327 = "VEF";

        /// <summary>
        /// Vereinigte Arabische Emirate Dirham, AED
        /// </summary>
        public const string VereinigteArabischeEmirateDirham328 = "AED";

        /// <summary>
        /// Vietnam Dong, VND
        /// </summary>
        public const string VietnamDong329 = "VND";

        /// <summary>
        /// Zaire (bis 1997), ZRN
        /// </summary>
        public const string ZaireBis1997330 = "ZRN";

        /// <summary>
        /// Zimbabwe Dollar (bis 2008), ZWD
        /// </summary>
        public const string ZimbabweDollarBis2008331 = "ZWD";

        /// <summary>
        /// Zimbabwe Dollar, ZWR
        /// </summary>
        public const string ZimbabweDollar332 = "ZWR";

        /// <summary>
        /// Zypriotische Pfund (bis 2008), CYP
        /// </summary>
        public const string ZypriotischePfundBis2008333 = "CYP";

    }

    /// <summary>
    /// Geldwert
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00004Geldwert162
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 4;

    }

    /// <summary>
    /// EU-Land (BZSt)
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00005Eulandbzst
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 5;

        /// <summary>
        /// Belgien, BE
        /// </summary>
        public const string Belgien = "BE";

        /// <summary>
        /// Bulgarien, BG
        /// </summary>
        public const string Bulgarien = "BG";

        /// <summary>
        /// Ceuta, XI
        /// </summary>
        public const string Ceuta = "XI";

        /// <summary>
        /// Dänemark, DK
        /// </summary>
        public const string Daenemark334 = "DK";

        /// <summary>
        /// Deutschland, DE
        /// </summary>
        public const string Deutschland = "DE";

        /// <summary>
        /// Estland, EE
        /// </summary>
        public const string Estland = "EE";

        /// <summary>
        /// Finnland, FI
        /// </summary>
        public const string Finnland = "FI";

        /// <summary>
        /// Frankreich, FR
        /// </summary>
        public const string Frankreich = "FR";

        /// <summary>
        /// Griechenland, EL
        /// </summary>
        public const string Griechenland = "EL";

        /// <summary>
        /// Großbritannien, GB
        /// </summary>
        public const string GroSSbritannien = "GB";

        /// <summary>
        /// Irland, IE
        /// </summary>
        public const string Irland = "IE";

        /// <summary>
        /// Italien, IT
        /// </summary>
        public const string Italien = "IT";

        /// <summary>
        /// Kanarische Inseln, IC
        /// </summary>
        public const string KanarischeInseln335 = "IC";

        /// <summary>
        /// Lettland, LV
        /// </summary>
        public const string Lettland = "LV";

        /// <summary>
        /// Litauen, LT
        /// </summary>
        public const string Litauen = "LT";

        /// <summary>
        /// Luxemburg, LU
        /// </summary>
        public const string Luxemburg = "LU";

        /// <summary>
        /// Malta, MT
        /// </summary>
        public const string Malta = "MT";

        /// <summary>
        /// Melilla, XJ
        /// </summary>
        public const string Melilla = "XJ";

        /// <summary>
        /// Niederlande, NL
        /// </summary>
        public const string Niederlande = "NL";

        /// <summary>
        /// Österreich, AT
        /// </summary>
        public const string OEsterreich336 = "AT";

        /// <summary>
        /// Polen, PL
        /// </summary>
        public const string Polen = "PL";

        /// <summary>
        /// Portugal, PT
        /// </summary>
        public const string Portugal = "PT";

        /// <summary>
        /// Rumänien, RO
        /// </summary>
        public const string Rumaenien337 = "RO";

        /// <summary>
        /// Schweden, SE
        /// </summary>
        public const string Schweden = "SE";

        /// <summary>
        /// Slowakei, SK
        /// </summary>
        public const string Slowakei = "SK";

        /// <summary>
        /// Slowenien, SI
        /// </summary>
        public const string Slowenien = "SI";

        /// <summary>
        /// Spanien, ES
        /// </summary>
        public const string Spanien = "ES";

        /// <summary>
        /// Tschechische Republik, CZ
        /// </summary>
        public const string TschechischeRepublik338 = "CZ";

        /// <summary>
        /// Ungarn, HU
        /// </summary>
        public const string Ungarn = "HU";

        /// <summary>
        /// Zypern, CY
        /// </summary>
        public const string Zypern = "CY";

    }

    /// <summary>
    /// Datum
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00006Datum
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 6;

    }

    /// <summary>
    /// Datum und Uhrzeit
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00007Datumunduhrze
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 7;

    }

    /// <summary>
    /// Identifizierung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00008IdEntifizierun4
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 8;

    }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00009Bezeichnung512
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 9;

    }

    /// <summary>
    /// Anzahl
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00010Anzahl022
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10;

    }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00011Bezeichnung030
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 11;

    }

    /// <summary>
    /// Boolean (Ja/Nein)
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00012Bool
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 12;

        /// <summary>
        /// Nein
        /// </summary>
        public const bool Nein = false;

        /// <summary>
        /// Ja
        /// </summary>
        public const bool JA = true;

    }

    /// <summary>
    /// BIC (Bankidentifikationsnummer)
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00013BicbankIdEnti
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 13;

    }

    /// <summary>
    /// IBAN (International Bank Account Number)
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00014Ibaninternatio
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 14;

    }

    /// <summary>
    /// Steuernummer (ELSTER)
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00015Stnrelsterde
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 15;

    }

    /// <summary>
    /// E-Mail-Adresse
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00016Emailadresse
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 16;

    }

    /// <summary>
    /// Anzahl, positiv
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00017Anzahl032Posi
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 17;

    }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00018Bezeichnung255
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 18;

    }

    /// <summary>
    /// Kontonummer (SAC)
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00019Kontonummersac
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 19;

    }

    /// <summary>
    /// Sprache (ISO 639)
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00020Spracheiso639
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 20;

        /// <summary>
        /// Bulgarisch, bg
        /// </summary>
        public const string Bulgarisch = "bg";

        /// <summary>
        /// Dänisch, da
        /// </summary>
        public const string Daenisch339 = "da";

        /// <summary>
        /// Deutsch, de
        /// </summary>
        public const string Deutsch = "de";

        /// <summary>
        /// Englisch, en
        /// </summary>
        public const string Englisch = "en";

        /// <summary>
        /// Estnisch, et
        /// </summary>
        public const string Estnisch = "et";

        /// <summary>
        /// Finnisch, fi
        /// </summary>
        public const string Finnisch = "fi";

        /// <summary>
        /// Französisch, fr
        /// </summary>
        public const string Franzoesisch340 = "fr";

        /// <summary>
        /// Griechisch, el
        /// </summary>
        public const string Griechisch = "el";

        /// <summary>
        /// Irisch, ga
        /// </summary>
        public const string Irisch = "ga";

        /// <summary>
        /// Italienisch, it
        /// </summary>
        public const string Italienisch = "it";

        /// <summary>
        /// Lettisch, lv
        /// </summary>
        public const string Lettisch = "lv";

        /// <summary>
        /// Litauisch, lt
        /// </summary>
        public const string Litauisch = "lt";

        /// <summary>
        /// Maltesisch, mt
        /// </summary>
        public const string Maltesisch = "mt";

        /// <summary>
        /// Niederländisch, nl
        /// </summary>
        public const string Niederlaendisch341 = "nl";

        /// <summary>
        /// Polnisch, pl
        /// </summary>
        public const string Polnisch = "pl";

        /// <summary>
        /// Portugiesisch, pt
        /// </summary>
        public const string Portugiesisch = "pt";

        /// <summary>
        /// Rumänisch, ro
        /// </summary>
        public const string Rumaenisch342 = "ro";

        /// <summary>
        /// Schwedisch, sv
        /// </summary>
        public const string Schwedisch = "sv";

        /// <summary>
        /// Slowakisch, sk
        /// </summary>
        public const string Slowakisch = "sk";

        /// <summary>
        /// Slowenisch, sl
        /// </summary>
        public const string Slowenisch = "sl";

        /// <summary>
        /// Spanisch, es
        /// </summary>
        public const string Spanisch = "es";

        /// <summary>
        /// Tschechisch, cs
        /// </summary>
        public const string Tschechisch = "cs";

        /// <summary>
        /// Türkisch, tr
        /// </summary>
        public const string Tuerkisch343 = "tr";

        /// <summary>
        /// Ungarisch, hu
        /// </summary>
        public const string Ungarisch = "hu";

    }

    /// <summary>
    /// Global eindeutige Identifikation
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00021Globaluniquei
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 21;

    }

    /// <summary>
    /// Identity (Integer)
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00022IdEntityintege
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 22;

    }

    /// <summary>
    /// Ortsname
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00023Ortsname
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 23;

    }

    /// <summary>
    /// Postleitzahl
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00024Postleitzahli
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 24;

    }

    /// <summary>
    /// Postleitzahl
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00025Postleitzahlin
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 25;

    }

    /// <summary>
    /// Textblob
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00026Textblob
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 26;

    }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00027Bezeichnung050
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 27;

    }

    /// <summary>
    /// Identifizierung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00028IdEntifizierun1
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 28;

    }

    /// <summary>
    /// Identifizierung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00029IdEntifizierun2
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 29;

    }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00030Bezeichnung025
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 30;

    }

    /// <summary>
    /// Identifizierung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00031IdEntifizierun3
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 31;

    }

    /// <summary>
    /// Geldwert
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00032Geldwert092
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 32;

    }

    /// <summary>
    /// Mandantennummer
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00033Mandantennummer
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 33;

    }

    /// <summary>
    /// Kalenderjahr
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00034Kalenderjahrne
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 34;

    }

    /// <summary>
    /// Währungsfaktor
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00035Waehrungsfaktor
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 35;

    }

    /// <summary>
    /// Prozentsatz
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00036Prozentsatz32
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 36;

    }

    /// <summary>
    /// Beraternummer
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00037Beraternummer
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 37;

    }

    /// <summary>
    /// Bankkontobezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00038Bankkontobezei
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 38;

    }

    /// <summary>
    /// Mandantennummer
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00039Mandantennumme1
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 39;

    }

    /// <summary>
    /// Bankkurzbezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst00040Bankkurzbezeich
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 40;

    }

    /// <summary>
    /// Status Auftrag
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10001Statusauftrag
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10001;

        /// <summary>
        /// In Erfassung, IE
        /// </summary>
        public const string InErfassung344 = "IE";

        /// <summary>
        /// Versendet, VS
        /// </summary>
        public const string Versendet = "VS";

    }

    /// <summary>
    /// Identifikationstyp des Vertretenen
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10002IdTyperepresen
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10002;

        /// <summary>
        /// Typ ist Steuernummer, TIN
        /// </summary>
        public const string TypIstSteuernummer345 = "TIN";

        /// <summary>
        /// Typ ist Umsatzsteuer-Identifikationsnummer, NVAT
        /// </summary>
        public const string TypUmsatzsteuerIdentifikationsnummer346 = "NVAT";

    }

    /// <summary>
    /// Art Beleg
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10003Artbeleg
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10003;

        /// <summary>
        /// Rechnungsdokument, P
        /// </summary>
        public const string Rechnungsdokument = "P";

        /// <summary>
        /// Einfuhrdokument, I
        /// </summary>
        public const string Einfuhrdokument = "I";

        /// <summary>
        /// Kleinbetragsrechnung, K
        /// </summary>
        public const string Kleinbetragsrechnung = "K";

    }

    /// <summary>
    /// Quelle Beleg
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10004Quellebeleg
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10004;

        /// <summary>
        /// Anderer Import, X
        /// </summary>
        public const string AndererImport347 = "X";

        /// <summary>
        /// Aus KaReWe, dort nicht mehr vorhanden, L
        /// </summary>
        public const string AusKaReWeDortNichtMehrVorhanden348 = "L";

        /// <summary>
        /// Aus Rechnungswesen, R
        /// </summary>
        public const string AusRechnungswesen349 = "R";

        /// <summary>
        /// Erfasst in Anwendung, A
        /// </summary>
        public const string ErfasstInAnwendung350 = "A";

    }

    /// <summary>
    /// Typ Kontoinhaber
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10005Typaccontowner
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10005;

        /// <summary>
        /// Antragsteller, applicant
        /// </summary>
        public const string Antragsteller = "applicant";

        /// <summary>
        /// Zustellvertreter, representative
        /// </summary>
        public const string Zustellvertreter = "representative";

    }

    /// <summary>
    /// BZSt-Referenznummer
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10006Bzstreferenznr
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10006;

    }

    /// <summary>
    /// Dummytext
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10007Dummytext
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10007;

    }

    /// <summary>
    /// Dummyzahl
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10008Dummyzahl
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10008;

    }

    /// <summary>
    /// Binärblob
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10009Binaerblob
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10009;

    }

    /// <summary>
    /// Ergänzende Angaben
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10010Ergangaben
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10010;

    }

    /// <summary>
    /// ZIP Einzelantrag
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10011Zipeinzelantrag
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10011;

    }

    /// <summary>
    /// Deutsche USt-IdNr.
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10012UstIdDeutsch
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10012;

    }

    /// <summary>
    /// Konto-Inhaber
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10013Ktoinhaber
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10013;

    }

    /// <summary>
    /// Hausnummer
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10014Hausnummer
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10014;

    }

    /// <summary>
    /// ELMA5-Dateiname
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10015Elma5Filename
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10015;

    }

    /// <summary>
    /// Quelle digitale Belege
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10016Quelledigitbelg
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10016;

        /// <summary>
        /// Belegverwaltung online, BO
        /// </summary>
        public const string BelegverwaltungOnline351 = "BO";

        /// <summary>
        /// TORDEREL-DMS, DS
        /// </summary>
        public const string Datevdms352 = "DS";

        /// <summary>
        /// Dokumentenorganisation, DK
        /// </summary>
        public const string Dokumentenorganisation = "DK";

        /// <summary>
        /// Filesystem, FS
        /// </summary>
        public const string Filesystem = "FS";

        /// <summary>
        /// Sonstige Quelle, SO
        /// </summary>
        public const string SonstigeQuelle353 = "SO";

    }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10017Bezeichnung055
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10017;

    }

    /// <summary>
    /// EU Trader Id
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10018EutraderId
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10018;

    }

    /// <summary>
    /// Telefonnummer
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10019Telefonnr
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10019;

    }

    /// <summary>
    /// IdENT6Start1
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10020IdENT6Start1
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10020;

    }

    /// <summary>
    /// Code Leistungsbezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10021Codeleistungsb
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10021;

    }

    /// <summary>
    /// Status manuell
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10022Statusmanuell
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10022;

        /// <summary>
        /// Stattgegeben, ST
        /// </summary>
        public const string Stattgegeben = "ST";

        /// <summary>
        /// Abgelehnt, AB
        /// </summary>
        public const string Abgelehnt = "AB";

        /// <summary>
        /// Teilweise abgelehnt, TA
        /// </summary>
        public const string TeilweiseAbgelehnt354 = "TA";

    }

    /// <summary>
    /// Transferzähler
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10023Transferzaehler
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10023;

    }

    /// <summary>
    /// BZSt-Nummer
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10024Bzstnr
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10024;

    }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10025Bezeichnung008
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10025;

    }

    /// <summary>
    /// Pro rata
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10026Prorata
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10026;

    }

    /// <summary>
    /// Typ Paket
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10027Typpackage
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10027;

        /// <summary>
        /// Antragzip, ZIP
        /// </summary>
        public const string Antragzip = "ZIP";

        /// <summary>
        /// Massendatenantrag, XML
        /// </summary>
        public const string Massendatenantrag = "XML";

        /// <summary>
        /// Protokoll, PTK
        /// </summary>
        public const string Protokoll = "PTK";

        /// <summary>
        /// XSD Schema, XSD
        /// </summary>
        public const string XsdSchema355 = "XSD";

    }

    /// <summary>
    /// Antragstyp
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10028Antragtyp
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10028;

        /// <summary>
        /// Erstantrag, EA
        /// </summary>
        public const string Erstantrag = "EA";

        /// <summary>
        /// Korrekturantrag, KA
        /// </summary>
        public const string Korrekturantrag = "KA";

        /// <summary>
        /// Kopie, CA
        /// </summary>
        public const string Kopie = "CA";

    }

    /// <summary>
    /// EU-Land ohne Deutschland
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10029Eulandohnede
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10029;

        /// <summary>
        /// Belgien, BE
        /// </summary>
        public const string Belgien = "BE";

        /// <summary>
        /// Bulgarien, BG
        /// </summary>
        public const string Bulgarien = "BG";

        /// <summary>
        /// Ceuta, XI
        /// </summary>
        public const string Ceuta = "XI";

        /// <summary>
        /// Dänemark, DK
        /// </summary>
        public const string Daenemark356 = "DK";

        /// <summary>
        /// Estland, EE
        /// </summary>
        public const string Estland = "EE";

        /// <summary>
        /// Finnland, FI
        /// </summary>
        public const string Finnland = "FI";

        /// <summary>
        /// Frankreich, FR
        /// </summary>
        public const string Frankreich = "FR";

        /// <summary>
        /// Griechenland, EL
        /// </summary>
        public const string Griechenland = "EL";

        /// <summary>
        /// Großbritannien, GB
        /// </summary>
        public const string GroSSbritannien = "GB";

        /// <summary>
        /// Irland, IE
        /// </summary>
        public const string Irland = "IE";

        /// <summary>
        /// Italien, IT
        /// </summary>
        public const string Italien = "IT";

        /// <summary>
        /// Kanarische Inseln, IC
        /// </summary>
        public const string KanarischeInseln357 = "IC";

        /// <summary>
        /// Lettland, LV
        /// </summary>
        public const string Lettland = "LV";

        /// <summary>
        /// Litauen, LT
        /// </summary>
        public const string Litauen = "LT";

        /// <summary>
        /// Luxemburg, LU
        /// </summary>
        public const string Luxemburg = "LU";

        /// <summary>
        /// Malta, MT
        /// </summary>
        public const string Malta = "MT";

        /// <summary>
        /// Melilla, XJ
        /// </summary>
        public const string Melilla = "XJ";

        /// <summary>
        /// Niederlande, NL
        /// </summary>
        public const string Niederlande = "NL";

        /// <summary>
        /// Österreich, AT
        /// </summary>
        public const string OEsterreich358 = "AT";

        /// <summary>
        /// Polen, PL
        /// </summary>
        public const string Polen = "PL";

        /// <summary>
        /// Portugal, PT
        /// </summary>
        public const string Portugal = "PT";

        /// <summary>
        /// Rumänien, RO
        /// </summary>
        public const string Rumaenien359 = "RO";

        /// <summary>
        /// Schweden, SE
        /// </summary>
        public const string Schweden = "SE";

        /// <summary>
        /// Slowakei, SK
        /// </summary>
        public const string Slowakei = "SK";

        /// <summary>
        /// Slowenien, SI
        /// </summary>
        public const string Slowenien = "SI";

        /// <summary>
        /// Spanien, ES
        /// </summary>
        public const string Spanien = "ES";

        /// <summary>
        /// Tschechische Republik, CZ
        /// </summary>
        public const string TschechischeRepublik360 = "CZ";

        /// <summary>
        /// Ungarn, HU
        /// </summary>
        public const string Ungarn = "HU";

        /// <summary>
        /// Zypern, CY
        /// </summary>
        public const string Zypern = "CY";

    }

    /// <summary>
    /// Elster-Registrierung Fortschritt
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public sealed class DeConst10030RegFortKey
    {
        /// <summary>
        /// Identifizierung der DE-Konstante
        /// </summary>
        public const int Id = 10030;

        /// <summary>
        /// BOP Registrierung durchgeführt, 1_BOPRegistrierungDurchgeführt
        /// </summary>
        public const string X1BopRegistrierungDurchgefuehrt361 = "1_BOPRegistrierungDurchgeführt";

        /// <summary>
        /// ELSTER Basis Registrierung durchgeführt (UStV-Kennnummer benutzt), 2.1_ElsterBasisRegistrierungDurchgefuehrt_UStVKennummerBenutzt
        /// </summary>
        public const string X21ElsterBasisRegistrierungDurchgefuehrtUStVKennummerBenutzt362 = "2.1_ElsterBasisRegistrierungDurchgefuehrt_UStVKennummerBenutzt";

        /// <summary>
        /// ELSTER Basis Registrierung durchgeführt, 2_ElsterBasisRegistrierungDurchgefuehrt
        /// </summary>
        public const string X2ElsterBasisRegistrierungDurchgefuehrt363 = "2_ElsterBasisRegistrierungDurchgefuehrt";

        /// <summary>
        /// ELSTER Basis Konto aktiviert, 3_ElsterBasisKontoAktiviert
        /// </summary>
        public const string X3ElsterBasisKontoAktiviert364 = "3_ElsterBasisKontoAktiviert";

        /// <summary>
        /// ELSTER Portal Login durchgeführt, 4_ErstmaligerElsterPortalLoginDurchgefuehrt
        /// </summary>
        public const string X4ErstmaligerElsterPortalLoginDurchgefuehrt365 = "4_ErstmaligerElsterPortalLoginDurchgefuehrt";

        /// <summary>
        /// ELMA5 Antrag Freischaltung durchgeführt (UStV-Kennnummer benutzt), 5.1_AntragFreischaltungELMA5Durchgefuehrt_UStVKennnummerBenutzt
        /// </summary>
        public const string X51AntragFreischaltungElma5DurchgefuehrtUStVKennnummerBenutzt366 = "5.1_AntragFreischaltungELMA5Durchgefuehrt_UStVKennnummerBenutzt";

        /// <summary>
        /// ELMA5 Antrag Freischaltung durchgeführt, 5_AntragFreischaltungELMA5Durchgefuehrt
        /// </summary>
        public const string X5AntragFreischaltungElma5Durchgefuehrt367 = "5_AntragFreischaltungELMA5Durchgefuehrt";

        /// <summary>
        /// Elektronische Belege Antrag Freischaltung Durchgeführt, 6_AntragFreischaltungElektronischeBelegeDurchgefuehrt
        /// </summary>
        public const string X6AntragFreischaltungElektronischeBelegeDurchgefuehrt368 = "6_AntragFreischaltungElektronischeBelegeDurchgefuehrt";

        /// <summary>
        /// ELMA5-PEM generiert, 7_ELMA5PEMGeneriert
        /// </summary>
        public const string X7Elma5PemGeneriert369 = "7_ELMA5PEMGeneriert";

    }

}
