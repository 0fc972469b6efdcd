/*
 * Reads and writes the module's records through ADO.NET on a connection that the connection
 * manager provides under ConnectionKey. Each public method either maps rows into entity objects
 * with a reader function per table, or sends parameterized INSERT, UPDATE or DELETE statements.
 * The helpers at the end open a new connection per call, build commands from name/value pairs, and
 * turn DBNull into 0, null or DateTime.MinValue. Records with their own identity key choose insert
 * or update by an id of zero or less and receive the new key. Records keyed by a parent's id go
 * through Upsert, and deletes across several tables run in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Torderel.Framework.Data;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;

namespace Torderel.IXRENEX.Data
{
    /// <summary>
    /// The module's data layer on the program's connection manager: the connection
    /// "Torderel.IXRENEX.Data.TORDEREL" with the provider its configuration names (tables of
    /// Torderel.VGM.Data/sql/01_tables.sql). Every call opens its own connection and closes it.
    /// </summary>
    [Service(typeof(IEGSDataManager))]
    public sealed class EGSDataManager : IEGSDataManager
    {
        /// <summary>Key of the module's database connection in the connection manager.</summary>
        public const string ConnectionKey = "Torderel.IXRENEX.Data.TORDEREL";

        /// <summary>
        /// The only field the instance holds; every call opens its own connection, so calls never
        /// share one.
        /// </summary>
        private readonly IConnectionManager connectionManager;

        public EGSDataManager([ServiceDependency] IConnectionManager connectionManager)
        {
            this.connectionManager = connectionManager;
        }

        #region entities

        /// <summary>
        /// Maps each supported interface to its concrete entity. Any other T, including the
        /// concrete classes themselves, throws NotSupportedException.
        /// </summary>
        public T CreateInstance<T>() where T : class
        {
            Type type = typeof(T);
            object instance = null;
            if (type == typeof(IAblage_Kanzleiweit)) instance = new AblageKanzleiweit();
            else if (type == typeof(IDokumente_Kanzleiweit)) instance = new DokumenteKanzleiweit();
            else if (type == typeof(IDokBinary_Kanzleiweit)) instance = new DokBinaryKanzleiweit();
            else if (type == typeof(IMandant)) instance = new Mandant();
            else if (type == typeof(IBeratungsanlass)) instance = new Beratungsanlass();
            else if (type == typeof(IAblage)) instance = new Ablage();
            else if (type == typeof(IBerechnungen)) instance = new Berechnungen();
            if (instance == null)
            {
                throw new NotSupportedException("Keine Entität zu " + type.FullName + ".");
            }

            return (T)instance;
        }

        #endregion

        #region Ablage_Kanzleiweit

        /// <summary>
        /// The reader functions look up columns by name, so every query passed to a reader must
        /// select all the columns that reader reads.
        /// </summary>
        private const string SelectAblageKanzleiweit = "SELECT IdAblageKanzleiweit, ArtAblage, Bezeichnung, DatAenderung, Notiz, ProgVersion FROM Ablage_Kanzleiweit";

        public IList<IAblage_Kanzleiweit> ReadAblageKanzleiweit()
        {
            return Query<IAblage_Kanzleiweit>(SelectAblageKanzleiweit + " ORDER BY IdAblageKanzleiweit", ReadAblageKanzleiweitRow);
        }

        public IAblage_Kanzleiweit ReadSingleAblageKanzleiweit(int idAblageKanzleiweit)
        {
            // Single returns the first row, or null when no row has this id.
            return Single(Query<IAblage_Kanzleiweit>(SelectAblageKanzleiweit + " WHERE IdAblageKanzleiweit = @Id", ReadAblageKanzleiweitRow, P("@Id", idAblageKanzleiweit)));
        }

        public IAblage_Kanzleiweit WriteAblageKanzleiweit(IAblage_Kanzleiweit ablageKanzleiweit)
        {
            object[] values =
            {
                P("@ArtAblage", ablageKanzleiweit.ArtAblage), P("@Bezeichnung", ablageKanzleiweit.Bezeichnung),
                P("@DatAenderung", ablageKanzleiweit.DatAenderung), P("@Notiz", ablageKanzleiweit.Notiz), P("@ProgVersion", ablageKanzleiweit.ProgVersion)
            };
            // An id of zero or less marks a new row: Insert returns the key the database assigned,
            // and it is written back into the passed object, which is then returned. Otherwise the
            // row with that id is updated; when none exists, nothing is written and no error is
            // raised.
            if (ablageKanzleiweit.IdAblageKanzleiweit <= 0)
            {
                ablageKanzleiweit.IdAblageKanzleiweit = Insert(
                    "INSERT INTO Ablage_Kanzleiweit (ArtAblage, Bezeichnung, DatAenderung, Notiz, ProgVersion) VALUES (@ArtAblage, @Bezeichnung, @DatAenderung, @Notiz, @ProgVersion)", values);
            }
            else
            {
                // Append builds a new array, so values keeps its original five entries.
                Execute("UPDATE Ablage_Kanzleiweit SET ArtAblage = @ArtAblage, Bezeichnung = @Bezeichnung, DatAenderung = @DatAenderung, Notiz = @Notiz, ProgVersion = @ProgVersion WHERE IdAblageKanzleiweit = @Id",
                    Append(values, P("@Id", ablageKanzleiweit.IdAblageKanzleiweit)));
            }

            return ablageKanzleiweit;
        }

        /// <summary>
        /// artAblage must be an integer in invariant format. int.Parse throws before any connection
        /// is opened: FormatException for text, OverflowException beyond the int range,
        /// ArgumentNullException for null.
        /// </summary>
        public void DeleteAblageKanzleiweit(int idAblageKanzleiweit, string artAblage)
        {
            int art = int.Parse(artAblage, CultureInfo.InvariantCulture);
            using (DbConnection connection = Open())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                object[] key = { P("@Id", idAblageKanzleiweit), P("@ArtAblage", art) };
                // The EXISTS condition lets the child deletes run only when the parent row has
                // both this id and this ArtAblage. Example: id 7 stored with ArtAblage 2 and
                // called with "3" deletes nothing in any of the three tables.
                const string OfEntry = " WHERE IdAblageKanzleiweit = @Id AND EXISTS (SELECT 1 FROM Ablage_Kanzleiweit a WHERE a.IdAblageKanzleiweit = @Id AND a.ArtAblage = @ArtAblage)";
                // Children go before the parent row, all in one transaction. If a statement
                // throws, the transaction is disposed without Commit and the provider rolls the
                // earlier deletes back.
                Execute(connection, transaction, "DELETE FROM DokBinary_Kanzleiweit" + OfEntry, key);
                Execute(connection, transaction, "DELETE FROM Dokumente_Kanzleiweit" + OfEntry, key);
                Execute(connection, transaction, "DELETE FROM Ablage_Kanzleiweit WHERE IdAblageKanzleiweit = @Id AND ArtAblage = @ArtAblage", key);
                transaction.Commit();
            }
        }

        /// <summary>
        /// NULL columns become 0, null or DateTime.MinValue through the helpers below.
        /// </summary>
        private static IAblage_Kanzleiweit ReadAblageKanzleiweitRow(IDataRecord r)
        {
            return new AblageKanzleiweit
            {
                IdAblageKanzleiweit = Int(r, "IdAblageKanzleiweit"),
                ArtAblage = Int(r, "ArtAblage"),
                Bezeichnung = Str(r, "Bezeichnung"),
                DatAenderung = Date(r, "DatAenderung"),
                Notiz = Str(r, "Notiz"),
                ProgVersion = Str(r, "ProgVersion")
            };
        }

        #endregion

        #region Dokumente_Kanzleiweit

        private const string SelectDokumenteKanzleiweit = "SELECT IdAblageKanzleiweit, ArtDokument, DokFormat, DokOrgGUId, DokumentInhalt, Stand, Rechtsgebiet, Quelle FROM Dokumente_Kanzleiweit";

        public IList<IDokumente_Kanzleiweit> ReadAlleDokumenteKanzleiweit()
        {
            return Query<IDokumente_Kanzleiweit>(SelectDokumenteKanzleiweit + " ORDER BY IdAblageKanzleiweit", ReadDokumentKanzleiweitRow);
        }

        public IDokumente_Kanzleiweit ReadSingleDokumentKanzleiweit(int idAblageKanzleiweit)
        {
            return Single(Query<IDokumente_Kanzleiweit>(SelectDokumenteKanzleiweit + " WHERE IdAblageKanzleiweit = @Id", ReadDokumentKanzleiweitRow, P("@Id", idAblageKanzleiweit)));
        }

        public IDokumente_Kanzleiweit WriteDokumenteKanzleiweit(IDokumente_Kanzleiweit dokumentKanzleiweit)
        {
            // Dokumente_Kanzleiweit is keyed by its Ablage_Kanzleiweit id, so it is written with
            // Upsert and no key is generated. A null DokFormat is stored as an empty string, which
            // matches the reader turning NULL into an empty string.
            object[] values =
            {
                P("@Id", dokumentKanzleiweit.IdAblageKanzleiweit), P("@ArtDokument", dokumentKanzleiweit.ArtDokument), P("@DokFormat", dokumentKanzleiweit.DokFormat ?? string.Empty),
                P("@DokOrgGUId", dokumentKanzleiweit.DokOrgGUId), P("@DokumentInhalt", dokumentKanzleiweit.DokumentInhalt), P("@Stand", dokumentKanzleiweit.Stand),
                P("@Rechtsgebiet", dokumentKanzleiweit.Rechtsgebiet), P("@Quelle", dokumentKanzleiweit.Quelle)
            };
            Upsert(
                "UPDATE Dokumente_Kanzleiweit SET ArtDokument = @ArtDokument, DokFormat = @DokFormat, DokOrgGUId = @DokOrgGUId, DokumentInhalt = @DokumentInhalt, Stand = @Stand, Rechtsgebiet = @Rechtsgebiet, Quelle = @Quelle WHERE IdAblageKanzleiweit = @Id",
                "INSERT INTO Dokumente_Kanzleiweit (IdAblageKanzleiweit, ArtDokument, DokFormat, DokOrgGUId, DokumentInhalt, Stand, Rechtsgebiet, Quelle) VALUES (@Id, @ArtDokument, @DokFormat, @DokOrgGUId, @DokumentInhalt, @Stand, @Rechtsgebiet, @Quelle)",
                values);
            return dokumentKanzleiweit;
        }

        /// <summary>
        /// Only -1 creates a new Ablage_Kanzleiweit row first, with DatAenderung set to the local
        /// time, and its generated id is used for the document; any other id is used as given. Each
        /// of the two writes opens its own connection.
        /// </summary>
        public IDokumente_Kanzleiweit WriteDokumentKanzleiweit(int idAblageKanzleiweit, string bezeichnung, string notiz, string quelle, string artDokument, string dokFormat, string rechtsgebiet, int artAblage, string progVersion, string stand)
        {
            if (idAblageKanzleiweit == -1)
            {
                IAblage_Kanzleiweit ablage = CreateInstance<IAblage_Kanzleiweit>();
                ablage.ArtAblage = artAblage;
                ablage.Bezeichnung = bezeichnung;
                ablage.Notiz = notiz;
                ablage.DatAenderung = DateTime.Now;
                ablage.ProgVersion = progVersion;
                idAblageKanzleiweit = WriteAblageKanzleiweit(ablage).IdAblageKanzleiweit;
            }

            IDokumente_Kanzleiweit dokument = CreateInstance<IDokumente_Kanzleiweit>();
            dokument.IdAblageKanzleiweit = idAblageKanzleiweit;
            dokument.ArtDokument = artDokument;
            dokument.DokFormat = dokFormat;
            dokument.Quelle = quelle;
            dokument.Rechtsgebiet = rechtsgebiet;
            dokument.Stand = stand;
            return WriteDokumenteKanzleiweit(dokument);
        }

        private static IDokumente_Kanzleiweit ReadDokumentKanzleiweitRow(IDataRecord r)
        {
            return new DokumenteKanzleiweit
            {
                IdAblageKanzleiweit = Int(r, "IdAblageKanzleiweit"),
                ArtDokument = Str(r, "ArtDokument"),
                DokFormat = Str(r, "DokFormat") ?? string.Empty,
                DokOrgGUId = Str(r, "DokOrgGUId"),
                DokumentInhalt = Bytes(r, "DokumentInhalt"),
                Stand = Str(r, "Stand"),
                Rechtsgebiet = Str(r, "Rechtsgebiet"),
                Quelle = Str(r, "Quelle")
            };
        }

        #endregion

        #region DokBinary_Kanzleiweit

        /// <summary>
        /// No ORDER BY is used for a single id, so when several rows share that id, the database
        /// decides which one ReadSingleDokBinaryKanzleiweit returns first.
        /// </summary>
        private const string SelectDokBinaryKanzleiweit = "SELECT IdAblageKanzleiweit, BinaryValue, BinaryPath FROM DokBinary_Kanzleiweit";

        public IList<IDokBinary_Kanzleiweit> ReadAlleDokBinaryKanzleiweit()
        {
            return Query<IDokBinary_Kanzleiweit>(SelectDokBinaryKanzleiweit + " ORDER BY IdAblageKanzleiweit", ReadDokBinaryRow);
        }

        public IDokBinary_Kanzleiweit ReadSingleDokBinaryKanzleiweit(int idAblageKanzleiweit)
        {
            return Single(ReadDokBinaryKanzleiweitByIdAblageKanzleiweit(idAblageKanzleiweit));
        }

        public IList<IDokBinary_Kanzleiweit> ReadDokBinaryKanzleiweitByIdAblageKanzleiweit(int idAblageKanzleiweit)
        {
            return Query<IDokBinary_Kanzleiweit>(SelectDokBinaryKanzleiweit + " WHERE IdAblageKanzleiweit = @Id", ReadDokBinaryRow, P("@Id", idAblageKanzleiweit));
        }

        public IDokBinary_Kanzleiweit WriteDokBinaryKanzleiweit(IDokBinary_Kanzleiweit dokBinaryKanzleiweit)
        {
            // The update touches every row with this id; an insert happens only when none matched.
            Upsert(
                "UPDATE DokBinary_Kanzleiweit SET BinaryValue = @BinaryValue, BinaryPath = @BinaryPath WHERE IdAblageKanzleiweit = @Id",
                "INSERT INTO DokBinary_Kanzleiweit (IdAblageKanzleiweit, BinaryValue, BinaryPath) VALUES (@Id, @BinaryValue, @BinaryPath)",
                P("@Id", dokBinaryKanzleiweit.IdAblageKanzleiweit), P("@BinaryValue", dokBinaryKanzleiweit.BinaryValue), P("@BinaryPath", dokBinaryKanzleiweit.BinaryPath));
            return dokBinaryKanzleiweit;
        }

        private static IDokBinary_Kanzleiweit ReadDokBinaryRow(IDataRecord r)
        {
            return new DokBinaryKanzleiweit
            {
                IdAblageKanzleiweit = Int(r, "IdAblageKanzleiweit"),
                BinaryValue = Bytes(r, "BinaryValue"),
                BinaryPath = Str(r, "BinaryPath")
            };
        }

        #endregion

        #region Mandant / Beratungsanlass

        /// <summary>
        /// SddMandantGUId is stored as Guid.ToString() in the D format, and the readers below
        /// compare against the same string form.
        /// </summary>
        public IMandant WriteMandant(IMandant mandant)
        {
            object[] values =
            {
                P("@AnwSpezBeraternummer", mandant.AnwSpezBeraternummer), P("@AnwSpezMandantennummer", mandant.AnwSpezMandantennummer),
                P("@MandantZentral", mandant.MandantZentral), P("@ProgNummer", mandant.ProgNummer), P("@SddMandantGUId", mandant.SddMandantGUId.ToString())
            };
            if (mandant.IdMandant <= 0)
            {
                mandant.IdMandant = Insert("INSERT INTO Mandant (AnwSpezBeraternummer, AnwSpezMandantennummer, MandantZentral, ProgNummer, SddMandantGUId) VALUES (@AnwSpezBeraternummer, @AnwSpezMandantennummer, @MandantZentral, @ProgNummer, @SddMandantGUId)", values);
            }
            else
            {
                Execute("UPDATE Mandant SET AnwSpezBeraternummer = @AnwSpezBeraternummer, AnwSpezMandantennummer = @AnwSpezMandantennummer, MandantZentral = @MandantZentral, ProgNummer = @ProgNummer, SddMandantGUId = @SddMandantGUId WHERE IdMandant = @Id",
                    Append(values, P("@Id", mandant.IdMandant)));
            }

            return mandant;
        }

        public IBeratungsanlass WriteBeratungsanlass(IBeratungsanlass beratungsanlass)
        {
            object[] values =
            {
                P("@IdBeratungsanlass", beratungsanlass.IdBeratungsanlass), P("@IdMandant", beratungsanlass.IdMandant), P("@AngelegtAM", beratungsanlass.AngelegtAM),
                P("@BeratungsanlassStatus", beratungsanlass.BeratungsanlassStatus), P("@FallBezeichnung", beratungsanlass.FallBezeichnung)
            };
            // Beratungsanlass has two ids. IdBeratungsanlassIntern is the identity key that
            // decides insert or update, while IdBeratungsanlass is an ordinary column written by
            // both statements.
            if (beratungsanlass.IdBeratungsanlassIntern <= 0)
            {
                beratungsanlass.IdBeratungsanlassIntern = Insert("INSERT INTO Beratungsanlass (IdBeratungsanlass, IdMandant, AngelegtAM, BeratungsanlassStatus, FallBezeichnung) VALUES (@IdBeratungsanlass, @IdMandant, @AngelegtAM, @BeratungsanlassStatus, @FallBezeichnung)", values);
            }
            else
            {
                Execute("UPDATE Beratungsanlass SET IdBeratungsanlass = @IdBeratungsanlass, IdMandant = @IdMandant, AngelegtAM = @AngelegtAM, BeratungsanlassStatus = @BeratungsanlassStatus, FallBezeichnung = @FallBezeichnung WHERE IdBeratungsanlassIntern = @Id",
                    Append(values, P("@Id", beratungsanlass.IdBeratungsanlassIntern)));
            }

            return beratungsanlass;
        }

        public ICollection<IBeratungsanlass> ReadAngabenBeratungsanlassBySddMandantGuid(Guid sddMandantGuid)
        {
            // The join through Mandant keeps only the records of the Mandant with this GUID; an
            // unknown GUID gives an empty list.
            return Query<IBeratungsanlass>(
                "SELECT ba.IdBeratungsanlassIntern, ba.IdBeratungsanlass, ba.IdMandant, ba.AngelegtAM, ba.BeratungsanlassStatus, ba.FallBezeichnung " +
                "FROM Beratungsanlass ba INNER JOIN Mandant m ON m.IdMandant = ba.IdMandant WHERE m.SddMandantGUId = @SddMandantGUId ORDER BY ba.IdBeratungsanlassIntern",
                r => new Beratungsanlass
                {
                    IdBeratungsanlassIntern = Int(r, "IdBeratungsanlassIntern"),
                    IdBeratungsanlass = Int(r, "IdBeratungsanlass"),
                    IdMandant = Int(r, "IdMandant"),
                    AngelegtAM = Date(r, "AngelegtAM"),
                    BeratungsanlassStatus = Str(r, "BeratungsanlassStatus"),
                    FallBezeichnung = Str(r, "FallBezeichnung")
                },
                P("@SddMandantGUId", sddMandantGuid.ToString()));
        }

        #endregion

        #region Ablage / Berechnungen

        private const string SelectAblage = "SELECT IdAblage, ArtAblage, Bezeichnung, DatAenderung, IdBeratungsanlassIntern, Notiz, ProgVersion FROM Ablage";

        public IList<IAblage> ReadAblage()
        {
            return Query<IAblage>(SelectAblage + " ORDER BY IdAblage", ReadAblageRow);
        }

        public IAblage ReadSingleAblage(int idAblage)
        {
            return Single(Query<IAblage>(SelectAblage + " WHERE IdAblage = @Id", ReadAblageRow, P("@Id", idAblage)));
        }

        /// <summary>
        /// Same insert-or-update rule as WriteAblageKanzleiweit; IdBeratungsanlassIntern links the
        /// row to a Beratungsanlass.
        /// </summary>
        public IAblage WriteAblage(IAblage ablage)
        {
            object[] values =
            {
                P("@ArtAblage", ablage.ArtAblage), P("@Bezeichnung", ablage.Bezeichnung), P("@DatAenderung", ablage.DatAenderung),
                P("@IdBeratungsanlassIntern", ablage.IdBeratungsanlassIntern), P("@Notiz", ablage.Notiz), P("@ProgVersion", ablage.ProgVersion)
            };
            if (ablage.IdAblage <= 0)
            {
                ablage.IdAblage = Insert("INSERT INTO Ablage (ArtAblage, Bezeichnung, DatAenderung, IdBeratungsanlassIntern, Notiz, ProgVersion) VALUES (@ArtAblage, @Bezeichnung, @DatAenderung, @IdBeratungsanlassIntern, @Notiz, @ProgVersion)", values);
            }
            else
            {
                Execute("UPDATE Ablage SET ArtAblage = @ArtAblage, Bezeichnung = @Bezeichnung, DatAenderung = @DatAenderung, IdBeratungsanlassIntern = @IdBeratungsanlassIntern, Notiz = @Notiz, ProgVersion = @ProgVersion WHERE IdAblage = @Id",
                    Append(values, P("@Id", ablage.IdAblage)));
            }

            return ablage;
        }

        public IBerechnungen WriteBerechnungen(IBerechnungen berechnungen)
        {
            // Berechnungen shares the key of its Ablage row, so it goes through Upsert with the
            // IdAblage set by WriteAblage, and no key is generated.
            Upsert(
                "UPDATE Berechnungen SET Kalenderjahr = @Kalenderjahr, MdtNummer = @MdtNummer, MdtVorname = @MdtVorname, MdtNachname = @MdtNachname, Eingabewerte = @Eingabewerte, " +
                "ArtBerechnung = @ArtBerechnung, BerechnungenStatus = @BerechnungenStatus, BerechnungsVersion = @BerechnungsVersion WHERE IdAblage = @Id",
                "INSERT INTO Berechnungen (IdAblage, Kalenderjahr, MdtNummer, MdtVorname, MdtNachname, Eingabewerte, ArtBerechnung, BerechnungenStatus, BerechnungsVersion) " +
                "VALUES (@Id, @Kalenderjahr, @MdtNummer, @MdtVorname, @MdtNachname, @Eingabewerte, @ArtBerechnung, @BerechnungenStatus, @BerechnungsVersion)",
                P("@Id", berechnungen.IdAblage), P("@Kalenderjahr", berechnungen.Kalenderjahr), P("@MdtNummer", berechnungen.MdtNummer),
                P("@MdtVorname", berechnungen.MdtVorname), P("@MdtNachname", berechnungen.MdtNachname), P("@Eingabewerte", berechnungen.Eingabewerte),
                P("@ArtBerechnung", berechnungen.ArtBerechnung), P("@BerechnungenStatus", berechnungen.BerechnungenStatus), P("@BerechnungsVersion", berechnungen.BerechnungsVersion));
            return berechnungen;
        }

        public IBerechnungen ReadBerechnungFuerBeratungsanlass(Guid sddMandantGuid, int idBeratungsanlassIntern, int idAblage)
        {
            // The joins require the Berechnungen row's Ablage to belong to this Beratungsanlass,
            // and that Beratungsanlass to the Mandant with this GUID; any mismatch returns null.
            // Kalenderjahr has no NULL check, so a NULL value throws InvalidCastException.
            return Single(Query<IBerechnungen>(
                "SELECT b.IdAblage, b.Kalenderjahr, b.MdtNummer, b.MdtVorname, b.MdtNachname, b.Eingabewerte, b.ArtBerechnung, b.BerechnungenStatus, b.BerechnungsVersion " +
                "FROM Berechnungen b INNER JOIN Ablage a ON a.IdAblage = b.IdAblage " +
                "INNER JOIN Beratungsanlass ba ON ba.IdBeratungsanlassIntern = a.IdBeratungsanlassIntern INNER JOIN Mandant m ON m.IdMandant = ba.IdMandant " +
                "WHERE m.SddMandantGUId = @SddMandantGUId AND a.IdBeratungsanlassIntern = @IdBeratungsanlassIntern AND b.IdAblage = @IdAblage",
                r => new Berechnungen
                {
                    IdAblage = Int(r, "IdAblage"),
                    Kalenderjahr = Convert.ToInt16(r["Kalenderjahr"], CultureInfo.InvariantCulture),
                    MdtNummer = Int(r, "MdtNummer"),
                    MdtVorname = Str(r, "MdtVorname"),
                    MdtNachname = Str(r, "MdtNachname"),
                    Eingabewerte = Str(r, "Eingabewerte"),
                    ArtBerechnung = Str(r, "ArtBerechnung"),
                    BerechnungenStatus = Str(r, "BerechnungenStatus"),
                    BerechnungsVersion = Str(r, "BerechnungsVersion")
                },
                P("@SddMandantGUId", sddMandantGuid.ToString()), P("@IdBeratungsanlassIntern", idBeratungsanlassIntern), P("@IdAblage", idAblage)));
        }

        public ICollection<IDokumenteBerechnungenZuBeratungsanlass> ReadDokumenteBerechnungenBySddMandantGuidIdBeratungsanlass(Guid sddMandantGuid, int idBeratungsanlassIntern)
        {
            // The inner join leaves out Ablage rows without a Berechnungen row. Stand is
            // DatAenderung cut to its date, so a change at 14:30 gives the same day at 00:00, and
            // a NULL DatAenderung gives DateTime.MinValue for both fields.
            return Query<IDokumenteBerechnungenZuBeratungsanlass>(
                "SELECT a.IdAblage, a.Bezeichnung, a.DatAenderung, a.Notiz, b.Kalenderjahr, b.BerechnungenStatus, b.ArtBerechnung " +
                "FROM Ablage a INNER JOIN Berechnungen b ON b.IdAblage = a.IdAblage " +
                "INNER JOIN Beratungsanlass ba ON ba.IdBeratungsanlassIntern = a.IdBeratungsanlassIntern INNER JOIN Mandant m ON m.IdMandant = ba.IdMandant " +
                "WHERE m.SddMandantGUId = @SddMandantGUId AND a.IdBeratungsanlassIntern = @IdBeratungsanlassIntern ORDER BY a.IdAblage",
                r => new DokumenteBerechnungenZuBeratungsanlass
                {
                    IdAblage = Int(r, "IdAblage"),
                    Bezeichnung = Str(r, "Bezeichnung"),
                    Stand = Date(r, "DatAenderung").Date,
                    DatAenderung = Date(r, "DatAenderung"),
                    Notiz = Str(r, "Notiz"),
                    Kalenderjahr = Convert.ToInt16(r["Kalenderjahr"], CultureInfo.InvariantCulture),
                    BerechnungenStatus = Str(r, "BerechnungenStatus"),
                    // The input values of a calculation are XML; the kind (VGM/VWA) is its document type.
                    DokFormat = "XML",
                    DokTyp = Str(r, "ArtBerechnung")
                },
                P("@SddMandantGUId", sddMandantGuid.ToString()), P("@IdBeratungsanlassIntern", idBeratungsanlassIntern));
        }

        /// <summary>
        /// Berechnungen is deleted before its Ablage row in one transaction; without the Commit,
        /// both deletes are rolled back.
        /// </summary>
        public void DeleteBerechnung(int idAblage)
        {
            using (DbConnection connection = Open())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                Execute(connection, transaction, "DELETE FROM Berechnungen WHERE IdAblage = @Id", P("@Id", idAblage));
                Execute(connection, transaction, "DELETE FROM Ablage WHERE IdAblage = @Id", P("@Id", idAblage));
                transaction.Commit();
            }
        }

        /// <summary>
        /// A NULL IdBeratungsanlassIntern reads as 0.
        /// </summary>
        private static IAblage ReadAblageRow(IDataRecord r)
        {
            return new Ablage
            {
                IdAblage = Int(r, "IdAblage"),
                ArtAblage = Int(r, "ArtAblage"),
                Bezeichnung = Str(r, "Bezeichnung"),
                DatAenderung = Date(r, "DatAenderung"),
                IdBeratungsanlassIntern = Int(r, "IdBeratungsanlassIntern"),
                Notiz = Str(r, "Notiz"),
                ProgVersion = Str(r, "ProgVersion")
            };
        }

        #endregion

        #region ADO.NET

        /// <summary>
        /// Carried as object so that P results pass through params object[]. Command casts every
        /// element back to Parameter, so any other object in such an array throws
        /// InvalidCastException.
        /// </summary>
        private sealed class Parameter
        {
            public string Name;
            public object Value;
        }

        private static object P(string name, object value)
        {
            return new Parameter { Name = name, Value = value };
        }

        /// <summary>
        /// Returns a new array one element longer; the input array is left unchanged.
        /// </summary>
        private static object[] Append(object[] values, object value)
        {
            var all = new object[values.Length + 1];
            values.CopyTo(all, 0);
            all[values.Length] = value;
            return all;
        }

        /// <summary>
        /// The entry for ConnectionKey must implement the interface checked here; a missing or
        /// different entry throws InvalidOperationException. Each call creates and opens a new
        /// DbConnection, which the caller disposes.
        /// </summary>
        private DbConnection Open()
        {
            var managed = connectionManager.Get(ConnectionKey) as ITorderelDbConnection;
            if (managed == null)
            {
                throw new InvalidOperationException("Die Verbindung " + ConnectionKey + " ist nicht eingerichtet.");
            }

            DbConnection connection = managed.CreateDbConnection();
            connection.Open();
            return connection;
        }

        /// <summary>
        /// transaction may be null for commands outside a transaction; parameters are added in
        /// array order.
        /// </summary>
        private static DbCommand Command(DbConnection connection, DbTransaction transaction, string sql, object[] parameters)
        {
            DbCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = sql;
            foreach (Parameter parameter in parameters)
            {
                DbParameter dbParameter = command.CreateParameter();
                dbParameter.ParameterName = parameter.Name;
                // null goes out as DBNull typed as String; for a non-null value the provider
                // infers the type from the value.
                dbParameter.Value = parameter.Value ?? DBNull.Value;
                if (parameter.Value == null)
                {
                    dbParameter.DbType = DbType.String;
                }

                command.Parameters.Add(dbParameter);
            }

            return command;
        }

        /// <summary>
        /// Connection, command and reader are disposed only after all rows are read. read receives
        /// the live reader, so it must copy values out rather than keep the record.
        /// </summary>
        private List<T> Query<T>(string sql, Func<IDataRecord, T> read, params object[] parameters)
        {
            var result = new List<T>();
            using (DbConnection connection = Open())
            using (DbCommand command = Command(connection, null, sql, parameters))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add(read(reader));
                }
            }

            return result;
        }

        /// <summary>
        /// Runs on a connection of its own without a transaction; transactional callers use the
        /// static overload with their own connection.
        /// </summary>
        private void Execute(string sql, params object[] parameters)
        {
            using (DbConnection connection = Open())
            {
                Execute(connection, null, sql, parameters);
            }
        }

        private static void Execute(DbConnection connection, DbTransaction transaction, string sql, params object[] parameters)
        {
            using (DbCommand command = Command(connection, transaction, sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes the row of a record keyed by its parent's id: updates it, or inserts it when the
        /// update found none (the providers report matched rows).
        /// </summary>
        private void Upsert(string update, string insert, params object[] parameters)
        {
            // Both statements receive the same parameters, and the row count of the UPDATE
            // decides. Example: no row for @Id yet gives 0, so the INSERT runs; an existing row
            // gives 1, and the method returns.
            using (DbConnection connection = Open())
            {
                using (DbCommand command = Command(connection, null, update, parameters))
                {
                    if (command.ExecuteNonQuery() > 0)
                    {
                        return;
                    }
                }

                Execute(connection, null, insert, parameters);
            }
        }

        /// <summary>Runs an INSERT into a table with an identity key and returns the new key.</summary>
        private int Insert(string sql, params object[] parameters)
        {
            using (DbConnection connection = Open())
            {
                // The identity query is appended to the same command text, so it runs in the same
                // batch and session, and ExecuteScalar returns the new key. Only connection types
                // in the namespace System.Data.SqlClient get SCOPE_IDENTITY(); every other
                // provider gets LAST_INSERT_ID(), the MySQL function.
                string identity = connection.GetType().Namespace == "System.Data.SqlClient" ? "SELECT CAST(SCOPE_IDENTITY() AS int)" : "SELECT LAST_INSERT_ID()";
                using (DbCommand command = Command(connection, null, sql + "; " + identity, parameters))
                {
                    return Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Returns the first row, or null for an empty list; further rows are ignored.
        /// </summary>
        private static T Single<T>(IList<T> rows) where T : class
        {
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// NULL reads as 0; a numeric value outside the int range throws OverflowException.
        /// </summary>
        private static int Int(IDataRecord r, string column)
        {
            object value = r[column];
            return value == DBNull.Value ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        private static string Str(IDataRecord r, string column)
        {
            object value = r[column];
            return value == DBNull.Value ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// NULL reads as DateTime.MinValue, never as null.
        /// </summary>
        private static DateTime Date(IDataRecord r, string column)
        {
            object value = r[column];
            return value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        private static byte[] Bytes(IDataRecord r, string column)
        {
            object value = r[column];
            // A cast, not a conversion: the provider must return the column as byte[], otherwise
            // InvalidCastException is thrown.
            return value == DBNull.Value ? null : (byte[])value;
        }

        #endregion
    }
}
