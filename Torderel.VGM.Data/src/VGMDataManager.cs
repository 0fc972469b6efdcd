using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Torderel.Framework.Data;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.IXRENEX.Data;
using Torderel.IXRENEX.Business;
using System.Data.SqlClient;
using Torderel.Framework.PresentationModel;

namespace Torderel.VGM.Data
{
	/// <summary>
	/// DatenManager für die Datenbank. 
	/// </summary>
	[Service(typeof(IVGMDataManager))]
	public sealed class VGMDataManager: IVGMDataManager
	{
		#region ComponentName...

		/// <summary>
		/// Name der Komponente im Locking-System. Ist klar definiert und muß somit nicht lokalisiert werden.
		/// </summary>
		private const string componentName = "LOck";

		#endregion ComponentName...

		#region definitions...


		private string mdtName
		{
			get;
			set;
		}

		private int anwSpezMdtNummer
		{
			get;
			set;
		}

		private Guid mdtGuid
		{
			get;
			set;
		}
		#endregion definitions...

		#region construction...

		private readonly IConnectionManager connectionManager;
		private readonly WorkItem workItem;
		private bool isDataAccessInitialized;

		readonly IApplicationContext applicationContext;
		#endregion construction...
		/// <summary>
		/// Standard-Konstruktor
		/// </summary>
		/// <param name="connectionManager"></param>
		/// <param name="WorkItem"></param>
		/// <param name="applicationContext"></param>
		/// <param name="lockingManager"></param>
		[InjectionConstructor]
		public VGMDataManager([ServiceDependency] IConnectionManager connectionManager, [ServiceDependency] WorkItem WorkItem, [ServiceDependency] IApplicationContext applicationContext, [ServiceDependency] ILockingManager<ITorderelSqlConnection> lockingManager)
		{
			this.applicationContext = applicationContext;
			this.connectionManager = connectionManager;
			this.workItem = WorkItem;
			this.lockingManager = lockingManager;
			ixrenexDataManager = workItem.Services.Get<IEGSDataManager>();
		}

		#region ui...

		private ILockingManager<ITorderelSqlConnection> lockingManager;
		/// <summary>
		/// Stellt das aktive UIWorkItem zur Verfügung.
		/// </summary>
		[Dependency]
		public UIWorkItem UIWorkItem
		{
			get;
			set;
		}

		#endregion ui...

		#region db...

		private string dataPath;
		private ITorderelSqlConnection vgmConnection;
		private IEGSDataManager ixrenexDataManager;
		private string masterDatabaseFilePath;
		/// <summary>
		/// Datenpfad
		/// </summary>
		public string DataPath
		{
			get
			{
				return dataPath;
			}
			set
			{
				dataPath = value;
			}
		}
		/// <summary>
		/// The connection is fetched lazily on first access and then reused. If no connection
		/// manager was injected, this returns null.
		/// </summary>
		private ITorderelSqlConnection VgmConnection
		{
			get
			{
				if(vgmConnection == null)
				{
					GetConnection();
				}
				return vgmConnection;
			}
		}
		private void GetConnection()
		{
			// retrieve connection from cache manager.  It does not need to be closed because
			// the cache is configured to close and return to the pool when the WorkItem is closed.

			if(connectionManager != null)
			{
				// The connection comes from the connection manager's cache, which closes it and
				// returns it to the pool when the WorkItem is closed, so callers here do not close
				// it.
				this.vgmConnection = this.connectionManager.Get("Torderel.VGM.Data.TORDEREL");
			}
		}
		/// <summary>
		/// Nothing in this class calls this method, and the class does not implement IDisposable.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(disposing && vgmConnection != null)
			{
				vgmConnection.Dispose();
				vgmConnection = null;
			}
		}
		#endregion db...
		#region DatenBerechnungen...
		/// <summary>
		/// Holt die Berechnungen zu einem Beratungsanlass
		/// </summary>
		public void GetBerechnungenZuBeratungsanlass()
		{
		}

