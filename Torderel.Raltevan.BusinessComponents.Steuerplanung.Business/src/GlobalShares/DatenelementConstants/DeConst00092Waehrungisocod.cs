namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// ISO-Code nach ISO 4217
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00092Waehrungisocod
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 92;
		///<summary>
		///Afghani
		///</summary>
		public const string Afghani = "AFN";
	
		///<summary>
		///Afghani (1927-2002)
		///</summary>
		public const string AfghaniBis2002 = "AFA";
	
		///<summary>
		///Ägyptische Pfund
		///</summary>
		public const string AEgyptischePfund = "EGP";
	
		///<summary>
		///Albanische Lek
		///</summary>
		public const string AlbanischeLek = "ALL";
	
		///<summary>
		///Algerische Dinar
		///</summary>
		public const string AlgerischeDinar = "DZD";
	
		///<summary>
		///Angola Kwanza
		///</summary>
		public const string AngolaKwanza = "AOA";
	
		///<summary>
		///Angola Kwanza (bis 1995)
		///</summary>
		public const string AngolaKwanzaBis1995 = "AON";
	
		///<summary>
		///Angola Kwanza (bis 1999)
		///</summary>
		public const string AngolaKwanzaBis1999 = "AOR";
	
		///<summary>
		///Antillen Gulden
		///</summary>
		public const string AntillenGulden = "ANG";
	
		///<summary>
		///Argentinische Peso
		///</summary>
		public const string ArgentinischePeso = "ARS";
	
		///<summary>
		///Armenien Dram
		///</summary>
		public const string ArmenienDram = "AMD";
	
		///<summary>
		///Aruba Gulden
		///</summary>
		public const string ArubaGulden = "AWG";
	
		///<summary>
		///Aserbaidschan Manat
		///</summary>
		public const string AserbaidschanManat = "AZN";
	
		///<summary>
		///Aserbaidschan Manat (bis 2006)
		///</summary>
		public const string AserbaidschanManatBis2006 = "AZM";
	
		///<summary>
		///Äthiopien Birr
		///</summary>
		public const string AEthiopienBirr = "ETB";
	
		///<summary>
		///Australische Dollar
		///</summary>
		public const string AustralischeDollar = "AUD";
	
		///<summary>
		///Bahama Dollar
		///</summary>
		public const string BahamaDollar = "BSD";
	
		///<summary>
		///Bahrain Dinar
		///</summary>
		public const string BahrainDinar = "BHD";
	
		///<summary>
		///Bangladesch Taka
		///</summary>
		public const string BangladeschTaka = "BDT";
	
		///<summary>
		///Barbados Dollar
		///</summary>
		public const string BarbadosDollar = "BBD";
	
		///<summary>
		///Belarus Rubel (bis 2000)
		///</summary>
		public const string BelarusRubelBis2000 = "BYB";
	
		///<summary>
		///Belarus Rubel (bis 2016)
		///</summary>
		public const string BelarusRubelBis2016 = "BYR";
	
		///<summary>
		///Belarussischer Rubel
		///</summary>
		public const string BelarussischerRubel = "BYN";
	
		///<summary>
		///Belgische Francs (bis 2001)
		///</summary>
		public const string BelgischeFrancsBis2001 = "BEF";
	
		///<summary>
		///Belize Dollar
		///</summary>
		public const string BelizeDollar = "BZD";
	
		///<summary>
		///Bermuda Dollar
		///</summary>
		public const string BermudaDollar = "BMD";
	
		///<summary>
		///Bhutan Ngultrum
		///</summary>
		public const string BhutanNgultrum = "BTN";
	
		///<summary>
		///Boliviano
		///</summary>
		public const string Boliviano = "BOB";
	
		///<summary>
		///Bosnien Mark
		///</summary>
		public const string BosnienMark = "BAM";
	
		///<summary>
		///Botswana Pula
		///</summary>
		public const string BotswanaPula = "BWP";
	
		///<summary>
		///Brasilianische Real
		///</summary>
		public const string BrasilianischeReal = "BRL";
	
		///<summary>
		///Britische Pfund
		///</summary>
		public const string BritischePfund = "GBP";
	
		///<summary>
		///Brunei Dollar
		///</summary>
		public const string BruneiDollar = "BND";
	
		///<summary>
		///Bulgarische Lew
		///</summary>
		public const string BulgarischeLew = "BGN";
	
		///<summary>
		///Bulgarische Lew (bis 1999)
		///</summary>
		public const string BulgarischeLewBis1999 = "BGL";
	
		///<summary>
		///Burundi Franc
		///</summary>
		public const string BurundiFranc = "BIF";
	
		///<summary>
		///Cap-Verde Escudo
		///</summary>
		public const string CapVerdeEscudo = "CVE";
	
		///<summary>
		///CFA-Franc-BCEAO
		///</summary>
		public const string CfaFrancBceao = "XOF";
	
		///<summary>
		///CFA-Franc-BEAC
		///</summary>
		public const string CfaFrancBeac = "XAF";
	
		///<summary>
		///CFP-Franc
		///</summary>
		public const string CfpFranc = "XPF";
	
		///<summary>
		///Chilenische Peso
		///</summary>
		public const string ChilenischePeso = "CLP";
	
		///<summary>
		///Chinesische Renminbi
		///</summary>
		public const string ChinesischeRenminbi = "CNY";
	
		///<summary>
		///Chinesische Renminbi (Offshore)
		///</summary>
		public const string ChinesischeRenminbiOffshore = "CNH";
	
		///<summary>
		///Costa-Rica Colon
		///</summary>
		public const string CostaRicaColon = "CRC";
	
		///<summary>
		///Cuba Peso
		///</summary>
		public const string CubaPeso = "CUP";
	
		///<summary>
		///Deutsche Mark (bis 2001)
		///</summary>
		public const string DeutscheMarkBis2001 = "DEM";
	
		///<summary>
		///Dominikanische Peso
		///</summary>
		public const string DominikanischePeso = "DOP";
	
		///<summary>
		///Dschibuti Franc
		///</summary>
		public const string DschibutiFranc = "DJF";
	
		///<summary>
		///Dschibuti Franc
		///</summary>
		public const string DschibutiFrancAlt = "DJV";
	
		///<summary>
		///Dänische Kronen
		///</summary>
		public const string DaenischeKronen = "DKK";
	
		///<summary>
		///ECU
		///</summary>
		public const string Ecu = "XEU";
	
		///<summary>
		///Ecuador Sucre (bis 2000)
		///</summary>
		public const string EcuadorSucreBis2000 = "ECS";
	
		///<summary>
		///Eritrea Nakfa
		///</summary>
		public const string EritreaNakfa = "ERN";
	
		///<summary>
		///Estnische Krone (bis 2010)
		///</summary>
		public const string EstnischeKroneBis2010 = "EEK";
	
		///<summary>
		///Euro
		///</summary>
		public const string Euro = "EUR";
	
		///<summary>
		///Falkland Pfund
		///</summary>
		public const string FalklandPfund = "FKP";
	
		///<summary>
		///Fidschi Dollar
		///</summary>
		public const string FidschiDollar = "FJD";
	
		///<summary>
		///Finnmark (bis 2001)
		///</summary>
		public const string FinnmarkBis2001 = "FIM";
	
		///<summary>
		///Französische Francs (bis 2001)
		///</summary>
		public const string FranzoesischeFrancsBis2001 = "FRF";
	
		///<summary>
		///Gambia Dalasi
		///</summary>
		public const string GambiaDalasi = "GMD";
	
		///<summary>
		///Georgische Lari
		///</summary>
		public const string GeorgischeLari = "GEL";
	
		///<summary>
		///Ghana Cedi
		///</summary>
		public const string GhanaCedi = "GHS";
	
		///<summary>
		///Ghana Cedi (bis 2007)
		///</summary>
		public const string GhanaCediBis2007 = "GHC";
	
		///<summary>
		///Gibraltar Pfund
		///</summary>
		public const string GibraltarPfund = "GIP";
	
		///<summary>
		///Griechische Drachmen (bis 2001)
		///</summary>
		public const string GriechischeDrachmenBis2001 = "GRD";
	
		///<summary>
		///Guatemala Quetzal
		///</summary>
		public const string GuatemalaQuetzal = "GTQ";
	
		///<summary>
		///Guinea Franc
		///</summary>
		public const string GuineaFranc = "GNF";
	
		///<summary>
		///Guinea-Bissau Peso (bis 1997)
		///</summary>
		public const string GuineaBissauPesoBis1997 = "GWP";
	
		///<summary>
		///Guyana Dollar
		///</summary>
		public const string GuyanaDollar = "GYD";
	
		///<summary>
		///Haiti Gourde
		///</summary>
		public const string HaitiGourde = "HTG";
	
		///<summary>
		///Holländische Gulden (bis 2001)
		///</summary>
		public const string HollaendischeGuldenBis2001 = "NLG";
	
		///<summary>
		///Honduras Lempira
		///</summary>
		public const string HondurasLempira = "HNL";
	
		///<summary>
		///Hongkong Dollar
		///</summary>
		public const string HongkongDollar = "HKD";
	
		///<summary>
		///Indische Rupie
		///</summary>
		public const string IndischeRupie = "INR";
	
		///<summary>
		///Indonesische Rupie
		///</summary>
		public const string IndonesischeRupie = "IDR";
	
		///<summary>
		///Irak Dinar
		///</summary>
		public const string IrakDinar = "IQD";
	
		///<summary>
		///Iranischer Rial
		///</summary>
		public const string IranischerRial = "IRR";
	
		///<summary>
		///Irische Pfund (bis 2001)
		///</summary>
		public const string IrischePfundBis2001 = "IEP";
	
		///<summary>
		///Isländische Krone
		///</summary>
		public const string IslaendischeKrone = "ISK";
	
		///<summary>
		///Israelische Schekel
		///</summary>
		public const string IsraelischeSchekel = "ILS";
	
		///<summary>
		///Italienische Lire (bis 2001)
		///</summary>
		public const string ItalienischeLireBis2001 = "ITL";
	
		///<summary>
		///Jamaika Dollar
		///</summary>
		public const string JamaikaDollar = "JMD";
	
		///<summary>
		///Japanische Yen
		///</summary>
		public const string JapanischeYen = "JPY";
	
		///<summary>
		///Jemen Rial
		///</summary>
		public const string JemenRial = "YER";
	
		///<summary>
		///Jordanische Dinar
		///</summary>
		public const string JordanischeDinar = "JOD";
	
		///<summary>
		///Jugoslawische Dinar (bis 2003)
		///</summary>
		public const string JugoslawischeDinarBis2003 = "YUM";
	
		///<summary>
		///Kaimaninseln Dollar
		///</summary>
		public const string KaimaninselnDollar = "KYD";
	
		///<summary>
		///Kambodscha Riel
		///</summary>
		public const string KambodschaRiel = "KHR";
	
		///<summary>
		///Kanadische Dollar
		///</summary>
		public const string KanadischeDollar = "CAD";
	
		///<summary>
		///Karibische Gulden
		///</summary>
		public const string KaribischeGulden = "CMG";
	
		///<summary>
		///Kasachische Tenge
		///</summary>
		public const string KasachischeTenge = "KZT";
	
		///<summary>
		///Kenia Schilling
		///</summary>
		public const string KeniaSchilling = "KES";
	
		///<summary>
		///Kirgisische Som
		///</summary>
		public const string KirgisischeSom = "KGS";
	
		///<summary>
		///Kolumbien Peso (bis 2003)
		///</summary>
		public const string KolumbienPesoBis2003 = "COP";
	
		///<summary>
		///Komoren Franc
		///</summary>
		public const string KomorenFranc = "KMF";
	
		///<summary>
		///Kongo Franc
		///</summary>
		public const string KongoFranc = "CDF";
	
		///<summary>
		///Koreanische Won
		///</summary>
		public const string KoreanischeWon = "KRW";
	
		///<summary>
		///Kroatische Kuna
		///</summary>
		public const string KroatischeKuna = "HRK";
	
		///<summary>
		///Kuwait Dinar
		///</summary>
		public const string KuwaitDinar = "KWD";
	
		///<summary>
		///Laotische Kip
		///</summary>
		public const string LaotischeKip = "LAK";
	
		///<summary>
		///Lesotho Loti
		///</summary>
		public const string LesothoLoti = "LSL";
	
		///<summary>
		///Lettische Lats (bis 2013)
		///</summary>
		public const string LettischeLatsBis2013 = "LVL";
	
		///<summary>
		///Libanon Pfund
		///</summary>
		public const string LibanonPfund = "LBP";
	
		///<summary>
		///Liberianische Dollar
		///</summary>
		public const string LiberianischeDollar = "LRD";
	
		///<summary>
		///Libyen Dinar
		///</summary>
		public const string LibyenDinar = "LYD";
	
		///<summary>
		///Litauische Litas (bis 2014)
		///</summary>
		public const string LitauischeLitasBis2014 = "LTL";
	
		///<summary>
		///Luxemburgische Franc (bis 2001)
		///</summary>
		public const string LuxemburgischeFrancsBis2001 = "LUF";
	
		///<summary>
		///Macau Pataca
		///</summary>
		public const string MacauPataca = "MOP";
	
		///<summary>
		///Madagaskar Ariary
		///</summary>
		public const string MadagaskarAriary = "MGA";
	
		///<summary>
		///Madagaskar Franc (bis 2004)
		///</summary>
		public const string MadagaskarFrancBis2004 = "MGF";
	
		///<summary>
		///Malawi Kwacha
		///</summary>
		public const string MalawiKwacha = "MWK";
	
		///<summary>
		///Malayische Ringgit
		///</summary>
		public const string MalayischeRinggit = "MYR";
	
		///<summary>
		///Malediven Rufiyaa
		///</summary>
		public const string MaledivenRufiyaa = "MVR";
	
		///<summary>
		///Maltesische Lira (bis 2007)
		///</summary>
		public const string MaltesischeLiraBis2007 = "MTL";
	
		///<summary>
		///Marokkanische Dirham
		///</summary>
		public const string MarokkanischeDirham = "MAD";
	
		///<summary>
		///Mauretanische Ouguiya
		///</summary>
		public const string MauretanischeOuguiya = "MRU";
	
		///<summary>
		///Mauretanische Ouguiya (bis 2018)
		///</summary>
		public const string MauretanischeOuguiyaBis2018 = "MRO";
	
		///<summary>
		///Mauritius Rupie
		///</summary>
		public const string MauritiusRupie = "MUR";
	
		///<summary>
		///Mazedonische Dinar
		///</summary>
		public const string MazedonischeDinar = "MKD";
	
		///<summary>
		///Mexikanische Peso
		///</summary>
		public const string MexikanischePeso = "MXN";
	
		///<summary>
		///Moldawische Leu
		///</summary>
		public const string MoldawischeLeu = "MDL";
	
		///<summary>
		///Mongolische Tugrik
		///</summary>
		public const string MongolischeTugrik = "MNT";
	
		///<summary>
		///Mosambik Metical
		///</summary>
		public const string MosambikMetical = "MZN";
	
		///<summary>
		///Mosambik Metical (bis 2006)
		///</summary>
		public const string MosambikMeticalBis2006 = "MZM";
	
		///<summary>
		///Myanmar Kyat
		///</summary>
		public const string MyanmarKyat = "MMK";
	
		///<summary>
		///Namibia Dollar
		///</summary>
		public const string NamibiaDollar = "NAD";
	
		///<summary>
		///Nepalesische Rupie
		///</summary>
		public const string NepalesischeRupie = "NPR";
	
		///<summary>
		///Neuseeland Dollar
		///</summary>
		public const string NeuseelandDollar = "NZD";
	
		///<summary>
		///Nicaragua Cordoba
		///</summary>
		public const string NicaraguaCordoba = "NIO";
	
		///<summary>
		///Nigeria Naira
		///</summary>
		public const string NigeriaNaira = "NGN";
	
		///<summary>
		///Nordkorea Won
		///</summary>
		public const string NordkoreaWon = "KPW";
	
		///<summary>
		///Norwegische Kronen
		///</summary>
		public const string NorwegischeKronen = "NOK";
	
		///<summary>
		///Oman Rial
		///</summary>
		public const string OmanRial = "OMR";
	
		///<summary>
		///Österreichische Schilling (bis 2001)
		///</summary>
		public const string OEsterreichischeSchillingBis2001 = "ATS";
	
		///<summary>
		///Ost-Karib-Dollar
		///</summary>
		public const string OstKaribikDollar = "XCD";
	
		///<summary>
		///Pakistanische Rupie
		///</summary>
		public const string PakistanischeRupie = "PKR";
	
		///<summary>
		///Panama Balboa
		///</summary>
		public const string PanamaBalboa = "PAB";
	
		///<summary>
		///Papua Kina
		///</summary>
		public const string PapuaKina = "PGK";
	
		///<summary>
		///Paraguay Guarani
		///</summary>
		public const string ParaguayGuarani = "PYG";
	
		///<summary>
		///Peruanische Sol
		///</summary>
		public const string PeruanischeSol = "PEN";
	
		///<summary>
		///Philippinische Peso
		///</summary>
		public const string PhilippinischePeso = "PHP";
	
		///<summary>
		///Polnische Zloty
		///</summary>
		public const string PolnischeZloty = "PLN";
	
		///<summary>
		///Polnische Zloty (bis 1994)
		///</summary>
		public const string PolnischeZlotyBis1994 = "PLZ";
	
		///<summary>
		///Portugiesische Escudos (bis 2001)
		///</summary>
		public const string PortugiesischeEscudosBis2001 = "PTE";
	
		///<summary>
		///Qatar Rial
		///</summary>
		public const string QatarRial = "QAR";
	
		///<summary>
		///Ruanda Franc
		///</summary>
		public const string RuandaFranc = "RWF";
	
		///<summary>
		///Rumäenische Leu
		///</summary>
		public const string RumaenischeLeu = "RON";
	
		///<summary>
		///Rumäenische Leu (bis 2005)
		///</summary>
		public const string RumaenischeLeuBis2005 = "ROL";
	
		///<summary>
		///Russische Rubel
		///</summary>
		public const string RussischeRubel = "RUB";
	
		///<summary>
		///Russische Rubel (bis 1998)
		///</summary>
		public const string RussischeRubelBis1998 = "RUR";
	
		///<summary>
		///Salomon Dollar
		///</summary>
		public const string SalomonDollar = "SBD";
	
		///<summary>
		///Salvador Colon
		///</summary>
		public const string SalvadorColon = "SVC";
	
		///<summary>
		///Sambia Kwacha
		///</summary>
		public const string SambiaKwacha = "ZMW";
	
		///<summary>
		///Sambia Kwacha (bis 2012)
		///</summary>
		public const string SambiaKwachaBis2012 = "ZMK";
	
		///<summary>
		///Samoa Tala
		///</summary>
		public const string SamoaTala = "WST";
	
		///<summary>
		///Sao-Tome Dobra
		///</summary>
		public const string SaoTomeDobra = "STD";
	
		///<summary>
		///Saudische Riyal
		///</summary>
		public const string SaudischeRiyal = "SAR";
	
		///<summary>
		///Schwedische Kronen
		///</summary>
		public const string SchwedischeKronen = "SEK";
	
		///<summary>
		///Schweizer Franken
		///</summary>
		public const string SchweizerFranken = "CHF";
	
		///<summary>
		///Serbische Dinar
		///</summary>
		public const string SerbischeDinar = "RSD";
	
		///<summary>
		///Serbische Dinar (bis 2006)
		///</summary>
		public const string SerbischeDinarBis2006 = "CSD";
	
		///<summary>
		///Seychellen Rupie
		///</summary>
		public const string SeyschellenRupie = "SCR";
	
		///<summary>
		///Sierra Leone
		///</summary>
		public const string SierraLeone = "SLL";
	
		///<summary>
		///Singapur Dollar
		///</summary>
		public const string SingapurDollar = "SGD";
	
		///<summary>
		///Slowakische Krone (bis 2008)
		///</summary>
		public const string SlowakischeKrone = "SKK";
	
		///<summary>
		///Slowenische Tolar (bis 2006)
		///</summary>
		public const string SlowenischeTolarBis2006 = "SIT";
	
		///<summary>
		///Somalia Schilling
		///</summary>
		public const string SomaliSchilling = "SOS";
	
		///<summary>
		///Spanische Pesetas (bis 2001)
		///</summary>
		public const string SpanischePesetasBis2001 = "ESP";
	
		///<summary>
		///Sri-Lanka Rupie
		///</summary>
		public const string SriLankaRupie = "LKR";
	
		///<summary>
		///St. Helena Pfund
		///</summary>
		public const string StHelenaPfund = "SHP";
	
		///<summary>
		///Südafrikanische Rand
		///</summary>
		public const string SuedafrikanischeRand = "ZAR";
	
		///<summary>
		///Sudanesische Dinar (bis 2007)
		///</summary>
		public const string SudanesischeDinarBis2007 = "SDD";
	
		///<summary>
		///Sudanesisches Pfund
		///</summary>
		public const string SudanesischesPfund = "SDG";
	
		///<summary>
		///Südsudanesisches Pfund
		///</summary>
		public const string SuedsudanesischesPfund = "SSP";
	
		///<summary>
		///Suriname Gulden (bis 2003)
		///</summary>
		public const string SurinameGuldenBis2003 = "SRG";
	
		///<summary>
		///Suriname Dollar
		///</summary>
		public const string SurinameDollar = "SRD";
	
		///<summary>
		///Swasiland Lilangeni
		///</summary>
		public const string SwasilandLilangeni = "SZL";
	
		///<summary>
		///Syrische Pfund
		///</summary>
		public const string SyrischePfund = "SYP";
	
		///<summary>
		///Tadschikische Rubel (bis 2000)
		///</summary>
		public const string TadschikischeRubelBis2000 = "TJR";
	
		///<summary>
		///Tadschikische Somoni
		///</summary>
		public const string TadschikischeSomoni = "TJS";
	
		///<summary>
		///Taiwan Dollar
		///</summary>
		public const string TaiwanDollar = "TWD";
	
		///<summary>
		///Tansania Schilling
		///</summary>
		public const string TansaniaSchilling = "TZS";
	
		///<summary>
		///Thailändische Baht
		///</summary>
		public const string ThailaendischeBaht = "THB";
	
		///<summary>
		///Tonga Pa&apos;Anga
		///</summary>
		public const string TongaPaAnga = "TOP";
	
		///<summary>
		///Trinidad u. Tobago Dollar
		///</summary>
		public const string TrinidadUTobagoDollar = "TTD";
	
		///<summary>
		///Tschechische Kronen
		///</summary>
		public const string TschechischeKronen = "CZK";
	
		///<summary>
		///Tunesische Dinar
		///</summary>
		public const string TunesischeDinar = "TND";
	
		///<summary>
		///Türkische Lira
		///</summary>
		public const string TuerkischeLira = "TRY";
	
		///<summary>
		///Türkische Lira (bis 2004)
		///</summary>
		public const string TuerkischeLiraBis2004 = "TRL";
	
		///<summary>
		///Turkmenische Manat
		///</summary>
		public const string TurkmenischeManat = "TMT";
	
		///<summary>
		///Turkmenische Manat (bis 2008)
		///</summary>
		public const string TurkmenischeManatBis2008 = "TMM";
	
		///<summary>
		///Uganda Schilling
		///</summary>
		public const string UgandaSchilling = "UGX";
	
		///<summary>
		///Ukrainische Hryvnia
		///</summary>
		public const string UkrainischeHryvnia = "UAH";
	
		///<summary>
		///Ungarische Forint
		///</summary>
		public const string UngarischeForint = "HUF";
	
		///<summary>
		///Uruguay Peso
		///</summary>
		public const string UruguayPeso = "UYU";
	
		///<summary>
		///Usbekische Sum
		///</summary>
		public const string UsbekischeSum = "UZS";
	
		///<summary>
		///US-Dollar
		///</summary>
		public const string USDollar = "USD";
	
		///<summary>
		///Vanuatu Vatu
		///</summary>
		public const string VanuataVatu = "VUV";
	
		///<summary>
		///Venezuela Bolivar (bis 2007)
		///</summary>
		public const string VenezuelaBolivarBis2007 = "VEB";
	
		///<summary>
		///Venezuela Bolívar (bis 2018)
		///</summary>
		public const string VenezuelaBolivarFuerteBis2018 = "VEF";
	
		///<summary>
		///Venezuela Bolívar Soberano
		///</summary>
		public const string VenezuelaBolívarSoberano = "VES";
	
		///<summary>
		///Vereinigte Arabische Emirate Dirham
		///</summary>
		public const string VereinigteArabischeEmirateDirham = "AED";
	
		///<summary>
		///Vietnam Dong
		///</summary>
		public const string VietnamDong = "VND";
	
		///<summary>
		///Zaire (bis 1997)
		///</summary>
		public const string ZaireBis1997 = "ZRN";
	
		///<summary>
		///Zimbabwe-Dollar (Revaluation)
		///</summary>
		public const string ZimbabweDollar = "ZWR";
	
		///<summary>
		///Zimbabwe-Dollar (bis 2008)
		///</summary>
		public const string ZimbabweDollarBis2008 = "ZWD";
	
		///<summary>
		///Zypriotische Pfund (bis 2008)
		///</summary>
		public const string ZypriotischePfundBis2008 = "CYP";
    }
}
