using System.CodeDom.Compiler;

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00001Beraternummer
    {
        public const int Id = 1;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00002Mandantennummer
    {
        public const int Id = 2;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00003Datum
    {
        public const int Id = 3;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00004Nationalitaetsk
    {
        public const int Id = 4;
        
        public const string Afghanistan = "AFG";
        
        public const string AEgypten = "ET";
        
        public const string AOlandinseln = "AX";
        
        public const string Albanien = "AL";
        
        public const string Algerien = "DZ";
        
        public const string AmerikanischeJungferninseln = "AJ";
        
        public const string AmerikanischeUEberseeinselnKleinere = "UM";
        
        public const string AmerikanischSamoa = "AS";
        
        public const string Andorra = "AND";
        
        public const string Angola = "AGO";
        
        public const string Anguilla = "ANG";
        
        public const string Antarktis = "AT";
        
        public const string AntiguaUndBarbuda = "ANT";
        
        public const string AEquatorialguinea = "AQU";
        
        public const string Argentinien = "RA";
        
        public const string Armenien = "ARM";
        
        public const string Aruba = "AW";
        
        public const string Aserbaidschan = "ASE";
        
        public const string AEthiopien = "ETH";
        
        public const string Australien = "AUS";
        
        public const string Bahamas = "BS";
        
        public const string Bahrain = "BRN";
        
        public const string Bangladesch = "BD";
        
        public const string Barbados = "BDS";
        
        public const string Belarus = "BY";
        
        public const string Belgien = "B";
        
        public const string Belize = "BH";
        
        public const string Benin = "DY";
        
        public const string Bermuda = "BER";
        
        public const string Bhutan = "BHT";
        
        public const string BolivienPlurinationalerStaat = "BOL";
        
        public const string BonaireStEustatiusUndSaba = "BES";
        
        public const string BosnienUndHerzegowina = "BIH";
        
        public const string Botsuana = "RB";
        
        public const string Bouvetinsel = "BV";
        
        public const string Brasilien = "BR";
        
        public const string BritischeJungferninseln = "BJ";
        
        public const string BritischesTerritoriumImIndischenOzean = "IO";
        
        public const string BruneiDarussalam = "BRU";
        
        public const string Bulgarien = "BG";
        
        public const string BurkinaFaso = "HV";
        
        public const string Burundi = "RU";
        
        public const string Chile = "RCH";
        
        public const string China = "TJ";
        
        public const string Cookinseln = "COI";
        
        public const string CostaRica = "CR";
        
        public const string CoteDIvoire = "CI";
        
        public const string Curaçao = "CW";
        
        public const string Daenemark = "DK";
        
        public const string Deutschland = "D";
        
        public const string Dominica = "WD";
        
        public const string DominikanischeRepublik = "DOM";
        
        public const string Dschibuti = "DSC";
        
        public const string Ecuador = "EC";
        
        public const string ElSalvador = "ES";
        
        public const string Eritrea = "ERI";
        
        public const string Estland = "EST";
        
        public const string Falklandinseln = "FAL";
        
        public const string Faeroeer = "FR";
        
        public const string Fidschi = "FJI";
        
        public const string Finnland = "FIN";
        
        public const string Frankreich = "F";
        
        public const string FranzoesischeSuedUndAntarktisgebiete = "TF";
        
        public const string FranzoesischGuayana = "FG";
        
        public const string FranzoesischPolynesien = "FP";
        
        public const string Gabun = "GAB";
        
        public const string Gambia = "WAG";
        
        public const string Georgien = "GEO";
        
        public const string Ghana = "GH";
        
        public const string Gibraltar = "GIB";
        
        public const string Grenada = "WG";
        
        public const string Griechenland = "GR";
        
        public const string GroSSbritannien = "GB";
        
        public const string Groenland = "GRO";
        
        public const string Guadeloupe = "GUA";
        
        public const string Guam = "GUM";
        
        public const string Guatemala = "GCA";
        
        public const string Guernsey = "GG";
        
        public const string Guinea = "RG";
        
        public const string GuineaBissau = "GUB";
        
        public const string Guyana = "GUY";
        
        public const string Haiti = "RH";
        
        public const string HeardUndMcDonaldinseln = "HM";
        
        public const string Honduras = "HCA";
        
        public const string Hongkong = "HOK";
        
        public const string Indien = "IND";
        
        public const string Indonesien = "RI";
        
        public const string InselMan = "MAN";
        
        public const string Irak = "IRQ";
        
        public const string Iran = "IR";
        
        public const string Irland = "IRL";
        
        public const string Island = "IS";
        
        public const string Israel = "IL";
        
        public const string Italien = "I";
        
        public const string Jamaika = "JA";
        
        public const string Japan = "J";
        
        public const string Jemen = "YEM";
        
        public const string Jersey = "JE";
        
        public const string Jordanien = "JOR";
        
        public const string Kaimaninseln = "KAI";
        
        public const string Kambodscha = "K";
        
        public const string Kamerun = "CAM";
        
        public const string Kanada = "CDN";
        
        public const string KapVerde = "CV";
        
        public const string Kasachstan = "KAS";
        
        public const string Katar = "QAT";
        
        public const string Kenia = "EAK";
        
        public const string Kirgisistan = "KIS";
        
        public const string Kiribati = "KIB";
        
        public const string Kokosinseln = "CC";
        
        public const string Kolumbien = "CO";
        
        public const string Komoren = "KOM";
        
        public const string Kongo = "RCB";
        
        public const string KongoDemokratischeRepublik = "ZRE";
        
        public const string KoreaDemokratischeVolksrepublik = "KOR";
        
        public const string KoreaRepublik = "ROK";
        
        public const string Kosovo = "KOS";
        
        public const string Kroatien = "HR";
        
        public const string Kuba = "C";
        
        public const string Kuwait = "KWT";
        
        public const string LaosDemokratischeVolksrepublik = "LAO";
        
        public const string Lesotho = "LS";
        
        public const string Lettland = "LV";
        
        public const string Libanon = "RL";
        
        public const string Liberia = "LB";
        
        public const string Libyen = "LAR";
        
        public const string Liechtenstein = "FL";
        
        public const string Litauen = "LT";
        
        public const string Luxemburg = "L";
        
        public const string Macau = "MAC";
        
        public const string Madagaskar = "RM";
        
        public const string Malawi = "MW";
        
        public const string Malaysia = "MAL";
        
        public const string Malediven = "BIO";
        
        public const string Mali = "RMM";
        
        public const string Malta = "M";
        
        public const string Marokko = "MA";
        
        public const string Marshallinseln = "MAR";
        
        public const string Martinique = "MAT";
        
        public const string Mauretanien = "RIM";
        
        public const string Mauritius = "MS";
        
        public const string Mayotte = "MAY";
        
        public const string Mazedonien = "MK";
        
        public const string Mexiko = "MEX";
        
        public const string MikronesienFoederierteStaatenVon = "MIK";
        
        public const string Moldawien = "MD";
        
        public const string Monaco = "MC";
        
        public const string Mongolei = "MON";
        
        public const string Montenegro = "MNE";
        
        public const string Montserrat = "MOT";
        
        public const string Mosambik = "MOZ";
        
        public const string Myanmar = "MYA";
        
        public const string Namibia = "SWA";
        
        public const string Nauru = "NAU";
        
        public const string Nepal = "NEP";
        
        public const string Neukaledonien = "NKA";
        
        public const string Neuseeland = "NZ";
        
        public const string Nicaragua = "NIC";
        
        public const string Niederlande = "NL";
        
        public const string NiederlaendischeAntillenBis2010 = "NLA";
        
        public const string Niger = "RN";
        
        public const string Nigeria = "WAN";
        
        public const string Niue = "NIU";
        
        public const string NoerdlicheMarianen = "NMA";
        
        public const string Norfolkinsel = "NF";
        
        public const string Norwegen = "N";
        
        public const string Oman = "MAO";
        
        public const string OEsterreich = "A";
        
        public const string Pakistan = "PK";
        
        public const string PalaestinensischeGebiete = "PSE";
        
        public const string Palau = "PAL";
        
        public const string Panama = "PA";
        
        public const string PapuaNeuguinea = "PNG";
        
        public const string Paraguay = "PY";
        
        public const string Peru = "PE";
        
        public const string Philippinen = "RP";
        
        public const string Pitcairninseln = "PIT";
        
        public const string Polen = "PL";
        
        public const string Portugal = "P";
        
        public const string PuertoRico = "PRI";
        
        public const string Réunion = "REU";
        
        public const string Ruanda = "RWA";
        
        public const string Rumaenien = "RO";
        
        public const string Russland = "RUS";
        
        public const string Salomonen = "SOL";
        
        public const string Sambia = "Z";
        
        public const string Samoa = "WS";
        
        public const string SanMarino = "RSM";
        
        public const string SaoToméUndPrincipe = "STP";
        
        public const string SaudiArabien = "SAU";
        
        public const string Schweden = "S";
        
        public const string Schweiz = "CH";
        
        public const string Senegal = "SN";
        
        public const string Serbien = "SRB";
        
        public const string SerbienUndMontenegroBis2006 = "YU";
        
        public const string Seychellen = "SY";
        
        public const string SierraLeone = "WAL";
        
        public const string Simbabwe = "ZW";
        
        public const string Singapur = "SGP";
        
        public const string Slowakei = "SK";
        
        public const string Slowenien = "SLO";
        
        public const string Somalia = "SP";
        
        public const string Spanien = "E";
        
        public const string SriLanka = "CL";
        
        public const string StBarthélemy = "BL";
        
        public const string StHelenaAscensionUndTristanDaCunha = "HEL";
        
        public const string StKittsUndNevis = "SCN";
        
        public const string StLucia = "WL";
        
        public const string StMartinFranzoesischerTeil = "MF";
        
        public const string StMartinNiederlaendischerTeil = "SX";
        
        public const string StPierreUndMiquelon = "PIE";
        
        public const string StVincentUndDieGrenadinen = "WV";
        
        public const string Suedafrika = "ZA";
        
        public const string Sudan = "SUD";
        
        public const string SuedgeorgienUndDieSuedlichenSandwichinseln = "GS";
        
        public const string Suedsudan = "SSD";
        
        public const string Suriname = "SME";
        
        public const string SvalbardUndJanMayen = "SJ";
        
        public const string Swasiland = "SD";
        
        public const string SyrienArabischeRepublik = "SYR";
        
        public const string Tadschikistan = "TAD";
        
        public const string Taiwan = "RC";
        
        public const string TansaniaVereinigteRepublik = "EAT";
        
        public const string Thailand = "T";
        
        public const string TimorLeste = "TLS";
        
        public const string Togo = "TG";
        
        public const string Tokelau = "TOK";
        
        public const string Tonga = "TON";
        
        public const string TrinidadUndTobago = "TT";
        
        public const string Tschad = "CHD";
        
        public const string TschechischeRepublik = "CZ";
        
        public const string Tunesien = "TN";
        
        public const string Tuerkei = "TR";
        
        public const string Turkmenistan = "TUR";
        
        public const string TurksUndCaicosinseln = "TUC";
        
        public const string Tuvalu = "TUV";
        
        public const string Uganda = "EAU";
        
        public const string Ukraine = "UA";
        
        public const string Ungarn = "H";
        
        public const string Uruguay = "ROU";
        
        public const string Usbekistan = "USB";
        
        public const string Vanuatu = "VAN";
        
        public const string Vatikanstadt = "V";
        
        public const string VenezuelaBolivarischeRepublik = "YV";
        
        public const string VereinigteArabischeEmirate = "UAE";
        
        public const string VereinigteStaatenVonAmerika = "USA";
        
        public const string Vietnam = "VN";
        
        public const string WallisUndFutuna = "WF";
        
        public const string Weihnachtsinsel = "CX";
        
        public const string Westsahara = "EH";
        
        public const string ZentralafrikanischeRepublik = "RCA";
        
        public const string Zypern = "CY";
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00005Nationalitaets1
    {
        public const int Id = 5;
        
        public const string Afghanistan = "AF";
        
        public const string AEgypten = "EG";
        
        public const string AOlandinseln = "AX";
        
        public const string Albanien = "AL";
        
        public const string Algerien = "DZ";
        
        public const string AmerikanischeJungferninseln = "VI";
        
        public const string AmerikanischeUEberseeinselnKleinere = "UM";
        
        public const string AmerikanischSamoa = "AS";
        
        public const string Andorra = "AD";
        
        public const string Angola = "AO";
        
        public const string Anguilla = "AI";
        
        public const string Antarktis = "AQ";
        
        public const string AntiguaUndBarbuda = "AG";
        
        public const string AEquatorialguinea = "GQ";
        
        public const string Argentinien = "AR";
        
        public const string Armenien = "AM";
        
        public const string Aruba = "AW";
        
        public const string Aserbaidschan = "AZ";
        
        public const string AEthiopien = "ET";
        
        public const string Australien = "AU";
        
        public const string Bahamas = "BS";
        
        public const string Bahrain = "BH";
        
        public const string Bangladesch = "BD";
        
        public const string Barbados = "BB";
        
        public const string Belarus = "BY";
        
        public const string Belgien = "BE";
        
        public const string Belize = "BZ";
        
        public const string Benin = "BJ";
        
        public const string Bermuda = "BM";
        
        public const string Bhutan = "BT";
        
        public const string BolivienPlurinationalerStaat = "BO";
        
        public const string BonaireStEustatiusUndSaba = "BQ";
        
        public const string BosnienUndHerzegowina = "BA";
        
        public const string Botsuana = "BW";
        
        public const string Bouvetinsel = "BV";
        
        public const string Brasilien = "BR";
        
        public const string BritischeJungferninseln = "VG";
        
        public const string BritischesTerritoriumImIndischenOzean = "IO";
        
        public const string BruneiDarussalam = "BN";
        
        public const string Bulgarien = "BG";
        
        public const string BurkinaFaso = "BF";
        
        public const string Burundi = "BI";
        
        public const string Chile = "CL";
        
        public const string China = "CN";
        
        public const string Cookinseln = "CK";
        
        public const string CostaRica = "CR";
        
        public const string CoteDIvoire = "CI";
        
        public const string Curaçao = "CW";
        
        public const string Daenemark = "DK";
        
        public const string Deutschland = "DE";
        
        public const string Dominica = "DM";
        
        public const string DominikanischeRepublik = "DO";
        
        public const string Dschibuti = "DJ";
        
        public const string Ecuador = "EC";
        
        public const string ElSalvador = "SV";
        
        public const string Eritrea = "ER";
        
        public const string Estland = "EE";
        
        public const string Falklandinseln = "FK";
        
        public const string Faeroeer = "FO";
        
        public const string Fidschi = "FJ";
        
        public const string Finnland = "FI";
        
        public const string Frankreich = "FR";
        
        public const string FranzoesischeSuedUndAntarktisgebiete = "TF";
        
        public const string FranzoesischGuayana = "GF";
        
        public const string FranzoesischPolynesien = "PF";
        
        public const string Gabun = "GA";
        
        public const string Gambia = "GM";
        
        public const string Georgien = "GE";
        
        public const string Ghana = "GH";
        
        public const string Gibraltar = "GI";
        
        public const string Grenada = "GD";
        
        public const string Griechenland = "GR";
        
        public const string Groenland = "GL";
        
        public const string GroSSbritannien = "GB";
        
        public const string Guadeloupe = "GP";
        
        public const string Guam = "GU";
        
        public const string Guatemala = "GT";
        
        public const string Guernsey = "GG";
        
        public const string Guinea = "GN";
        
        public const string GuineaBissau = "GW";
        
        public const string Guyana = "GY";
        
        public const string Haiti = "HT";
        
        public const string HeardUndMcDonaldinseln = "HM";
        
        public const string Honduras = "HN";
        
        public const string Hongkong = "HK";
        
        public const string Indien = "IN";
        
        public const string Indonesien = "ID";
        
        public const string InselMan = "IM";
        
        public const string Irak = "IQ";
        
        public const string Iran = "IR";
        
        public const string Irland = "IE";
        
        public const string Island = "IS";
        
        public const string Israel = "IL";
        
        public const string Italien = "IT";
        
        public const string Jamaika = "JM";
        
        public const string Japan = "JP";
        
        public const string Jemen = "YE";
        
        public const string Jersey = "JE";
        
        public const string Jordanien = "JO";
        
        public const string Kaimaninseln = "KY";
        
        public const string Kambodscha = "KH";
        
        public const string Kamerun = "CM";
        
        public const string Kanada = "CA";
        
        public const string KapVerde = "CV";
        
        public const string Kasachstan = "KZ";
        
        public const string Katar = "QA";
        
        public const string Kenia = "KE";
        
        public const string Kirgisistan = "KG";
        
        public const string Kiribati = "KI";
        
        public const string Kokosinseln = "CC";
        
        public const string Kolumbien = "CO";
        
        public const string Komoren = "KM";
        
        public const string Kongo = "CG";
        
        public const string KongoDemokratischeRepublik = "CD";
        
        public const string KoreaDemokratischeVolksrepublik = "KP";
        
        public const string KoreaRepublik = "KR";
        
        public const string Kosovo = "XK";
        
        public const string Kroatien = "HR";
        
        public const string Kuba = "CU";
        
        public const string Kuwait = "KW";
        
        public const string LaosDemokratischeVolksrepublik = "LA";
        
        public const string Lesotho = "LS";
        
        public const string Lettland = "LV";
        
        public const string Libanon = "LB";
        
        public const string Liberia = "LR";
        
        public const string Libyen = "LY";
        
        public const string Liechtenstein = "LI";
        
        public const string Litauen = "LT";
        
        public const string Luxemburg = "LU";
        
        public const string Macau = "MO";
        
        public const string Madagaskar = "MG";
        
        public const string Malawi = "MW";
        
        public const string Malaysia = "MY";
        
        public const string Malediven = "MV";
        
        public const string Mali = "ML";
        
        public const string Malta = "MT";
        
        public const string Marokko = "MA";
        
        public const string Marshallinseln = "MH";
        
        public const string Martinique = "MQ";
        
        public const string Mauretanien = "MR";
        
        public const string Mauritius = "MU";
        
        public const string Mayotte = "YT";
        
        public const string Mazedonien = "MK";
        
        public const string Mexiko = "MX";
        
        public const string MikronesienFoederierteStaatenVon = "FM";
        
        public const string Moldawien = "MD";
        
        public const string Monaco = "MC";
        
        public const string Mongolei = "MN";
        
        public const string Montenegro = "ME";
        
        public const string Montserrat = "MS";
        
        public const string Mosambik = "MZ";
        
        public const string Myanmar = "MM";
        
        public const string Namibia = "NA";
        
        public const string Nauru = "NR";
        
        public const string Nepal = "NP";
        
        public const string Neukaledonien = "NC";
        
        public const string Neuseeland = "NZ";
        
        public const string Nicaragua = "NI";
        
        public const string Niederlande = "NL";
        
        public const string NiederlaendischeAntillenBis2010 = "AN";
        
        public const string Niger = "NE";
        
        public const string Nigeria = "NG";
        
        public const string Niue = "NU";
        
        public const string NoerdlicheMarianen = "MP";
        
        public const string Norfolkinsel = "NF";
        
        public const string Norwegen = "NO";
        
        public const string Oman = "OM";
        
        public const string OEsterreich = "AT";
        
        public const string Pakistan = "PK";
        
        public const string PalaestinensischeGebiete = "PS";
        
        public const string Palau = "PW";
        
        public const string Panama = "PA";
        
        public const string PapuaNeuguinea = "PG";
        
        public const string Paraguay = "PY";
        
        public const string Peru = "PE";
        
        public const string Philippinen = "PH";
        
        public const string Pitcairninseln = "PN";
        
        public const string Polen = "PL";
        
        public const string Portugal = "PT";
        
        public const string PuertoRico = "PR";
        
        public const string Réunion = "RE";
        
        public const string Ruanda = "RW";
        
        public const string Rumaenien = "RO";
        
        public const string Russland = "RU";
        
        public const string Salomonen = "SB";
        
        public const string Sambia = "ZM";
        
        public const string Samoa = "WS";
        
        public const string SanMarino = "SM";
        
        public const string SaoToméUndPrincipe = "ST";
        
        public const string SaudiArabien = "SA";
        
        public const string Schweden = "SE";
        
        public const string Schweiz = "CH";
        
        public const string Senegal = "SN";
        
        public const string Serbien = "RS";
        
        public const string SerbienUndMontenegroBis2006 = "CS";
        
        public const string Seychellen = "SC";
        
        public const string SierraLeone = "SL";
        
        public const string Simbabwe = "ZW";
        
        public const string Singapur = "SG";
        
        public const string Slowakei = "SK";
        
        public const string Slowenien = "SI";
        
        public const string Somalia = "SO";
        
        public const string Spanien = "ES";
        
        public const string SriLanka = "LK";
        
        public const string StBarthélemy = "BL";
        
        public const string StHelenaAscensionUndTristanDaCunha = "SH";
        
        public const string StKittsUndNevis = "KN";
        
        public const string StLucia = "LC";
        
        public const string StMartinFranzoesischerTeil = "MF";
        
        public const string StMartinNiederlaendischerTeil = "SX";
        
        public const string StPierreUndMiquelon = "PM";
        
        public const string StVincentUndDieGrenadinen = "VC";
        
        public const string Suedafrika = "ZA";
        
        public const string Sudan = "SD";
        
        public const string SuedgeorgienUndDieSuedlichenSandwichinseln = "GS";
        
        public const string Suedsudan = "SS";
        
        public const string Suriname = "SR";
        
        public const string SvalbardUndJanMayen = "SJ";
        
        public const string Swasiland = "SZ";
        
        public const string SyrienArabischeRepublik = "SY";
        
        public const string Tadschikistan = "TJ";
        
        public const string Taiwan = "TW";
        
        public const string TansaniaVereinigteRepublik = "TZ";
        
        public const string Thailand = "TH";
        
        public const string TimorLeste = "TL";
        
        public const string Togo = "TG";
        
        public const string Tokelau = "TK";
        
        public const string Tonga = "TO";
        
        public const string TrinidadUndTobago = "TT";
        
        public const string Tschad = "TD";
        
        public const string TschechischeRepublik = "CZ";
        
        public const string Tunesien = "TN";
        
        public const string Tuerkei = "TR";
        
        public const string Turkmenistan = "TM";
        
        public const string TurksUndCaicosinseln = "TC";
        
        public const string Tuvalu = "TV";
        
        public const string Uganda = "UG";
        
        public const string Ukraine = "UA";
        
        public const string Ungarn = "HU";
        
        public const string Uruguay = "UY";
        
        public const string Usbekistan = "UZ";
        
        public const string Vanuatu = "VU";
        
        public const string Vatikanstadt = "VA";
        
        public const string VenezuelaBolivarischeRepublik = "VE";
        
        public const string VereinigteArabischeEmirate = "AE";
        
        public const string VereinigteStaatenVonAmerika = "US";
        
        public const string Vietnam = "VN";
        
        public const string WallisUndFutuna = "WF";
        
        public const string Weihnachtsinsel = "CX";
        
        public const string Westsahara = "EH";
        
        public const string ZentralafrikanischeRepublik = "CF";
        
        public const string Zypern = "CY";
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00006Eulaenderkennze
    {
        public const int Id = 6;
        
        public const string Belgien = "BE";
        
        public const string Bulgarien = "BG";
        
        public const string Daenemark = "DK";
        
        public const string Deutschland = "DE";
        
        public const string Estland = "EE";
        
        public const string Finnland = "FI";
        
        public const string Frankreich = "FR";
        
        public const string Griechenland = "EL";
        
        public const string GroSSbritannien = "GB";
        
        public const string Irland = "IE";
        
        public const string Italien = "IT";
        
        public const string Kroatien = "HR";
        
        public const string Lettland = "LV";
        
        public const string Litauen = "LT";
        
        public const string Luxemburg = "LU";
        
        public const string Malta = "MT";
        
        public const string Niederlande = "NL";
        
        public const string OEsterreich = "AT";
        
        public const string Polen = "PL";
        
        public const string Portugal = "PT";
        
        public const string Rumaenien = "RO";
        
        public const string Schweden = "SE";
        
        public const string Slowakei = "SK";
        
        public const string Slowenien = "SI";
        
        public const string Spanien = "ES";
        
        public const string TschechischeRepublik = "CZ";
        
        public const string Ungarn = "HU";
        
        public const string Zypern = "CY";
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00007Branchenschlues
    {
        public const int Id = 7;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00008Adelstitel
    {
        public const int Id = 8;
        
        public const string Baron = "Baron";
        
        public const string Baronesse = "Baronesse";
        
        public const string Baronin = "Baronin";
        
        public const string Brand = "Brand";
        
        public const string Condesa = "Condesa";
        
        public const string Earl = "Earl";
        
        public const string Edle = "Edle";
        
        public const string Edler = "Edler";
        
        public const string Erbgraf = "Erbgraf";
        
        public const string Erbprinz = "Erbprinz";
        
        public const string Freifrau = "Freifrau";
        
        public const string Freiherr = "Freiherr";
        
        public const string Freiin = "Freiin";
        
        public const string Fuerst = "Fürst";
        
        public const string Fuerstin = "Fürstin";
        
        public const string Graefin = "Gräfin";
        
        public const string Graf = "Graf";
        
        public const string GroSSherzog = "Großherzog";
        
        public const string GroSSherzogin = "Großherzogin";
        
        public const string Herzog = "Herzog";
        
        public const string Herzogin = "Herzogin";
        
        public const string Landgraefin = "Landgräfin";
        
        public const string Landgraf = "Landgraf";
        
        public const string Marques = "Marques";
        
        public const string Marquis = "Marquis";
        
        public const string Marschall = "Marschall";
        
        public const string Ostoja = "Ostoja";
        
        public const string Prinz = "Prinz";
        
        public const string Prinzessin = "Prinzessin";
        
        public const string Reichsgraefin = "Reichsgräfin";
        
        public const string Reichsgraf = "Reichsgraf";
        
        public const string Ritter = "Ritter";
        
        public const string Truchsess = "Truchsess";
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00009Adressart
    {
        public const int Id = 9;
        
        public const string StraSSenadresse = "STR";
        
        public const string Postfachadresse = "PF";
        
        public const string GroSSkundenadresse = "GK";
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00010Akademischergr
    {
        public const int Id = 10;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00011Bankkontonummer
    {
        public const int Id = 11;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00012Ortsname
    {
        public const int Id = 12;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00013Postfach
    {
        public const int Id = 13;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00014Vornamenatuerl
    {
        public const int Id = 14;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00015Nachnamenatuer
    {
        public const int Id = 15;
    }
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00016Namebetrieb
    {
        public const int Id = 16;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00017Bankleitzahlde
    {
        public const int Id = 17;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00018Umsatzsteuerart
    {
        public const int Id = 18;
        
        public const char KeineUmsatzsteuerrechnung = 'A';
        
        public const char SollVersteuerungMitUStVA = 'B';
        
        public const char SollVersteuerungMitUStVAAufAbruf = 'C';
        
        public const char IstVersteuerungMitUStVA = 'D';
        
        public const char IstVersteuerungMitUStVAAufAbruf = 'E';
        
        public const char SollVersteuerungMitUStVAMonatlich = 'G';
        
        public const char IstVersteuerungMitUStVAMonatlich = 'H';
        
        public const char SollVersteuerungMitUStVAVierteljaehrlich = 'K';
        
        public const char IstVersteuerungMitUStVAVierteljaehrlich = 'L';
        
        public const char PauschalierungAufAbruf = 'M';
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00019Zuordnungstabel
    {
        public const int Id = 19;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00020Auswertungssteu
    {
        public const int Id = 20;
    }
    
    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00021Wirtschaftsjahr
    {
        public const int Id = 21;
    }
}
