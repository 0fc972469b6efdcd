namespace Torderel.Ixrenex.VVpro.Data
{
	/// ------------------ <summary>
	///  
	///  Definition für Domaine 10031 "Status der Registrierungsformularbearbeitung" 
	/// 
	///  Enthält <see cref="Id"/> und die einzelnen Zustände. 
    /// 
    ///  Erstellt mit dem SOLVERIA-Generator WorkItem am 03.01.2014</summary>
	/// ------------------
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public sealed class DeConst10031RegFortStatus
	{
		/// <summary>Konstante für ID</summary>
		public const int Id = 10031;
		
		/// <summary>Konstante für InBearbeitung</summary>
		public const string InBearbeitung = "IP";
		
		/// <summary>Konstante für Offen</summary>
		public const string Offen = "OF";
		
		/// <summary>Konstante für Abgeschlossen</summary>
		public const string Abgeschlossen = "OK";
	}
}