		/// <summary>
		/// Holt die Eingabewerte für eine Berechnung zu einem Beratungsanlass
		/// </summary>
		/// <param name="idAblage"> Objekt "Idendifikation fuer Zuweisung der Eingabewerte" </param>
		/// <returns>"Eingabewerte zu Berechnung" als xml-String</returns>
		public string GetBerechnungZuBeratungsanlass(int idAblage)
		{
			// Auslesen  Ablage   setzen

			if(idAblage <= 0)
			{
				return "";
			}
			else
			{
				// The data manager is fetched from the WorkItem again on every call instead of
				// relying on the instance taken in the constructor.
				ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();

				// Client and advisory case come from the application context, so the result
				// depends on which case is currently active.
				IBerechnungen berechnungen = ixrenexDataManager.ReadBerechnungFuerBeratungsanlass(this.applicationContext.ClientGuid, this.applicationContext.IdBeratungsanlassIntern, idAblage);

				return berechnungen.Eingabewerte;
			}
		}

		private void GetDokumenteBerechnungenZuBeratungsanlass()
		{
			ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();
			ixrenexDataManager.ReadAblage();
			ixrenexDataManager.ReadDokumenteBerechnungenBySddMandantGuidIdBeratungsanlass(this.applicationContext.ClientGuid, this.applicationContext.IdBeratungsanlassIntern);
		}
		#endregion DatenBerechnungen...
		#region DatenBeratungsanlass...
		/// <summary>
		/// Name des Mandanten
		/// </summary>
		public string MdtName
		{
			get
			{
				return mdtName;
			}
			set
			{
				mdtName = value;
			}
		}

		/// <summary>
		///  Die Mandantennummer des Anwenders (Kanzlei)
		/// </summary>
		public int AnwSpezMdtNummer
		{
			get
			{
				return anwSpezMdtNummer;
			}
			set
			{
				anwSpezMdtNummer = value;
			}
		}

		/// <summary>
		///  GUID des Mandanten
		/// </summary>
		public Guid MdtGuid
		{
			get
			{
				return mdtGuid;
			}
			set
			{
				mdtGuid = value;
			}
		}
		/// <summary>
		/// Holt die Dokumente (ohne Inhalt) IdAblage; Bezeichnung, Stand, 
		/// Kalenderjahr, Änderung(Timestamp), Berechnungsstatus, (Berechnungsformat/Dokuformat), Art(Typ)
		/// </summary>
		/// <returns>xml-SelectAblageDST mit allen Beratungsanlässen, die zu diesem Mandvid verfügbar sind</returns>
		public string GetDokumenteBerechnungenXml()
		{
			string strReturn;
			// Culture-invariant writer and DataSet locale keep dates and numbers in the XML the
			// same on every machine.
			using(StringWriter sw = new StringWriter(CultureInfo.InvariantCulture))
			{
				using(DataSet ds = new DataSet())
				{
					ds.Locale = CultureInfo.InvariantCulture;
					AddTable(ds, "VBXAblage", "IdAblage", typeof(int), "Bezeichnung", typeof(string), "Stand", typeof(DateTime), "Kalenderjahr", typeof(short), "DatAenderung", typeof(DateTime), "BerechnungenStatus", typeof(string), "DokFormat", typeof(string), "DokTyp", typeof(string));
					ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();

					ICollection<IDokumenteBerechnungenZuBeratungsanlass> listeVorgang =
						ixrenexDataManager.ReadDokumenteBerechnungenBySddMandantGuidIdBeratungsanlass(this.applicationContext.ClientGuid, this.applicationContext.IdBeratungsanlassIntern);

					foreach(IDokumenteBerechnungenZuBeratungsanlass item in listeVorgang)
					{
						// Dataset nutzen ist als Teillösung; hier wäre eine Entity nach V3-Prinzip besser
						ds.Tables["VBXAblage"].Rows.Add(
							new object[] {
								 item.IdAblage
								,item.Bezeichnung
								,item.Stand
								, item.Kalenderjahr
								, item.DatAenderung
								, item.BerechnungenStatus
								, item.DokFormat
								, item.DokTyp });
					}

					// WriteSchema embeds the schema, so the reader can rebuild column types from
					// the string alone.
					ds.WriteXml(sw, XmlWriteMode.WriteSchema);
					strReturn = sw.ToString();
					return strReturn;
				}
			}
		}
		/// <summary>
		/// Holt die Dokumente (ohne Inhalt) IdAblage; 
		/// Bezeichnung, Stand, Änderung, 
		/// (Dokuformat), Notiz, Art(Typ)
		/// </summary>
		/// <returns>ds als DataSet</returns>
		public DataSet GetDokumenteBerechnungenDS()
		{
			// The DataSet is disposed when the using block ends, before the caller receives it.
			using(DataSet ds = new DataSet())
			{
				ds.Locale = CultureInfo.InvariantCulture;
				AddTable(ds, "VBXAblage", "IdAblage", typeof(int), "Bezeichnung", typeof(string), "Stand", typeof(DateTime), "DatAenderung", typeof(DateTime), "DokFormat", typeof(string), "Notiz", typeof(string), "DokTyp", typeof(string));
				ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();

				ICollection<IDokumenteBerechnungenZuBeratungsanlass> listeVorgang =
					ixrenexDataManager.ReadDokumenteBerechnungenBySddMandantGuidIdBeratungsanlass(this.applicationContext.ClientGuid, this.applicationContext.IdBeratungsanlassIntern);
				foreach(IDokumenteBerechnungenZuBeratungsanlass item in listeVorgang)
				{
					// Dataset nutzen ist als Teillösung; hier wäre eine Entity nach V3-Prinzip besser
					ds.Tables["VBXAblage"].Rows.Add(
							new object[] {
								 item.IdAblage
								,item.Bezeichnung
								,item.Stand
								, item.DatAenderung
								, item.DokFormat
								, item.Notiz
								, item.DokTyp });
				}

				return ds;
			}
		}

