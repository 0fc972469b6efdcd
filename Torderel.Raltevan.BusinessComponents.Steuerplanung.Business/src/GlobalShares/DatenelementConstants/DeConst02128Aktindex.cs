namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02128Aktindex
	{
		public const int Id = 2128;
	
		/// <summary>
		/// DAX/Frankfurt
		/// </summary>
		public const string DaxFrankfurt = "DAX/FRANKFURT";
	
		/// <summary>
		/// CDAX/Frankfurt
		/// </summary>
		public const string CDaxFrankfurt = "CDAX/FRANKFURT";
	
		/// <summary>
		/// HDAX/Frankfurt
		/// </summary>
		public const string HDaxFrankfurt = "HDAX/FRANKFURT";
	
		/// <summary>
		/// MDAX/Frankfurt
		/// </summary>
		public const string MDaxFrankfurt = "MDAX/FRANKFURT";
	
		/// <summary>
		/// ÖkoDAX/Frankfurt
		/// </summary>
		public const string OekoDaxFrankfurt = "OEKODAX/FRANKFURT";
	
		/// <summary>
		/// SDAX/Frankfurt
		/// </summary>
		public const string SDaxFrankfurt = "SDAX/FRANKFURT";
	
		/// <summary>
		/// TecDAX/Frankfurt
		/// </summary>
		public const string TecDaxFrankfurt = "TECDAX/FRANKFURT";
	
		/// <summary>
		/// EURO STOXX 50/Frankfurt
		/// </summary>
		public const string EuroStoxx50Frankfurt = "EUROSTOXX 50/FRANKFURT";
	
		/// <summary>
		/// STOXX 50/Frankfurt
		/// </summary>
		public const string Stoxx50Frankfurt = "STOXX 50/FRANKFURT";
	
		/// <summary>
		/// Dow Jones Industrial Average/New York
		/// </summary>
		public const string DowJonesIndustrialAverageNewYork = "DOW JONES INDUSTRIAL AVERAGE/NEW YORK";
	
		/// <summary>
		/// NASDAQ Composite/New York
		/// </summary>
		public const string NasdaqCompositeNewYork = "NASDAQ COMPOSITE/NEW YORK";
	
		/// <summary>
		/// NASDAQ 100/New York
		/// </summary>
		public const string Nasdaq100NewYork = "NASDAQ 100/NEW YORK";
	
		/// <summary>
		/// NYSE Composite/New York
		/// </summary>
		public const string NyseCompositeNewYork = "NYSE COMPOSITE/NEW YORK";
	
		/// <summary>
		/// S&amp;P 500/New York
		/// </summary>
		public const string Sundp500NewYork = "S&P 500/NEW YORK";
	
		/// <summary>
		/// FTSE 100/London
		/// </summary>
		public const string Ftse100London = "FTSE 100/LONDON";
	
		/// <summary>
		/// FTSE 250/London
		/// </summary>
		public const string Ftse250London = "FTSE 250/LONDON";
	
		/// <summary>
		/// SLI/Zürich
		/// </summary>
		public const string SliZuerich = "SLI/ZUERICH";
	
		/// <summary>
		/// SMI/Zürich
		/// </summary>
		public const string SmiZuerich = "SMI/ZUERICH";
	
		/// <summary>
		/// SPI/Zürich
		/// </summary>
		public const string SpiZuerich = "SPI/ZUERICH";
	
		/// <summary>
		/// Nikkei 225/Tokio
		/// </summary>
		public const string Nikkei225Tokio = "NIKKEI 225/TOKIO";
	
		/// <summary>
		/// ATX/Wien
		/// </summary>
		public const string AtxWien = "ATX/WIEN";
	}
}
