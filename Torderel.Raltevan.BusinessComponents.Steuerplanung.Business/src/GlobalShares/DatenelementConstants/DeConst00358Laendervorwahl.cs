namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Ländervorwahl
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00358Laendervorwahl
	{
		/// <summary>
		/// Id Ländervorwahl
		/// </summary>
		public const int Id = 358;
	
		/// <summary>
		/// Afghanistan
		/// </summary>
		public const string Afghanistan = "93";
		/// <summary>
		/// AEgypten
		/// </summary>
		public const string AEgypten = "20";
		/// <summary>
		/// Albanien
		/// </summary>
		public const string Albanien = "355";
		/// <summary>
		/// Algerien
		/// </summary>
		public const string Algerien = "213";
		/// <summary>
		/// Amerikanische Jungferninseln
		/// </summary>
		public const string AmerikanischeJungferninseln = "1340";
		/// <summary>
		/// Amerikanisch-Samoa
		/// </summary>
		public const string AmerikanischSamoa = "1684";
		/// <summary>
		/// Andorra
		/// </summary>
		public const string Andorra = "376";
		/// <summary>
		/// Angola
		/// </summary>
		public const string Angola = "244";
		/// <summary>
		/// Anguilla
		/// </summary>
		public const string Anguilla = "1264";
		/// <summary>
		/// Antigua und Barbuda
		/// </summary>
		public const string AntiguaUndBarbuda = "1268";
		/// <summary>
		/// Äquatorialguinea
		/// </summary>
		public const string AEquatorialguinea = "240";
		/// <summary>
		/// Argentinien
		/// </summary>
		public const string Argentinien = "54";
		/// <summary>
		/// Armenien
		/// </summary>
		public const string Armenien = "374";
		/// <summary>
		/// Aruba
		/// </summary>
		public const string Aruba = "297";
		/// <summary>
		/// Ascension
		/// </summary>
		public const string Ascension = "247";
		/// <summary>
		/// Aserbaidschan
		/// </summary>
		public const string Aserbaidschan = "994";
		/// <summary>
		/// Äthiopien
		/// </summary>
		public const string AEthiopien = "251";
		/// <summary>
		/// Australien
		/// </summary>
		public const string Australien = "61";
		/// <summary>
		/// Australische Aussengebiete
		/// </summary>
		public const string AustralischeAuSSengebiete = "672";
		/// <summary>
		/// Bahamas
		/// </summary>
		public const string Bahamas = "1242";
		/// <summary>
		/// Bahrain
		/// </summary>
		public const string Bahrain = "973";
		/// <summary>
		/// Bangladesch
		/// </summary>
		public const string Bangladesch = "880";
		/// <summary>
		/// Barbados
		/// </summary>
		public const string Barbados = "1246";
		/// <summary>
		/// Belarus
		/// </summary>
		public const string Belarus = "375";
		/// <summary>
		/// Belgien
		/// </summary>
		public const string Belgien = "32";
		/// <summary>
		/// Belize
		/// </summary>
		public const string Belize = "501";
		/// <summary>
		/// Benin
		/// </summary>
		public const string Benin = "229";
		/// <summary>
		/// Bermuda
		/// </summary>
		public const string Bermuda = "1441";
		/// <summary>
		/// Bhutan
		/// </summary>
		public const string Bhutan = "975";
		/// <summary>
		/// Bolivien
		/// </summary>
		public const string Bolivien = "591";
		/// <summary>
		/// Bosnien und Herzegowina
		/// </summary>
		public const string BosnienUndHerzegowina = "387";
		/// <summary>
		/// Botsuana
		/// </summary>
		public const string Botsuana = "267";
		/// <summary>
		/// Brasilien
		/// </summary>
		public const string Brasilien = "55";
		/// <summary>
		/// Britische Jungferninseln
		/// </summary>
		public const string BritischeJungferninseln = "1284";
		/// <summary>
		/// Britisches Territorium im Indischen Ozean
		/// </summary>
		public const string BritischesTerritoriumImIndischenOzean = "246";
		/// <summary>
		/// Brunei Darussalam
		/// </summary>
		public const string BruneiDarussalam = "673";
		/// <summary>
		/// Bulgarien
		/// </summary>
		public const string Bulgarien = "359";
		/// <summary>
		/// Burkina Faso
		/// </summary>
		public const string BurkinaFaso = "226";
		/// <summary>
		/// Burundi
		/// </summary>
		public const string Burundi = "257";
		/// <summary>
		/// Chile
		/// </summary>
		public const string Chile = "56";
		/// <summary>
		/// China, Volksrepublik
		/// </summary>
		public const string China = "86";
		/// <summary>
		/// Cookinseln
		/// </summary>
		public const string Cookinseln = "682";
		/// <summary>
		/// Costa Rica
		/// </summary>
		public const string CostaRica = "506";
		/// <summary>
		/// Côte d'Ivoire
		/// </summary>
		public const string CoteDIvoire = "225";
		/// <summary>
		/// Dänemark
		/// </summary>
		public const string Daenemark = "45";
		/// <summary>
		/// Deutschland
		/// </summary>
		public const string Deutschland = "49";
		/// <summary>
		/// Dominica
		/// </summary>
		public const string Dominica = "1767";
		/// <summary>
		/// Dominikanische Republik
		/// </summary>
		public const string DominikanischeRepublik = "1809";
		/// <summary>
		/// Dschibuti
		/// </summary>
		public const string Dschibuti = "253";
		/// <summary>
		/// Ecuador
		/// </summary>
		public const string Ecuador = "593";
		/// <summary>
		/// El Salvador
		/// </summary>
		public const string ElSalvador = "503";
		/// <summary>
		/// Eritrea
		/// </summary>
		public const string Eritrea = "291";
		/// <summary>
		/// Estland
		/// </summary>
		public const string Estland = "372";
		/// <summary>
		/// Falklandinseln
		/// </summary>
		public const string Falklandinseln = "500";
		/// <summary>
		/// Faeroeer
		/// </summary>
		public const string Faeroeer = "298";
		/// <summary>
		/// Fidschi
		/// </summary>
		public const string Fidschi = "679";
		/// <summary>
		/// Finnland
		/// </summary>
		public const string Finnland = "358";
		/// <summary>
		/// Frankreich
		/// </summary>
		public const string Frankreich = "33";
		/// <summary>
		/// Französische Süd- und Antarktisgebiete
		/// </summary>
		public const string FranzoesischeSuedUndAntarktisgebiete = "262";
		/// <summary>
		/// Französisch-Guayana
		/// </summary>
		public const string FranzoesischGuayana = "594";
		/// <summary>
		/// Französisch-Polynesien
		/// </summary>
		public const string FranzoesischPolynesien = "689";
		/// <summary>
		/// Gabun
		/// </summary>
		public const string Gabun = "241";
		/// <summary>
		/// Gambia
		/// </summary>
		public const string Gambia = "220";
		/// <summary>
		/// Georgien
		/// </summary>
		public const string Georgien = "995";
		/// <summary>
		/// Ghana
		/// </summary>
		public const string Ghana = "233";
		/// <summary>
		/// Gibraltar
		/// </summary>
		public const string Gibraltar = "350";
		/// <summary>
		/// Grenada
		/// </summary>
		public const string Grenada = "1473";
		/// <summary>
		/// Griechenland
		/// </summary>
		public const string Griechenland = "30";
		/// <summary>
		/// Groenland
		/// </summary>
		public const string Groenland = "299";
		/// <summary>
		/// Großbritannien
		/// </summary>
		public const string GroSSbritannien = "44";
		/// <summary>
		/// Guadeloupe
		/// </summary>
		public const string Guadeloupe = "590";
		/// <summary>
		/// Guam
		/// </summary>
		public const string Guam = "1671";
		/// <summary>
		/// Guatemala
		/// </summary>
		public const string Guatemala = "502";
		/// <summary>
		/// Guinea
		/// </summary>
		public const string Guinea = "224";
		/// <summary>
		/// Guinea-Bissau
		/// </summary>
		public const string GuineaBissau = "245";
		/// <summary>
		/// Guyana
		/// </summary>
		public const string Guyana = "592";
		/// <summary>
		/// Haiti
		/// </summary>
		public const string Haiti = "509";
		/// <summary>
		/// Honduras
		/// </summary>
		public const string Honduras = "504";
		/// <summary>
		/// Hongkong
		/// </summary>
		public const string Hongkong = "852";
		/// <summary>
		/// Indien
		/// </summary>
		public const string Indien = "91";
		/// <summary>
		/// Indonesien
		/// </summary>
		public const string Indonesien = "62";
		/// <summary>
		/// Irak
		/// </summary>
		public const string Irak = "964";
		/// <summary>
		/// Iran
		/// </summary>
		public const string Iran = "98";
		/// <summary>
		/// Irland
		/// </summary>
		public const string Irland = "353";
		/// <summary>
		/// Island
		/// </summary>
		public const string Island = "354";
		/// <summary>
		/// Israel
		/// </summary>
		public const string Israel = "972";
		/// <summary>
		/// Italien
		/// </summary>
		public const string Italien = "39";
		/// <summary>
		/// Jamaika
		/// </summary>
		public const string Jamaika = "1876";
		/// <summary>
		/// Japan
		/// </summary>
		public const string Japan = "81";
		/// <summary>
		/// Jemen
		/// </summary>
		public const string Jemen = "967";
		/// <summary>
		/// Jordanien
		/// </summary>
		public const string Jordanien = "962";
		/// <summary>
		/// Kaimaninseln
		/// </summary>
		public const string Kaimaninseln = "1345";
		/// <summary>
		/// Kambodscha
		/// </summary>
		public const string Kambodscha = "855";
		/// <summary>
		/// Kamerun
		/// </summary>
		public const string Kamerun = "237";
		/// <summary>
		/// Kanada
		/// </summary>
		public const string Kanada = "1 ";
		/// <summary>
		/// Kap Verde
		/// </summary>
		public const string KapVerde = "238";
		/// <summary>
		/// Kasachstan
		/// </summary>
		public const string Kasachstan = "7 ";
		/// <summary>
		/// Katar
		/// </summary>
		public const string Katar = "974";
		/// <summary>
		/// Kenia
		/// </summary>
		public const string Kenia = "254";
		/// <summary>
		/// Kirgisistan
		/// </summary>
		public const string Kirgisistan = "996";
		/// <summary>
		/// Kiribati
		/// </summary>
		public const string Kiribati = "686";
		/// <summary>
		/// Kolumbien
		/// </summary>
		public const string Kolumbien = "57";
		/// <summary>
		/// Komoren
		/// </summary>
		public const string Komoren = "269";
		/// <summary>
		/// Kongo
		/// </summary>
		public const string Kongo = "242";
		/// <summary>
		/// Kongo, Demokratische Republik
		/// </summary>
		public const string KongoDemokratischeRepublik = "243";
		/// <summary>
		/// Korea, Demokratische Volksrepublik
		/// </summary>
		public const string KoreaDemokratischeVolksrepublik = "850";
		/// <summary>
		/// Korea, Republik
		/// </summary>
		public const string KoreaRepublik = "82";
		/// <summary>
		/// Kroatien
		/// </summary>
		public const string Kroatien = "385";
		/// <summary>
		/// Kuba
		/// </summary>
		public const string Kuba = "53";
		/// <summary>
		/// Kuwait
		/// </summary>
		public const string Kuwait = "965";
		/// <summary>
		/// Laos, Demokratische Volksrepublik
		/// </summary>
		public const string LaosDemokratischeVolksrepublik = "856";
		/// <summary>
		/// Lesotho
		/// </summary>
		public const string Lesotho = "266";
		/// <summary>
		/// Lettland
		/// </summary>
		public const string Lettland = "371";
		/// <summary>
		/// Libanon
		/// </summary>
		public const string Libanon = "961";
		/// <summary>
		/// Liberia
		/// </summary>
		public const string Liberia = "231";
		/// <summary>
		/// Libysch-Arabische Dschamahirija
		/// </summary>
		public const string LibyschArabischeDschamahirija = "218";
		/// <summary>
		/// Liechtenstein
		/// </summary>
		public const string Liechtenstein = "423";
		/// <summary>
		/// Litauen
		/// </summary>
		public const string Litauen = "370";
		/// <summary>
		/// Luxemburg
		/// </summary>
		public const string Luxemburg = "352";
		/// <summary>
		/// Macau
		/// </summary>
		public const string Macau = "853";
		/// <summary>
		/// Madagaskar
		/// </summary>
		public const string Madagaskar = "261";
		/// <summary>
		/// Malawi
		/// </summary>
		public const string Malawi = "265";
		/// <summary>
		/// Malaysia
		/// </summary>
		public const string Malaysia = "60";
		/// <summary>
		/// Malediven
		/// </summary>
		public const string Malediven = "960";
		/// <summary>
		/// Mali
		/// </summary>
		public const string Mali = "223";
		/// <summary>
		/// Malta
		/// </summary>
		public const string Malta = "356";
		/// <summary>
		/// Marokko
		/// </summary>
		public const string Marokko = "212";
		/// <summary>
		/// Marshallinseln
		/// </summary>
		public const string Marshallinseln = "692";
		/// <summary>
		/// Martinique
		/// </summary>
		public const string Martinique = "596";
		/// <summary>
		/// Mauretanien
		/// </summary>
		public const string Mauretanien = "222";
		/// <summary>
		/// Mauritius
		/// </summary>
		public const string Mauritius = "230";
		/// <summary>
		/// Mayotte
		/// </summary>
		public const string Mayotte = "269 ";
		/// <summary>
		/// Mazedonien
		/// </summary>
		public const string Mazedonien = "389";
		/// <summary>
		/// Mexiko
		/// </summary>
		public const string Mexiko = "52";
		/// <summary>
		/// Mikronesien, Föderierte Staaten von
		/// </summary>
		public const string MikronesienFoederierteStaatenVon = "691";
		/// <summary>
		/// Moldawien
		/// </summary>
		public const string Moldawien = "373";
		/// <summary>
		/// Monaco
		/// </summary>
		public const string Monaco = "377";
		/// <summary>
		/// Mongolei
		/// </summary>
		public const string Mongolei = "976";
		/// <summary>
		/// Montenegro
		/// </summary>
		public const string Montenegro = "382";
		/// <summary>
		/// Montserrat
		/// </summary>
		public const string Montserrat = "1664";
		/// <summary>
		/// Mosambik
		/// </summary>
		public const string Mosambik = "258";
		/// <summary>
		/// Myanmar
		/// </summary>
		public const string Myanmar = "95";
		/// <summary>
		/// Namibia
		/// </summary>
		public const string Namibia = "264";
		/// <summary>
		/// Nauru
		/// </summary>
		public const string Nauru = "674";
		/// <summary>
		/// Nepal
		/// </summary>
		public const string Nepal = "977";
		/// <summary>
		/// Neukaledonien
		/// </summary>
		public const string Neukaledonien = "687";
		/// <summary>
		/// Neuseeland
		/// </summary>
		public const string Neuseeland = "64";
		/// <summary>
		/// Nicaragua
		/// </summary>
		public const string Nicaragua = "505";
		/// <summary>
		/// Niederlande
		/// </summary>
		public const string Niederlande = "31";
		/// <summary>
		/// Niederländische Antillen
		/// </summary>
		public const string NiederlaendischeAntillen = "599";
		/// <summary>
		/// Niger
		/// </summary>
		public const string Niger = "227";
		/// <summary>
		/// Nigeria
		/// </summary>
		public const string Nigeria = "234";
		/// <summary>
		/// Niue
		/// </summary>
		public const string Niue = "683";
		/// <summary>
		/// Nördliche Marianen
		/// </summary>
		public const string NoerdlicheMarianen = "1670";
		/// <summary>
		/// Norwegen
		/// </summary>
		public const string Norwegen = "47";
		/// <summary>
		/// Oman
		/// </summary>
		public const string Oman = "968";
		/// <summary>
		/// Österreich
		/// </summary>
		public const string OEsterreich = "43";
		/// <summary>
		/// Pakistan
		/// </summary>
		public const string Pakistan = "92";
		/// <summary>
		/// Palau
		/// </summary>
		public const string Palau = "680";
		/// <summary>
		/// Panama
		/// </summary>
		public const string Panama = "507";
		/// <summary>
		/// Papua Neuguinea
		/// </summary>
		public const string PapuaNeuguinea = "675";
		/// <summary>
		/// Paraguay
		/// </summary>
		public const string Paraguay = "595";
		/// <summary>
		/// Peru
		/// </summary>
		public const string Peru = "51";
		/// <summary>
		/// Philippinen
		/// </summary>
		public const string Philippinen = "63";
		/// <summary>
		/// Polen
		/// </summary>
		public const string Polen = "48";
		/// <summary>
		/// Portugal
		/// </summary>
		public const string Portugal = "351";
		/// <summary>
		/// Puerto Rico
		/// </summary>
		public const string PuertoRico = "1787";
		/// <summary>
		/// Ruanda
		/// </summary>
		public const string Ruanda = "250";
		/// <summary>
		/// Rumänien
		/// </summary>
		public const string Rumaenien = "40";
		/// <summary>
		/// Russland, Russische Föderation
		/// </summary>
		public const string Russland = "7";
		/// <summary>
		/// Salomonen
		/// </summary>
		public const string Salomonen = "677";
		/// <summary>
		/// Sambia
		/// </summary>
		public const string Sambia = "260";
		/// <summary>
		/// Samoa
		/// </summary>
		public const string Samoa = "685";
		/// <summary>
		/// San Marino
		/// </summary>
		public const string SanMarino = "378";
		/// <summary>
		/// São Tomé und Príncipe
		/// </summary>
		public const string SaoToméUndPrincipe = "239";
		/// <summary>
		/// Saudi-Arabien
		/// </summary>
		public const string SaudiArabien = "966";
		/// <summary>
		/// Schweden
		/// </summary>
		public const string Schweden = "46";
		/// <summary>
		/// Schweiz
		/// </summary>
		public const string Schweiz = "41";
		/// <summary>
		/// Senegal
		/// </summary>
		public const string Senegal = "221";
		/// <summary>
		/// Serbien und Kosovo
		/// </summary>
		public const string SerbienUndKosovo = "381";
		/// <summary>
		/// Seychellen
		/// </summary>
		public const string Seychellen = "248";
		/// <summary>
		/// Sierra Leone
		/// </summary>
		public const string SierraLeone = "232";
		/// <summary>
		/// Simbabwe
		/// </summary>
		public const string Simbabwe = "263";
		/// <summary>
		/// Singapur
		/// </summary>
		public const string Singapur = "65";
		/// <summary>
		/// Slowakei
		/// </summary>
		public const string Slowakei = "421";
		/// <summary>
		/// Slowenien
		/// </summary>
		public const string Slowenien = "386";
		/// <summary>
		/// Somalia
		/// </summary>
		public const string Somalia = "252";
		/// <summary>
		/// Spanien
		/// </summary>
		public const string Spanien = "34";
		/// <summary>
		/// Sri Lanka
		/// </summary>
		public const string SriLanka = "94";
		/// <summary>
		/// St. Helena
		/// </summary>
		public const string StHelena = "290";
		/// <summary>
		/// St. Kitts und Nevis
		/// </summary>
		public const string StKittsUndNevis = "1869";
		/// <summary>
		/// St. Lucia
		/// </summary>
		public const string StLucia = "1758";
		/// <summary>
		/// St. Pierre und Miquelon
		/// </summary>
		public const string StPierreUndMiquelon = "508";
		/// <summary>
		/// St. Vincent und die Grenadinen
		/// </summary>
		public const string StVincentUndDieGrenadinen = "1784";
		/// <summary>
		/// Südafrika
		/// </summary>
		public const string Suedafrika = "27";
		/// <summary>
		/// Sudan
		/// </summary>
		public const string Sudan = "249";
		/// <summary>
		/// Suriname
		/// </summary>
		public const string Suriname = "597";
		/// <summary>
		/// Swasiland
		/// </summary>
		public const string Swasiland = "268";
		/// <summary>
		/// Syrien, Arabische Republik
		/// </summary>
		public const string SyrienArabischeRepublik = "963";
		/// <summary>
		/// Tadschikistan
		/// </summary>
		public const string Tadschikistan = "992";
		/// <summary>
		/// Taiwan
		/// </summary>
		public const string Taiwan = "886";
		/// <summary>
		/// Tansania, Vereinigte Republik
		/// </summary>
		public const string TansaniaVereinigteRepublik = "255";
		/// <summary>
		/// Thailand
		/// </summary>
		public const string Thailand = "66";
		/// <summary>
		/// Timor-Leste
		/// </summary>
		public const string TimorLeste = "670";
		/// <summary>
		/// Togo
		/// </summary>
		public const string Togo = "228";
		/// <summary>
		/// Tokelau
		/// </summary>
		public const string Tokelau = "690";
		/// <summary>
		/// Tonga
		/// </summary>
		public const string Tonga = "676";
		/// <summary>
		/// Trinidad und Tobago
		/// </summary>
		public const string TrinidadUndTobago = "1868";
		/// <summary>
		/// Tschad
		/// </summary>
		public const string Tschad = "235";
		/// <summary>
		/// Tschechische Republik
		/// </summary>
		public const string TschechischeRepublik = "420";
		/// <summary>
		/// Tunesien
		/// </summary>
		public const string Tunesien = "216";
		/// <summary>
		/// Türkei
		/// </summary>
		public const string Tuerkei = "90";
		/// <summary>
		/// Turkmenistan
		/// </summary>
		public const string Turkmenistan = "993";
		/// <summary>
		/// Turks- und Caicosinseln
		/// </summary>
		public const string TurksUndCaicosinseln = "1649";
		/// <summary>
		/// Tuvalu
		/// </summary>
		public const string Tuvalu = "688";
		/// <summary>
		/// Uganda
		/// </summary>
		public const string Uganda = "256";
		/// <summary>
		/// Ukraine
		/// </summary>
		public const string Ukraine = "380";
		/// <summary>
		/// Ungarn
		/// </summary>
		public const string Ungarn = "36";
		/// <summary>
		/// Uruguay
		/// </summary>
		public const string Uruguay = "598";
		/// <summary>
		/// Usbekistan
		/// </summary>
		public const string Usbekistan = "998";
		/// <summary>
		/// Vanuatu
		/// </summary>
		public const string Vanuatu = "678";
		/// <summary>
		/// Vatikanstadt
		/// </summary>
		public const string Vatikanstadt = "39 ";
		/// <summary>
		/// Venezuela
		/// </summary>
		public const string Venezuela = "58";
		/// <summary>
		/// Vereinigte Arabische Emirate
		/// </summary>
		public const string VereinigteArabischeEmirate = "971";
		/// <summary>
		/// Vereinigte Staaten von Amerika
		/// </summary>
		public const string VereinigteStaatenVonAmerika = "1";
		/// <summary>
		/// Vietnam
		/// </summary>
		public const string Vietnam = "84";
		/// <summary>
		/// Wallis und Futuna
		/// </summary>
		public const string WallisUndFutuna = "681";
		/// <summary>
		/// Zentralafrikanische Republik
		/// </summary>
		public const string ZentralafrikanischeRepublik = "236";
		/// <summary>
		/// Zypern
		/// </summary>
		public const string Zypern = "357";
	}
}
