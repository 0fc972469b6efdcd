using System.Security.Cryptography;

namespace Torderel.Ixrenex.VVpro.Data 
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public sealed class DBConstSperren
	{
		public const string DBTableName = "u_vsa_Sperren";
		public const string DBAliasName = "Sperren";
		 
		public const string SddMandantId = "SddMandantId";
		public const int SddMandantIdIndex = 0;

		public const string User = "User";
		public const int UserIndex = 1;

		public const string Workstation = "Workstation";
		public const int WorkstationIndex = 2;

		public const string ConnectionId = "ConnectionID";
		public const int ConnectionIdIndex = 3;

		public const string Ordnungsbegriff1 = "Ordnungsbegriff1";
		public const int Ordnungsbegriff1Index = 4;

	}
}