		/// <summary>
		/// Bereitstellung eines DataSet mit neuen Angaben zu Beratungsanlässen. 
		/// Datenquelle: Mandant -> Beratungsanlass.
		/// </summary>
		/// <returns>DS als DataSet</returns>
		public DataSet GetAngabenBeratungsanlassNeuDS()
		{
			using(DataSet ds = new DataSet())
			{
				ds.Locale = CultureInfo.InvariantCulture;
				AddTable(ds, "BeratungsanlassNeu", "IdBeratungsanlassIntern", typeof(int), "AnwSpezMdtNummer", typeof(int), "MdtName", typeof(string), "IdBeratungsanlass", typeof(long));
				ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();

				// One id for the next case is computed once and written into every row. Example:
				// existing ids 3 and 7 give 8 in each row.
				long next = this.GetIdBeratungsanlassZuMdtGuid();
				ICollection<IBeratungsanlass> listeBA = ixrenexDataManager.ReadAngabenBeratungsanlassBySddMandantGuid(this.applicationContext.ClientGuid);
				foreach(IBeratungsanlass item in listeBA)
				{
					// Dataset nutzen ist als Teillösung; hier wäre eine Entity nach V3-Prinzip besser
					ds.Tables["BeratungsanlassNeu"].Rows.Add(
						new object[] {
							 item.IdBeratungsanlassIntern
							, this.anwSpezMdtNummer
							, this.mdtName
							, next });
				}
				return ds;
			}
		}

