using Torderel.Framework.Interface.DataObjects;
using Torderel.Framework.Interface.DataAccess;
using Torderel.Framework.Interface.DataAccess.DataManipulation;
using Torderel.Framework.Interface.DataAccess.Queries;
using Torderel.Framework.Interface.DataAccess.Sql.ConnectionPooling;
using Torderel.Framework.Interface.DataAccess.Sql.DataManipulation.Query;
using Torderel.Framework.Interface.DataAccess.Sql.DataManipulation.Modify;
using Torderel.Framework.Interface.DataAccess.Sql.Filter;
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
