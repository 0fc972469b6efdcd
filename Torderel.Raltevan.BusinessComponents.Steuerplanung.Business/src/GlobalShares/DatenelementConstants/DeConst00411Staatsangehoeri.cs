namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
    using System.CodeDom.Compiler;

    [GeneratedCode("SOLVERIA Cockpit", "4.0")]
    internal sealed class DeConst00411Staatsangehoeri
    {
        public const int Id = 411;

        public const string Afghanisch = "Afghanisch";

        public const string AEgyptisch = "Ägyptisch";

        public const string Albanisch = "Albanisch";

        public const string Algerisch = "Algerisch";

        public const string Amerikanisch = "Amerikanisch";

        public const string Andorranisch = "Andorranisch";

        public const string Angolanisch = "Angolanisch";

        public const string Antiguanisch = "Antiguanisch";

        public const string AEquatorialguineisch = "Äquatorialguineisch";

        public const string Argentinisch = "Argentinisch";

        public const string Armenisch = "Armenisch";

        public const string Aserbaidschanisch = "Aserbaidschanisch";

        public const string AEthiopisch = "Äthiopisch";

        public const string Australisch = "Australisch";

        public const string Bahamaisch = "Bahamaisch";

        public const string Bahrainisch = "Bahrainisch";

        public const string Bangladeschisch = "Bangladeschisch";

        public const string Barbadisch = "Barbadisch";

        public const string Belarussisch = "Belarussisch";

        public const string Belgisch = "Belgisch";

        public const string Belizisch = "Belizisch";

        public const string Beninisch = "Beninisch";

        public const string Bhutanisch = "Bhutanisch";

        public const string Bolivianisch = "Bolivianisch";

        public const string BosnischHerzegowinisch = "Bosnisch-herzegowinisch";

        public const string Botsuanisch = "Botsuanisch";

        public const string Brasilianisch = "Brasilianisch";

        public const string Britisch = "Britisch";

        public const string Bruneiisch = "Bruneiisch";

        public const string Bulgarisch = "Bulgarisch";

        public const string Burkinisch = "Burkinisch";

        public const string Burundisch = "Burundisch";

        public const string Chilenisch = "Chilenisch";

        public const string Chinesisch = "Chinesisch";

        public const string CostaRicanisch = "Costa-ricanisch";

        public const string Daenisch = "Dänisch";

        public const string Deutsch = "Deutsch";

        public const string Dominicanisch = "Dominicanisch";

        public const string Dominikanisch = "Dominikanisch";

        public const string Dschibutisch = "Dschibutisch";

        public const string Ecuadorianisch = "Ecuadorianisch";

        public const string Eritreisch = "Eritreisch";

        public const string Estnisch = "Estnisch";

        public const string Fidschianisch = "Fidschianisch";

        public const string Finnisch = "Finnisch";

        public const string Franzoesisch = "Französisch";

        public const string Gabunisch = "Gabunisch";

        public const string Gambisch = "Gambisch";

        public const string Georgisch = "Georgisch";

        public const string Ghanaisch = "Ghanaisch";

        public const string Grenadisch = "Grenadisch";

        public const string Griechisch = "Griechisch";

        public const string Guatemaltekisch = "Guatemaltekisch";

        public const string GuineaBissauisch = "Guinea-bissauisch";

        public const string Guineisch = "Guineisch";

        public const string Guyanisch = "Guyanisch";

        public const string Haitianisch = "Haitianisch";

        public const string Honduranisch = "Honduranisch";

        public const string Indisch = "Indisch";

        public const string Indonesisch = "Indonesisch";

        public const string Irakisch = "Irakisch";

        public const string Iranisch = "Iranisch";

        public const string Irisch = "Irisch";

        public const string Islaendisch = "Isländisch";

        public const string Israelisch = "Israelisch";

        public const string Italienisch = "Italienisch";

        public const string Ivorisch = "Ivorisch";

        public const string Jamaikanisch = "Jamaikanisch";

        public const string Japanisch = "Japanisch";

        public const string Jemenitisch = "Jemenitisch";

        public const string Jordanisch = "Jordanisch";

        public const string Kambodschanisch = "Kambodschanisch";

        public const string Kamerunisch = "Kamerunisch";

        public const string Kanadisch = "Kanadisch";

        public const string KapVerdisch = "Kap-verdisch";

        public const string Kasachisch = "Kasachisch";

        public const string Katarisch = "Katarisch";

        public const string Kenianisch = "Kenianisch";

        public const string Kirgisisch = "Kirgisisch";

        public const string Kiribatisch = "Kiribatisch";

        public const string Kolumbianisch = "Kolumbianisch";

        public const string Komorisch = "Komorisch";

        public const string Kongolesisch = "Kongolesisch";

        public const string Koreanisch = "Koreanisch";

        public const string Kosovarisch = "Kosovarisch";

        public const string Kroatisch = "Kroatisch";

        public const string Kubanisch = "Kubanisch";

        public const string Kuwaitisch = "Kuwaitisch";

        public const string Laotisch = "Laotisch";

        public const string Lesothisch = "Lesothisch";

        public const string Lettisch = "Lettisch";

        public const string Libanesisch = "Libanesisch";

        public const string Liberianisch = "Liberianisch";

        public const string Libysch = "Libysch";

        public const string Liechtensteinisch = "Liechtensteinisch";

        public const string Litauisch = "Litauisch";

        public const string Lucianisch = "Lucianisch";

        public const string Luxemburgisch = "Luxemburgisch";

        public const string Madagassisch = "Madagassisch";

        public const string Malawisch = "Malawisch";

        public const string Malaysisch = "Malaysisch";

        public const string Maledivisch = "Maledivisch";

        public const string Malisch = "Malisch";

        public const string Maltesisch = "Maltesisch";

        public const string Marokkanisch = "Marokkanisch";

        public const string Marshallisch = "Marshallisch";

        public const string Mauretanisch = "Mauretanisch";

        public const string Mauritisch = "Mauritisch";

        public const string Mazedonisch = "Mazedonisch";

        public const string Mexikanisch = "Mexikanisch";

        public const string Mikronesisch = "Mikronesisch";

        public const string Moldauisch = "Moldauisch";

        public const string Monegassisch = "Monegassisch";

        public const string Mongolisch = "Mongolisch";

        public const string Montenegrinisch = "Montenegrinisch";

        public const string Mosambikanisch = "Mosambikanisch";

        public const string Myanmarisch = "Myanmarisch";

        public const string Namibisch = "Namibisch";

        public const string Nauruisch = "Nauruisch";

        public const string Nepalesisch = "Nepalesisch";

        public const string Neuseelaendisch = "Neuseeländisch";

        public const string Nicaraguanisch = "Nicaraguanisch";

        public const string Niederlaendisch = "Niederländisch";

        public const string Nigerianisch = "Nigerianisch";

        public const string Nigrisch = "Nigrisch";

        public const string Niueanisch = "Niueanisch";

        public const string Norwegisch = "Norwegisch";

        public const string Omanisch = "Omanisch";

        public const string OEsterreichisch = "Österreichisch";

        public const string Pakistanisch = "Pakistanisch";

        public const string Palauisch = "Palauisch";

        public const string Panamaisch = "Panamaisch";

        public const string PapuaNeuguineisch = "Papua-neuguineisch";

        public const string Paraguayisch = "Paraguayisch";

        public const string Peruanisch = "Peruanisch";

        public const string Philippinisch = "Philippinisch";

        public const string Polnisch = "Polnisch";

        public const string Portugiesisch = "Portugiesisch";

        public const string Ruandisch = "Ruandisch";

        public const string Rumaenisch = "Rumänisch";

        public const string Russisch = "Russisch";

        public const string Salomonisch = "Salomonisch";

        public const string Salvadorianisch = "Salvadorianisch";

        public const string Sambisch = "Sambisch";

        public const string Samoanisch = "Samoanisch";

        public const string SanMarinesisch = "San-marinesisch";

        public const string SaoToméisch = "Sao-toméisch";

        public const string SaudiArabisch = "Saudi-arabisch";

        public const string Schwedisch = "Schwedisch";

        public const string Schweizerisch = "Schweizerisch";

        public const string Senegalesisch = "Senegalesisch";

        public const string Serbisch = "Serbisch";

        public const string SerbischMontenegrinisch = "Serbisch-montenegrinisch";

        public const string Seychellisch = "Seychellisch";

        public const string SierraLeonisch = "Sierra-leonisch";

        public const string Simbabwisch = "Simbabwisch";

        public const string Singapurisch = "Singapurisch";

        public const string Slowakisch = "Slowakisch";

        public const string Slowenisch = "Slowenisch";

        public const string Somalisch = "Somalisch";

        public const string Spanisch = "Spanisch";

        public const string SriLankisch = "Sri-lankisch";

        public const string Suedafrikanisch = "Südafrikanisch";

        public const string Sudanesisch = "Sudanesisch";

        public const string Suedsudanesisch = "Südsudanesisch";

        public const string Surinamisch = "Surinamisch";

        public const string Swasilaendisch = "Swasiländisch";

        public const string Syrisch = "Syrisch";

        public const string Tadschikisch = "Tadschikisch";

        public const string Tansanisch = "Tansanisch";

        public const string Thailaendisch = "Thailändisch";

        public const string Timorisch = "Timorisch";

        public const string Togoisch = "Togoisch";

        public const string Tongaisch = "Tongaisch";

        public const string Tschadisch = "Tschadisch";

        public const string Tschechisch = "Tschechisch";

        public const string Tunesisch = "Tunesisch";

        public const string Tuerkisch = "Türkisch";

        public const string Turkmenisch = "Turkmenisch";

        public const string Tuvaluisch = "Tuvaluisch";

        public const string Ugandisch = "Ugandisch";

        public const string Ukrainisch = "Ukrainisch";

        public const string Ungarisch = "Ungarisch";

        public const string Uruguayisch = "Uruguayisch";

        public const string Usbekisch = "Usbekisch";

        public const string Vanuatuisch = "Vanuatuisch";

        public const string Vatikanisch = "Vatikanisch";

        public const string Venezolanisch = "Venezolanisch";

        public const string Vietnamesisch = "Vietnamesisch";

        public const string Vincentisch = "Vincentisch";

        public const string Zentralafrikanisch = "Zentralafrikanisch";

        public const string Zyprisch = "Zyprisch";
    }
}