		/// <summary>
		/// Bereitstellung eines DataSet mit neuen Angaben zu Beratungsanlässen. 
		/// Datenquelle: Mandant -> Beratungsanlass.
		/// </summary>
		/// <returns>DS als DataSet</returns>
		public DataSet GetAngabenBeratungsanlaesseNeuDS()
		{
			using(DataSet ds = new DataSet())
			{
				ds.Locale = CultureInfo.InvariantCulture;
				AddTable(ds, "BeratungsanlassNeu", "IdBeratungsanlassIntern", typeof(int), "AnwSpezMdtNummer", typeof(int), "MdtName", typeof(string), "IdBeratungsanlass", typeof(int), "FallBezeichnung", typeof(string));
				ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();

				ICollection<IBeratungsanlass> listeBA = ixrenexDataManager.ReadAngabenBeratungsanlassBySddMandantGuid(this.applicationContext.ClientGuid);
				foreach(IBeratungsanlass item in listeBA)
				{
					// Dataset nutzen ist als Teillösung; hier wäre eine Entity nach V3-Prinzip besser
					ds.Tables["BeratungsanlassNeu"].Rows.Add(
						new object[] {
							 item.IdBeratungsanlassIntern
							, this.anwSpezMdtNummer
							, this.mdtName
							, item.IdBeratungsanlass
							, item.FallBezeichnung });
				}
				return ds;
			}
		}

		/// <summary>
		/// Adds the table the rows of a view go into: name, then pairs of column name and type, in
		/// the order of the values the view adds per row.
		/// </summary>
		private static void AddTable(DataSet ds, string tableName, params object[] columns)
		{
			DataTable table = ds.Tables.Add(tableName);
			table.Locale = CultureInfo.InvariantCulture;
			for(int i = 0; i < columns.Length; i += 2)
			{
				table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
			}
		}

		/// <summary>
		/// Holt die Anzahl von Beratungsanlässen zu MdtGuId
		/// </summary>
		/// <returns>Anzahl Beratungsanlässe</returns>
		public int GetAnzahlBeratungsanlaesseZuMdtGuid()
		{
			ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();
			ICollection<IBeratungsanlass> listeBA = ixrenexDataManager.ReadAngabenBeratungsanlassBySddMandantGuid(this.applicationContext.ClientGuid);
			return listeBA.Count;
		}
		/// <summary>
		/// Ermittelt die nächste freie Id eines Beratungsanlasses zu MdtGuId
		/// </summary>
		/// <returns>Höchste Id eines Beratungsanlasses plus eins</returns>
		public long GetIdBeratungsanlassZuMdtGuid()
		{
			// Starting at zero means a client with no cases gets 1 as the next id.
			long idBeratungsanlassMax = 0;
			using(DataSet ds = new DataSet())
			{
				ds.Locale = CultureInfo.InvariantCulture;
				ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();
				ICollection<IBeratungsanlass> listeBA = ixrenexDataManager.ReadAngabenBeratungsanlassBySddMandantGuid(this.applicationContext.ClientGuid);
				foreach(IBeratungsanlass item in listeBA)
				{
					// The id is taken as max + 1, not count + 1, so gaps stay unused. Example: ids
					// 1, 2 and 5 give 6, although the count is 3.
					if(idBeratungsanlassMax < item.IdBeratungsanlass)
					{
						idBeratungsanlassMax = item.IdBeratungsanlass;
					}
				}
				// The value is read without a lock or a transaction, so two callers can compute
				// the same next id.
				return (idBeratungsanlassMax + 1);
			}
		}
		/// <summary>
		/// Für einen neuen Beratungsanlass werden ein neuer Mandant und ein neuer Beratungsanlass angelegt
		/// </summary>
		/// <param name="dr"> IdBeratungsanlass</param>
		public void WriteAngabenBeratungsanlassNeu(DataRow dr)
		{
			try
			{
				ixrenexDataManager = this.workItem.Services.Get<IEGSDataManager>();

				DateTime current = DateTime.Now;

				IMandant mdt = ixrenexDataManager.CreateInstance<IMandant>();
				IBeratungsanlass ba = ixrenexDataManager.CreateInstance<IBeratungsanlass>();

				// Zum Beratungsanlass wird ein CLUB-Mandant und ein Beratungsanlass angelegt
				mdt.AnwSpezBeraternummer = 123456;
				mdt.AnwSpezMandantennummer = this.anwSpezMdtNummer;
				mdt.MandantZentral = 10000;
				mdt.ProgNummer = 111;
				mdt.SddMandantGUId = this.mdtGuid;
				mdt = ixrenexDataManager.WriteMandant(mdt);

				ba.AngelegtAM = current;
				ba.BeratungsanlassStatus = "angelegt";
				ba.FallBezeichnung = "Fall1";
				// Column 3 of the row must hold the case number, as in the fourth column of
				// BeratungsanlassNeu. Convert.ToInt32 throws on DBNull or on values that do not
				// fit.
				ba.IdBeratungsanlass = Convert.ToInt32(dr[3], CultureInfo.InvariantCulture);
				ba.IdMandant = mdt.IdMandant;
				ba = ixrenexDataManager.WriteBeratungsanlass(ba);
			}
			catch(Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Angaben zu einem Beratungsanlass werden über diese Schnittstelle derzeit nicht geschrieben.
		/// </summary>
		/// <param name="ds">Die geänderten Datensätze</param>
		public void WriteAngabenBeratungsanlassDS(DataSet ds)
		{
		}
		#endregion DatenBeratungsanlass...

		/// <summary>
		/// Gibt nichts zurück (parallel zu case BeratungsanlassComplete).
		/// Über diese Schnittstelle wird derzeit nicht geschrieben.
		/// </summary>
		/// <param name="dr"></param>
		public void WriteDokumenteBerechnungen(DataRow dr)
		{
		}
		/// <summary>
		/// Berechnung in Ablage und Berechnungen schreiben; normale Berechnung und Import einer Datei.
		/// </summary>
		/// <param name="idAblage">Der Schlüssel der Berechnung</param>
		/// <param name="artBerechnung">Art der Berechnung - VGM oder VWA</param>
		/// <param name="bez">Die Bezeichnung der Berechnung</param>
		/// <param name="notiz">Notiz zur Berechnung</param>
		/// <param name="mdtNummer">Nummer des Mandanten</param>
		/// <param name="mdtVorname">Vorname des Mandanten</param>
		/// <param name="mdtNachname"> Nachname des Mandanten</param>
		/// <param name="eingabewerte">Die Eingabewerte zu der Berechnung im XML-Format</param>
		/// <param name="berKalenderjahr">Das Kalenderjahr, auf das sich die Berechnung bezieht</param>
		/// <returns>Der Schlüssel der geschriebenen Berechnung</returns>
		public int WriteBerechnungZuMdt(int idAblage, string artBerechnung, string bez, string notiz, string mdtNummer, string mdtVorname, string mdtNachname, string eingabewerte, int berKalenderjahr)
		{
			int returnValue = -1;
			try
			{
				DateTime current = DateTime.Now;

				// -1 means a new calculation; any other id overwrites the stored one.
				if(idAblage == -1)
				{
					// Bei der VGM ist die Berechnung (der Inhalt) und die Ablage (Liste aller Berechnungen des MDTs)
					// 1. Object-Ablage insert
					IAblage aTmp = ixrenexDataManager.CreateInstance<IAblage>();
					// 2. Object-Berechnung insert
					IBerechnungen bTmpNeu = ixrenexDataManager.CreateInstance<IBerechnungen>();

					// The -1 placeholder key is passed in; the storage entry returned by
					// WriteAblage carries the key actually used, which the calculation then
					// references.
					aTmp.IdAblage = idAblage;       // Primärschlüssel fuer die Ablage
					aTmp.ArtAblage = 1;             // Doc hier immer = 1 (=docInRemoteDB ist GULP/VBX aber für VGM nicht relevant)
					aTmp.Bezeichnung = bez;
					aTmp.DatAenderung = current;
					aTmp.IdBeratungsanlassIntern = this.applicationContext.IdBeratungsanlassIntern;
					aTmp.Notiz = notiz;
					aTmp.ProgVersion = "1.0";
					aTmp = ixrenexDataManager.WriteAblage(aTmp);

					// The cast to short truncates years outside the range -32768..32767.
					bTmpNeu.Kalenderjahr = (short)berKalenderjahr;
					bTmpNeu.MdtNachname = mdtNachname;
					bTmpNeu.MdtVorname = mdtVorname;
					// A missing client number is stored as -1. Convert.ToInt32 uses the current
					// culture and throws on non-numeric text.
					if(string.IsNullOrEmpty(mdtNummer))
					{
						mdtNummer = "-1";
					}
					bTmpNeu.MdtNummer = Convert.ToInt32(mdtNummer);
					bTmpNeu.Eingabewerte = eingabewerte;
					bTmpNeu.ArtBerechnung = artBerechnung;
					bTmpNeu.BerechnungenStatus = "IA";
					bTmpNeu.BerechnungsVersion = "1.0";
					bTmpNeu.IdAblage = aTmp.IdAblage;
					bTmpNeu = ixrenexDataManager.WriteBerechnungen(bTmpNeu);
					returnValue = bTmpNeu.IdAblage;
				}
				else    // Berechnung überschreiben
				{
					// 1. Object-Ablage update
					IAblage aTmpUpdate = ixrenexDataManager.ReadSingleAblage(idAblage);
					// 2. Object-Berechnung update
					IBerechnungen bTmpUpdate = ixrenexDataManager.ReadBerechnungFuerBeratungsanlass(this.applicationContext.ClientGuid, this.applicationContext.IdBeratungsanlassIntern, idAblage);

					// On update only the change time and the input values change; name, note and
					// year stay as stored.
					aTmpUpdate.DatAenderung = DateTime.Now;
					bTmpUpdate.Eingabewerte = eingabewerte;
					returnValue = bTmpUpdate.IdAblage;
					aTmpUpdate = ixrenexDataManager.WriteAblage(aTmpUpdate);
					bTmpUpdate = ixrenexDataManager.WriteBerechnungen(bTmpUpdate);
				}
				return returnValue;
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Ermittelt die nächste freie Sperr-ID.
		/// </summary>
		/// <returns>ID im Locking-System für VGM aus Datenbank</returns>
		public int GetNextSperrId()
		{
			using(IMethodTrace methodTrace = Tracer.TraceMethod(Level.Verbose, "Torderel.VGM.Data", this))
			{
				// The Trafo connection is opened and, after the query, closed and its pool cleared
				// on every call, because it is not the cached VGM connection.
				DbConnection connection = GetOpenConnection();
				using(DbCommand cmdSperrId = connection.CreateCommand())
				{
					cmdSperrId.CommandText = "select MAX(SperrID) from TORDEREL.u_LOCK_Sperren";
					int sperrId = 0;
					using(DbDataReader query = cmdSperrId.ExecuteReader())
					{
						// An empty table yields DBNull from MAX, which leaves 0, so the first id
						// is 1.
						if((query != null) && query.Read() && !query.IsDBNull(0))
						{
							sperrId = query.GetInt32(0);
						}
					}

					this.CloseOpenConnection(connection);

					// As with the case number, the next id is read without a lock and can collide
					// under concurrent callers.
					sperrId = sperrId + 1;
					Tracer.SetMethodReturnValue(methodTrace, sperrId);
					return sperrId;
				}
			}
		}

		/// <summary>
		/// Returns null when no row has the given SperrID; the column is read as a 16-bit value.
		/// </summary>
		public int? GetAnwendTeilId(int sperrId)
		{
			using(IMethodTrace methodTrace = Tracer.TraceMethod(Level.Verbose, "Torderel.VGM.Data", this))
			{
				DbConnection connection = GetOpenConnection();
				using(DbCommand cmdAnwendTeilId = connection.CreateCommand())
				{
					cmdAnwendTeilId.CommandText = "select AnwendTeilID from TORDEREL.u_LOCK_Sperren Where SperrID = @SperrId";
					DbParameter sperrIdParameter = cmdAnwendTeilId.CreateParameter();
					sperrIdParameter.ParameterName = "@SperrId";
					sperrIdParameter.DbType = DbType.Int32;
					sperrIdParameter.Value = sperrId;
					cmdAnwendTeilId.Parameters.Add(sperrIdParameter);

					short? appTeilId = null;
					using(DbDataReader query = cmdAnwendTeilId.ExecuteReader())
					{
						if((query != null) && query.Read())
						{
							appTeilId = query.GetInt16(0);
						}
					}

					this.CloseOpenConnection(connection);

					// The trace records the input sperrId, not the value returned.
					Tracer.SetMethodReturnValue(methodTrace, sperrId);
					return appTeilId;
				}
			}
		}

		private DbConnection GetOpenConnection()
		{
			//Da nicht mit den gleichen Connections gearbeitet wird, wie auf den anderen DBs,
			//wird diese Ausnahme zur Formatierung bzw zur Anzeige von Berechnungen benötigt
			// The connection is made by the provider its configuration names (ITorderelDbConnection).
			DbConnection connection = ((ITorderelDbConnection)connectionManager.Get("Torderel.IXRENEX.Data.Trafo")).CreateDbConnection();
			connection.Open();

			return connection;
		}

		private void CloseOpenConnection(DbConnection connection)
		{
			connection.Close();
			// ClearPool discards pooled physical connections for this connection string, so the
			// next open starts a new one (SqlClient connections).
			SqlConnection sqlConnection = connection as SqlConnection;
			if(sqlConnection != null)
			{
				SqlConnection.ClearPool(sqlConnection);
			}
		}

		/// <summary>
		/// Probes for a lock by trying to take it. On success the lock is released at once, so true
		/// means another workstation holds a conflicting lock on this contract for the current
		/// client.
		/// </summary>
		public bool IsVertragAccessLocked(int applicationPartId, int sperrID)
		{

			bool isLocked = false;

			Tracer.Verbose("Torderel.VGM.Data", "In IsVertragAccessLocked");

			LockingConstraints lockConstraints = new LockingConstraints { ApplicationPartId = applicationPartId };
			Tracer.Verbose("Torderel.VGM.Data", "In IsVertragAccessLocked -  LockingConstraints- ApplicationPartId: {0}", applicationPartId);

			// The constraint keys "Begriff1" and "Begriff4" must match the keys other callers use,
			// or conflicts are not detected.
			lockConstraints.AdditionalConstraints.Add("Begriff1", sperrID);
			Tracer.Verbose("Torderel.VGM.Data", "In IsVertragAccessLocked -  LockingConstraints - sperrID: {0}", sperrID);

			lockConstraints.AdditionalConstraints.Add("Begriff4", this.applicationContext.ClientGuid.ToString());
	
			Tracer.Verbose("Torderel.VGM.Data", "In IsVertragAccessLocked -  AddLock");
			ILockingResult lockingResult1 = this.lockingManager.AddLock(componentName, lockConstraints);

			switch(lockingResult1.ResultType)
			{
				case LockingResultType.Conflict:
					// isLocked turns true only when at least one conflicting lock is listed; a
					// conflict result with an empty list reports unlocked.
					foreach(var conflict in lockingResult1.ConflictingLocks)
					{
						isLocked = true;
						Tracer.Verbose("Torderel.VGM.Data", "In IsVertragAccessLocked -  lockingResult1.ResultType: Conflict - Workstation: {0}, User: {1}", conflict.WorkStationName, conflict.UserName);
					}
					break;
				// Any other result type, such as an error, falls through and reports unlocked.
				case LockingResultType.Success:
					ILock l = lockingResult1.AssignedLock;
					lockingManager.RemoveLock(componentName, l);

					Tracer.Verbose("Torderel.VGM.Data", "In IsVertragAccessLocked -  lockingResult1.ResultType: Success - RemoveLock");
					break;
			}

			Tracer.Verbose("Torderel.VGM.Data", "Out IsVertragAccessLocked - isLocked: {0}", isLocked);
			return isLocked;
		}

		public void DeleteBerechnung(int idAblage)
		{
			try
			{
				ixrenexDataManager.DeleteBerechnung(idAblage);
			}
			catch(Exception)
			{
				throw;
			}
		}
	}
}
