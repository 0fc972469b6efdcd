namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;

    public partial class SPInfoProvider
    {
        /// <summary>
        /// Builds one SPInfo for each stored procedure and registers it with the framework's shared
        /// SPInfoProvider.Instance, storing what AddSPInfo returns in the matching field of this
        /// partial class. The framework type is written with its full namespace because inside this
        /// class the bare name SPInfoProvider means this class itself, which has no Instance to
        /// call. Every call adds all definitions to the shared registry again, and how that
        /// registry treats a procedure name it already holds is decided there. Until this method
        /// has run, the fields it assigns keep their C# default values. The order of the blocks
        /// decides only the order of the AddSPInfo calls, not the order in which the procedures are
        /// later executed.
        /// </summary>
        private void InitObject()
        {
			// Info is reused for every procedure, but each block starts by assigning a new SPInfo.
			// If a block's new SPInfo line were dropped, its Add calls would go onto the object
			// already handed to AddSPInfo by the block before. This Insert has no InputOutput
			// parameter, so the caller supplies the whole key that Delete and Select use: Sprache,
			// IdCountryISOCode and Gueltig_ab.
			SPInfo Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_ZulaessigeSprachen_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Sprache", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			// SqlDbType.DateTime is SQL datetime, which only holds values from 1753-01-01 on.
			// DateTime.MinValue and any earlier value fail in SqlClient with an SqlDateTime
			// overflow before the procedure runs. Times are stored in steps of 1/300 second, so
			// 10:00:00.001 becomes 10:00:00.000 and 10:00:00.002 becomes 10:00:00.003.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			// Unlike several tables further down, this procedure takes all five ZusatzInformation
			// slots, 1 to 5, as plain text.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaZulaessigeSprachenInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Update carries the same parameters as Insert, and the key columns are among them.
			// There is no separate parameter for an old key value, so Sprache, IdCountryISOCode
			// and Gueltig_ab can only pick the row, not be changed by this call.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_ZulaessigeSprachen_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Sprache", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaZulaessigeSprachenUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take exactly the three key values. Because Gueltig_ab is part of
			// that key, a lookup only matches when the date equals the stored value after datetime
			// rounding. A value read back from the row matches, but a freshly taken DateTime.Now
			// with milliseconds generally does not.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_ZulaessigeSprachen_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Sprache", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			UVsaZulaessigeSprachenDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_ZulaessigeSprachen_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Sprache", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			UVsaZulaessigeSprachenSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// IdZertifikatBlob is InputOutput only here. The procedure can therefore leave a value
			// in it that the caller reads back after the insert, while Update, Delete and Select
			// pass the same id as plain Input. The tables below that have an Int id follow the
			// same split.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_ZertifikatBlob_Insert]");
			// Every InputOutput parameter in this file is an Int, so SqlClient needs no Size to
			// receive the value back. An output NVarChar would need an explicit Size, or SqlClient
			// rejects a size of 0.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdZertifikatBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PPKZertifikatName", System.Data.SqlDbType.NVarChar));
			// SqlDbType.Variant makes SqlClient pick the SQL base type from the runtime value, so
			// a byte[] goes as varbinary. What is stored therefore depends on the .NET type handed
			// in, not on this definition.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PPKFileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PEMZertifikatName", System.Data.SqlDbType.NVarChar));
			// PEMFileBinary is also Variant, with the same rule as PPKFileBinary: the value's
			// runtime type decides the base type.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PEMFileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZertifikatNameFree", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PPKZertifikatPasswort", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PEMZertifikatPasswort", System.Data.SqlDbType.NVarChar));
			// There is no ZusatzInformation1 parameter in this procedure. The extra-information
			// list continues at ZusatzInformation2, so code that fills ZusatzInformation1 to 5
			// generically finds no first slot here. ArchivConstraintGuid goes as NVarChar, not
			// UniqueIdentifier, so the database sees text. A Guid written with braces, 38
			// characters, is a different string from the 36-character form that Guid.ToString()
			// gives by default.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaZertifikatBlobInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_ZertifikatBlob_Update]");
			// In the Update list the id is plain Input and addresses the row. The other parameters
			// mirror the Insert list one for one, so a change to one list has to be made in the
			// other as well.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdZertifikatBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PPKZertifikatName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PPKFileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PEMZertifikatName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PEMFileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZertifikatNameFree", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PPKZertifikatPasswort", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PEMZertifikatPasswort", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaZertifikatBlobUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select both take only the Int id, so the caller needs nothing but the key
			// to remove or read a certificate row.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_ZertifikatBlob_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdZertifikatBlob", System.Data.SqlDbType.Int));
			UVsaZertifikatBlobDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_ZertifikatBlob_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdZertifikatBlob", System.Data.SqlDbType.Int));
			UVsaZertifikatBlobSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The VVBeleg Insert takes the longest list in this file. IdVVBeleg sits in the middle
			// of it as the only InputOutput parameter.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VVBeleg_Insert]");
			// Both currency codes go as NVarChar text. The exchange rate next to them carries the
			// relation between the two as a separate value.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CurrencyDocument", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CurrencyRefundCountry", System.Data.SqlDbType.NVarChar));
			// No precision or scale is set for this or any other Decimal here, so SqlClient
			// derives them from each value: 1.0842m goes as decimal(5,4). The procedure's own
			// declared decimal type then decides any rounding on the server, so a wider scale sent
			// from here can still be cut there.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ExchangeRate_Document_to_RefundCountry", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenceNumber", System.Data.SqlDbType.NVarChar));
			// IssuingDate follows the SQL datetime range and 1/300-second rounding. A
			// default(DateTime) left in an unfilled field fails the call instead of reaching the
			// procedure.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IssuingDate", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TaxableAmount", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "VATAmount", System.Data.SqlDbType.Decimal));
			// ProRataRate and the amounts around it are separate Decimal inputs. This definition
			// computes nothing, so whatever relation holds between VATAmount, ProRataRate and
			// DeductibleVATAmount has to be held by the values the caller sends.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ProRataRate", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "DeductibleVATAmount", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IRWBruttobetrag", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Herkunft", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BelegArt", System.Data.SqlDbType.NVarChar));
			// IdVVBeleg is InputOutput here and Input in the Update block. The insert's value
			// comes back through it.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdVVBeleg", System.Data.SqlDbType.Int));
			// ReferenzIdIRWBuchung goes as UniqueIdentifier and takes a System.Guid. Unlike the
			// NVarChar Guid columns in this file, its text form plays no part.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenzIdIRWBuchung", System.Data.SqlDbType.UniqueIdentifier));
			// Bit takes a .NET bool, so true is sent as 1 and false as 0.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "DigitalenBelegMitsenden", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SequenceNumber", System.Data.SqlDbType.Int));
			// IdVATRefundApplication and IdSupplier have the same names and Int type as the keys
			// of the VATRefundApplication and Supplier procedures registered further down.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplication", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdSupplier", System.Data.SqlDbType.Int));
			// IdCountryISOCode and Gueltig_ab together are the same pair that the Country Delete
			// and Select take as their key. The date part is subject to datetime rounding like
			// every other DateTime here.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BelegValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentDateTime", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentPosition", System.Data.SqlDbType.Int));
			// This is a second UniqueIdentifier next to ReferenzIdIRWBuchung; both are Guids, not
			// text.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenzIdIRWBuchungGeneralumkehr", System.Data.SqlDbType.UniqueIdentifier));
			// VVBeleg takes all five ZusatzInformation slots.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaVVBelegInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update list repeats the Insert list in the same order, with IdVVBeleg as plain
			// Input. Adding a column means adding it to both blocks.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VVBeleg_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CurrencyDocument", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CurrencyRefundCountry", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ExchangeRate_Document_to_RefundCountry", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenceNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IssuingDate", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TaxableAmount", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "VATAmount", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ProRataRate", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "DeductibleVATAmount", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IRWBruttobetrag", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Herkunft", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BelegArt", System.Data.SqlDbType.NVarChar));
			// Here the id only selects the row to update. Nothing comes back through it.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVVBeleg", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenzIdIRWBuchung", System.Data.SqlDbType.UniqueIdentifier));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "DigitalenBelegMitsenden", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SequenceNumber", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplication", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdSupplier", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BelegValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentDateTime", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentPosition", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenzIdIRWBuchungGeneralumkehr", System.Data.SqlDbType.UniqueIdentifier));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaVVBelegUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select of VVBeleg take only IdVVBeleg.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VVBeleg_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVVBeleg", System.Data.SqlDbType.Int));
			UVsaVVBelegDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VVBeleg_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVVBeleg", System.Data.SqlDbType.Int));
			UVsaVVBelegSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// This table has a single payload column. Its Insert returns the generic Int Id
			// through InputOutput, and the Guid is the only other value sent.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "Id", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenzIdIRWBuchung", System.Data.SqlDbType.UniqueIdentifier));
			UVsaVonIrwReferenzierteArchivierteBelegeInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Update takes the Id as Input and can rewrite only ReferenzIdIRWBuchung.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Id", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenzIdIRWBuchung", System.Data.SqlDbType.UniqueIdentifier));
			UVsaVonIrwReferenzierteArchivierteBelegeUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select address the row by the Int Id alone, not by the Guid.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Id", System.Data.SqlDbType.Int));
			UVsaVonIrwReferenzierteArchivierteBelegeDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Id", System.Data.SqlDbType.Int));
			UVsaVonIrwReferenzierteArchivierteBelegeSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The package blob row returns its own id through InputOutput.
			// IdVATRefundApplicationPackage, sent as plain Input, has the name and type of the
			// package key registered next.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdVATRefundApplicationPackageBlob", System.Data.SqlDbType.Int));
			// FileBinary is Variant, so the runtime type of the value, usually byte[], decides the
			// stored base type.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackage", System.Data.SqlDbType.Int));
			// FileName and FileTyp are plain text and are not derived from the binary by this
			// definition.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileTyp", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaVatRefundApplicationPackageBlobInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Update resends the binary as well. The list has no form that changes only FileName
			// or FileTyp without a FileBinary value.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackageBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackage", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileTyp", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaVatRefundApplicationPackageBlobUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select of the package blob take only IdVATRefundApplicationPackageBlob.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackageBlob", System.Data.SqlDbType.Int));
			UVsaVatRefundApplicationPackageBlobDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackageBlob", System.Data.SqlDbType.Int));
			UVsaVatRefundApplicationPackageBlobSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The package Insert returns IdVATRefundApplicationPackage through the InputOutput
			// parameter that sits third in the list.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplicationPackage_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentDateTime", System.Data.SqlDbType.DateTime));
			// ELMA5Version is an Int, as are the three ValidierungErfolgreichMitVersion values
			// below, so each holds whole numbers up to 2,147,483,647.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ELMA5Version", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdVATRefundApplicationPackage", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PaketName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BelegeValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "AntraegeValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PaketValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			// IdMandant has the name and Int type of the key of the Mandant procedures.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Notiz", System.Data.SqlDbType.NVarChar));
			// IdRepresentative has the name and Int type of the key of the Representative
			// procedures.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaVatRefundApplicationPackageInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The package Update mirrors its Insert with the id as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplicationPackage_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentDateTime", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ELMA5Version", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackage", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PaketName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BelegeValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "AntraegeValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PaketValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Notiz", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaVatRefundApplicationPackageUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select of a package take only its id.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplicationPackage_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackage", System.Data.SqlDbType.Int));
			UVsaVatRefundApplicationPackageDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplicationPackage_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackage", System.Data.SqlDbType.Int));
			UVsaVatRefundApplicationPackageSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The VATRefundApplication Insert returns IdVATRefundApplication through the
			// InputOutput parameter, the fifth in the list.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplication_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenceNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Eingangsdatum", System.Data.SqlDbType.DateTime));
			// RefundPeriod_Start and RefundPeriod_End are SQL datetime. An end time of
			// 23:59:59.999 is rounded up to 00:00:00.000 of the following day, while 23:59:59.997
			// stays on the same day.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "RefundPeriod_Start", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "RefundPeriod_End", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdVATRefundApplication", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TaxReferenceNumber", System.Data.SqlDbType.NVarChar));
			// The Erklaerung flags are separate Bit inputs. This definition does not tie them to
			// one another.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Erklaerung_KeineLeistungen", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Erklaerung_BestLeistungen1", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Erklaerung_BestLeistungen2", System.Data.SqlDbType.Bit));
			// BusinessDescriptionList travels as a single NVarChar value, not as one parameter per
			// entry.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BusinessDescriptionList", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Erklaerung_NurUmsaetze", System.Data.SqlDbType.Bit));
			// IdVATRefundApplicationParent has the same name stem and Int type as this table's own
			// key.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationParent", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDetailedBankAccount", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			// IdCountryISOCode and Gueltig_ab again form the pair used as the Country key.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdApplicant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Notiz", System.Data.SqlDbType.NVarChar));
			// IdVATRefundApplicationPackage has the name and type of the package key.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackage", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "AntragValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BelegeValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			// SentDateTime is SQL datetime, with the 1753 lower bound and the 1/300-second steps.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentDateTime", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Typ", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentPosition", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "UserState", System.Data.SqlDbType.NVarChar));
			// VATRefundApplication takes all five ZusatzInformation slots.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaVatRefundApplicationInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update repeats the Insert list with IdVATRefundApplication as plain Input. Both
			// lists have to change together.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplication_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ReferenceNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Eingangsdatum", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "RefundPeriod_Start", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "RefundPeriod_End", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplication", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TaxReferenceNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Erklaerung_KeineLeistungen", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Erklaerung_BestLeistungen1", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Erklaerung_BestLeistungen2", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BusinessDescriptionList", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Erklaerung_NurUmsaetze", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationParent", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDetailedBankAccount", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdApplicant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Notiz", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplicationPackage", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "AntragValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BelegeValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentDateTime", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Typ", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SentPosition", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "UserState", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaVatRefundApplicationUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdVATRefundApplication.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplication_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplication", System.Data.SqlDbType.Int));
			UVsaVatRefundApplicationDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_VATRefundApplication_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVATRefundApplication", System.Data.SqlDbType.Int));
			UVsaVatRefundApplicationSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Uebersetzung is the one table whose Int Id is plain Input even on Insert, so the
			// caller chooses the Id and nothing is returned through it. Id and IdCountryISOCode
			// together are what Delete and Select take.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Uebersetzung_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Id", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Text", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaUebersetzungInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Update carries Id and IdCountryISOCode only to find the row. Of this row, only Text
			// and the ZusatzInformation values can change through it.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Uebersetzung_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Id", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Text", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaUebersetzungUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select need both Id and IdCountryISOCode. Id alone does not pick one row.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Uebersetzung_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Id", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			UVsaUebersetzungDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Uebersetzung_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Id", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			UVsaUebersetzungSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Transferzaehler Insert has no output parameter, so BZStAccountId comes from the
			// caller.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Transferzaehler_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BZStAccountId", System.Data.SqlDbType.NVarChar));
			// Datum is sent on Insert and Update, but Delete and Select take BZStAccountId alone,
			// so the date is not part of the lookup.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Datum", System.Data.SqlDbType.DateTime));
			// Zaehler is an Int, so it holds at most 2,147,483,647. Any counting beyond that has
			// to happen before the value is sent.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Zaehler", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaTransferzaehlerInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Update takes the same parameters as Insert. BZStAccountId finds the row, and Datum
			// and Zaehler carry the new values.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Transferzaehler_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BZStAccountId", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Datum", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Zaehler", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaTransferzaehlerUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select address counters by BZStAccountId alone.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Transferzaehler_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BZStAccountId", System.Data.SqlDbType.NVarChar));
			UVsaTransferzaehlerDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Transferzaehler_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BZStAccountId", System.Data.SqlDbType.NVarChar));
			UVsaTransferzaehlerSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Supplier Insert returns IdSupplier through the InputOutput parameter, the third
			// in the list.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Supplier_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NameFree", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "VATIdentificationNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdSupplier", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CountryCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Street", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BuildingIdentifier", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PostCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "City", System.Data.SqlDbType.NVarChar));
			// IsFavorite and IsActive are separate Bit inputs, true sent as 1.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsFavorite", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsActive", System.Data.SqlDbType.Bit));
			// As with the certificate blob, the extra-information list starts at
			// ZusatzInformation2. ArchivConstraintGuid is sent as text, so its string form has to
			// match what the archive compares against.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaSupplierInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Supplier Update mirrors the Insert with IdSupplier as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Supplier_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NameFree", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "VATIdentificationNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdSupplier", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CountryCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Street", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BuildingIdentifier", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PostCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "City", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsFavorite", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsActive", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaSupplierUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select of a supplier take only IdSupplier.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Supplier_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdSupplier", System.Data.SqlDbType.Int));
			UVsaSupplierDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Supplier_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdSupplier", System.Data.SqlDbType.Int));
			UVsaSupplierSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Representative Insert has IdRepresentative first and InputOutput, so the new id
			// comes back through it.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Representative_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdRepresentative", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Firstname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Lastname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NameFree", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TelephoneNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "EmailAddress", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CountryCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Street", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BuildingIdentifier", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PostCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "City", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "EUTraderIdType", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "VATIdentificationNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TaxReferenceNumber", System.Data.SqlDbType.NVarChar));
			// IdZertifikatBlob has the name and Int type of the key of the ZertifikatBlob
			// procedures.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdZertifikatBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BZStNr", System.Data.SqlDbType.NVarChar));
			// BZStAccountId has the name and NVarChar type of the Transferzaehler key.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BZStAccountId", System.Data.SqlDbType.NVarChar));
			// SddTimestamp is SQL datetime, while SddGuid is plain NVarChar text rather than a
			// UniqueIdentifier.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddTimestamp", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsActive", System.Data.SqlDbType.Bit));
			// Representative takes neither ZusatzInformation1 nor ZusatzInformation2.
			// ArchivConstraintGuid and the Int AnzahlVorhandenerArchivierungen are the two
			// parameters before the list resumes at ZusatzInformation3.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			// AnzahlVorhandenerArchivierungen is an Int count sent by the caller. This definition
			// does not compute it.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "AnzahlVorhandenerArchivierungen", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaRepresentativeInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Representative Update mirrors the Insert with IdRepresentative as Input,
			// including the archive fields and ZusatzInformation3 to 5.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Representative_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Firstname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Lastname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NameFree", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TelephoneNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "EmailAddress", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CountryCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Street", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BuildingIdentifier", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PostCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "City", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "EUTraderIdType", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "VATIdentificationNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TaxReferenceNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdZertifikatBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BZStNr", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BZStAccountId", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddTimestamp", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsActive", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "AnzahlVorhandenerArchivierungen", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaRepresentativeUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdRepresentative.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Representative_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			UVsaRepresentativeDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Representative_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			UVsaRepresentativeSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Mandant Insert returns IdMandant through the InputOutput parameter in first
			// place.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Mandant_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdMandant", System.Data.SqlDbType.Int));
			// SddMandantGuid is sent as NVarChar text, so its string form decides matches.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddMandantGuid", System.Data.SqlDbType.NVarChar));
			// Veranlagungsjahr is NVarChar, not Int, so the year travels as text and is compared
			// as text on the server.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Veranlagungsjahr", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Beraternummer", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Mandantennummer", System.Data.SqlDbType.Int));
			// MandantZentral is the only BigInt in this file and needs a long. Values above the
			// Int maximum of 2,147,483,647 are allowed here.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "MandantZentral", System.Data.SqlDbType.BigInt));
			// Mandant takes neither ZusatzInformation1 nor ZusatzInformation2.
			// ArchivConstraintGuid and ArchivDatenbankRelativPfad come before ZusatzInformation3.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivDatenbankRelativPfad", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaMandantInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Mandant Update mirrors the Insert with IdMandant as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Mandant_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddMandantGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Veranlagungsjahr", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Beraternummer", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Mandantennummer", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "MandantZentral", System.Data.SqlDbType.BigInt));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivDatenbankRelativPfad", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaMandantUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select of a Mandant take only IdMandant.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Mandant_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			UVsaMandantDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Mandant_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			UVsaMandantSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Log Insert returns IdLog through the InputOutput parameter in first place.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Log_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdLog", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TransaktionNr", System.Data.SqlDbType.Int));
			// This parameter is named Timestamp but typed DateTime. It is not SQL Server's
			// rowversion type, which SqlDbType.Timestamp would mean.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Timestamp", System.Data.SqlDbType.DateTime));
			// User and Workstation are plain text. The Sperren procedures take parameters of the
			// same names and type.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "User", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Workstation", System.Data.SqlDbType.NVarChar));
			// SddMandantGuid is text, as in the Mandant procedures.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddMandantGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddTimestamp", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Ordnungsbegriff1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Beschreibung", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaLogInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Log Update mirrors the Insert with IdLog as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Log_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdLog", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TransaktionNr", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Timestamp", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "User", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Workstation", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddMandantGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddTimestamp", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Ordnungsbegriff1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Beschreibung", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaLogUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select of a log entry take only IdLog.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Log_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdLog", System.Data.SqlDbType.Int));
			UVsaLogDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Log_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdLog", System.Data.SqlDbType.Int));
			UVsaLogSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// GoodsDescriptionCodes has no output parameter, so the caller supplies Code, the key
			// that Delete and Select use.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_GoodsDescriptionCodes_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Code", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Beschreibung", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "HintText", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaGoodsDescriptionCodesInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Code appears once in the Update list and there is no separate old value, so Update
			// finds the row by Code and cannot rename it.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_GoodsDescriptionCodes_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Code", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Beschreibung", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "HintText", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaGoodsDescriptionCodesUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only the Code text.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_GoodsDescriptionCodes_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Code", System.Data.SqlDbType.NVarChar));
			UVsaGoodsDescriptionCodesDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_GoodsDescriptionCodes_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Code", System.Data.SqlDbType.NVarChar));
			UVsaGoodsDescriptionCodesSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The GoodsDescription Insert returns IdGoodsDescription through the InputOutput
			// parameter, the third in the list.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_GoodsDescription_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Language", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "AdditionalText", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdGoodsDescription", System.Data.SqlDbType.Int));
			// SortPosition is SmallInt and needs a short, so values run from -32768 to 32767. A
			// larger value fails the call before it reaches the server.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SortPosition", System.Data.SqlDbType.SmallInt));
			// IdVVBeleg has the name and Int type of the VVBeleg key.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVVBeleg", System.Data.SqlDbType.Int));
			// Code has the name and NVarChar type of the GoodsDescriptionCodes key. HintText next
			// to it is sent separately, not looked up.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Code", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "HintText", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaGoodsDescriptionInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The GoodsDescription Update mirrors the Insert with IdGoodsDescription as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_GoodsDescription_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Language", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "AdditionalText", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdGoodsDescription", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SortPosition", System.Data.SqlDbType.SmallInt));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVVBeleg", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Code", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "HintText", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaGoodsDescriptionUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdGoodsDescription.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_GoodsDescription_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdGoodsDescription", System.Data.SqlDbType.Int));
			UVsaGoodsDescriptionDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_GoodsDescription_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdGoodsDescription", System.Data.SqlDbType.Int));
			UVsaGoodsDescriptionSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// FixedRepresentativeForMandant holds a pair of Int ids next to its own InputOutput
			// key.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_FixedRepresentativeForMandant_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdFixedRepresentativeForMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			UVsaFixedRepresentativeForMandantInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Update takes both ids of the pair, so it can point an existing row at another
			// Mandant or Representative.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_FixedRepresentativeForMandant_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdFixedRepresentativeForMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			UVsaFixedRepresentativeForMandantUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select address the row by its own id, not by the IdMandant and
			// IdRepresentative pair.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_FixedRepresentativeForMandant_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdFixedRepresentativeForMandant", System.Data.SqlDbType.Int));
			UVsaFixedRepresentativeForMandantDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_FixedRepresentativeForMandant_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdFixedRepresentativeForMandant", System.Data.SqlDbType.Int));
			UVsaFixedRepresentativeForMandantSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Settings store Art and Wert as text only. A number written with ToString() under a
			// German culture reads "1,5" while invariant culture gives "1.5", so writing and
			// reading have to use the same culture.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_EinstellungenMandant_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Art", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Wert", System.Data.SqlDbType.NVarChar));
			// IdEinstellungenMandant is the only InputOutput parameter here. IdMandant is plain
			// Input and ties the setting to a Mandant.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdEinstellungenMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			UVsaEinstellungenMandantInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update mirrors the Insert with IdEinstellungenMandant as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_EinstellungenMandant_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Art", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Wert", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdEinstellungenMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			UVsaEinstellungenMandantUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdEinstellungenMandant, not Art.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_EinstellungenMandant_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdEinstellungenMandant", System.Data.SqlDbType.Int));
			UVsaEinstellungenMandantDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_EinstellungenMandant_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdEinstellungenMandant", System.Data.SqlDbType.Int));
			UVsaEinstellungenMandantSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Global settings have no IdMandant. Otherwise they follow the same text-only Art and
			// Wert rule as the Mandant settings.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_EinstellungenGlobal_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdEinstellungenGlobal", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Art", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Wert", System.Data.SqlDbType.NVarChar));
			UVsaEinstellungenGlobalInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update mirrors the Insert with IdEinstellungenGlobal as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_EinstellungenGlobal_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdEinstellungenGlobal", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Art", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Wert", System.Data.SqlDbType.NVarChar));
			UVsaEinstellungenGlobalUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdEinstellungenGlobal.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_EinstellungenGlobal_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdEinstellungenGlobal", System.Data.SqlDbType.Int));
			UVsaEinstellungenGlobalDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_EinstellungenGlobal_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdEinstellungenGlobal", System.Data.SqlDbType.Int));
			UVsaEinstellungenGlobalSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The blob row holds only the binary and the extra-information slots. It returns its
			// id through InputOutput.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DigitalerBelegBlob_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdDigitalerBelegBlob", System.Data.SqlDbType.Int));
			// FileBinary is Variant, so the runtime type of the value decides the stored base
			// type.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaDigitalerBelegBlobInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update resends FileBinary together with the id.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DigitalerBelegBlob_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDigitalerBelegBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaDigitalerBelegBlobUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdDigitalerBelegBlob.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DigitalerBelegBlob_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDigitalerBelegBlob", System.Data.SqlDbType.Int));
			UVsaDigitalerBelegBlobDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DigitalerBelegBlob_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDigitalerBelegBlob", System.Data.SqlDbType.Int));
			UVsaDigitalerBelegBlobSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The DigitalerBeleg Insert returns IdDigitalerBeleg through the InputOutput
			// parameter, the fourth in the list.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DigitalerBeleg_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Quelle", System.Data.SqlDbType.NVarChar));
			// GroesseBlob is an Int sent by the caller, so a size larger than 2,147,483,647 cannot
			// be passed. This definition does not measure the blob.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "GroesseBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "QuelleReferenzId", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdDigitalerBeleg", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Dateityp", System.Data.SqlDbType.NVarChar));
			// IdVVBeleg and IdDigitalerBelegBlob carry the names and Int type of the VVBeleg and
			// DigitalerBelegBlob keys.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVVBeleg", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Dateiname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDigitalerBelegBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaDigitalerBelegInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update mirrors the Insert with IdDigitalerBeleg as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DigitalerBeleg_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Quelle", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "GroesseBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "QuelleReferenzId", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDigitalerBeleg", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Dateityp", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdVVBeleg", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Dateiname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDigitalerBelegBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaDigitalerBelegUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdDigitalerBeleg. IdDigitalerBelegBlob is not part of
			// either call.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DigitalerBeleg_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDigitalerBeleg", System.Data.SqlDbType.Int));
			UVsaDigitalerBelegDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DigitalerBeleg_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDigitalerBeleg", System.Data.SqlDbType.Int));
			UVsaDigitalerBelegSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The DetailedBankAccount Insert returns IdDetailedBankAccount through the InputOutput
			// parameter, the fifth in the list.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DetailedBankAccount_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "OwnerType", System.Data.SqlDbType.NVarChar));
			// IBAN and BIC are plain text. This definition applies no format check.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IBAN", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BIC", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Currency", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdDetailedBankAccount", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "OwnerName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsFavorite", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			// SddTimestamp is SQL datetime and SddGuid is text.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddTimestamp", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsActive", System.Data.SqlDbType.Bit));
			// The extra-information list starts at ZusatzInformation2, and ArchivConstraintGuid is
			// sent as text.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaDetailedBankAccountInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update mirrors the Insert with IdDetailedBankAccount as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DetailedBankAccount_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "OwnerType", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IBAN", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BIC", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Currency", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDetailedBankAccount", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "OwnerName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsFavorite", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddTimestamp", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IsActive", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaDetailedBankAccountUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdDetailedBankAccount.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DetailedBankAccount_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDetailedBankAccount", System.Data.SqlDbType.Int));
			UVsaDetailedBankAccountDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_DetailedBankAccount_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdDetailedBankAccount", System.Data.SqlDbType.Int));
			UVsaDetailedBankAccountSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Country has no output parameter. Gueltig_ab and IdCountryISOCode are supplied by the
			// caller and form the key that Delete and Select take.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Country_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Landeswaehrung", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			// Country takes no ZusatzInformation1. CountryCodeForUstId is the parameter before
			// ZusatzInformation2.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CountryCodeForUstId", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaCountryInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Update finds the row by Gueltig_ab and IdCountryISOCode and has no second pair for
			// new values, so it cannot move a row to another date or code.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Country_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Landeswaehrung", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CountryCodeForUstId", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaCountryUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select need the exact stored Gueltig_ab. A date that differs after
			// datetime rounding finds nothing.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Country_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			UVsaCountryDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Country_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Gueltig_ab", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdCountryISOCode", System.Data.SqlDbType.NVarChar));
			UVsaCountrySelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The BZStRegistrierungsprozess Insert returns its id through the InputOutput
			// parameter in first place.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_BZStRegistrierungsprozess_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdBZStRegistrierungsprozess", System.Data.SqlDbType.Int));
			// ProzessSchrittKey and ProzessSchrittStatus are free text. This definition limits
			// them to no fixed set.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ProzessSchrittKey", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ProzessSchrittStatus", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			// IdRepresentative comes last, after the ZusatzInformation slots, and has the name and
			// type of the Representative key.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			UVsaBZStRegistrierungsprozessInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update mirrors the Insert with IdBZStRegistrierungsprozess as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_BZStRegistrierungsprozess_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdBZStRegistrierungsprozess", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ProzessSchrittKey", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ProzessSchrittStatus", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdRepresentative", System.Data.SqlDbType.Int));
			UVsaBZStRegistrierungsprozessUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdBZStRegistrierungsprozess.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_BZStRegistrierungsprozess_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdBZStRegistrierungsprozess", System.Data.SqlDbType.Int));
			UVsaBZStRegistrierungsprozessDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_BZStRegistrierungsprozess_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdBZStRegistrierungsprozess", System.Data.SqlDbType.Int));
			UVsaBZStRegistrierungsprozessSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// BusinessDescription has no output parameter, so NACECode comes from the caller and
			// is the key for Delete and Select.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_BusinessDescription_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NACECode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Bezeichnung", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaBusinessDescriptionInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// NACECode appears once in the Update list, so it finds the row and cannot itself be
			// changed.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_BusinessDescription_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NACECode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Bezeichnung", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaBusinessDescriptionUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only the NACECode text.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_BusinessDescription_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NACECode", System.Data.SqlDbType.NVarChar));
			UVsaBusinessDescriptionDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_BusinessDescription_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NACECode", System.Data.SqlDbType.NVarChar));
			UVsaBusinessDescriptionSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Applicant Insert returns IdApplicant through the InputOutput parameter, the
			// fourth in the list.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Applicant_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "EUTraderIdType", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "VATIdentificationNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TaxReferenceNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdApplicant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Firstname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Lastname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NameFree", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TelephoneNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "EmailAddress", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CountryCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Street", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BuildingIdentifier", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PostCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "City", System.Data.SqlDbType.NVarChar));
			// DefaultBusinessDescriptionList is one NVarChar value, not one parameter per entry.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "DefaultBusinessDescriptionList", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			// UseDefaultProRata and DefaultProRataValue are sent separately. The Bit does not
			// clear or set the Decimal in this definition.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "UseDefaultProRata", System.Data.SqlDbType.Bit));
			// DefaultProRataValue is a Decimal without precision or scale, which SqlClient derives
			// from the value. The procedure's declared type then rounds it.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "DefaultProRataValue", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddTimestamp", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			// The extra-information list starts at ZusatzInformation2, and ArchivConstraintGuid is
			// sent as text.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaApplicantInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update mirrors the Insert with IdApplicant as Input.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Applicant_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "EUTraderIdType", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "VATIdentificationNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TaxReferenceNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdApplicant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Firstname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Lastname", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "NameFree", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "TelephoneNumber", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "EmailAddress", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "CountryCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Street", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "BuildingIdentifier", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "PostCode", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "City", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "DefaultBusinessDescriptionList", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdMandant", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "UseDefaultProRata", System.Data.SqlDbType.Bit));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "DefaultProRataValue", System.Data.SqlDbType.Decimal));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddTimestamp", System.Data.SqlDbType.DateTime));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ValidierungErfolgreichMitVersion", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ArchivConstraintGuid", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaApplicantUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdApplicant.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Applicant_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdApplicant", System.Data.SqlDbType.Int));
			UVsaApplicantDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Applicant_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdApplicant", System.Data.SqlDbType.Int));
			UVsaApplicantSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The AllgemeinBlob Insert returns IdAllgemeinBlob through InputOutput. FileBinary is
			// Variant, so its runtime type decides the base type.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_AllgemeinBlob_Insert]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.InputOutput, "IdAllgemeinBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaAllgemeinBlobInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// The Update resends FileBinary and FileName together with the id.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_AllgemeinBlob_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdAllgemeinBlob", System.Data.SqlDbType.Int));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileBinary", System.Data.SqlDbType.Variant));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "FileName", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation1", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation2", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation3", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation4", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ZusatzInformation5", System.Data.SqlDbType.NVarChar));
			UVsaAllgemeinBlobUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only IdAllgemeinBlob.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_AllgemeinBlob_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdAllgemeinBlob", System.Data.SqlDbType.Int));
			UVsaAllgemeinBlobDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_AllgemeinBlob_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "IdAllgemeinBlob", System.Data.SqlDbType.Int));
			UVsaAllgemeinBlobSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Sperren has no output parameter and no ZusatzInformation slots. The caller supplies
			// SddMandantId, the text key that Delete and Select use.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Sperren_Insert]");
			// SddMandantId goes as NVarChar, so its string form has to match exactly what was used
			// on Insert for Delete and Select to find the row.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddMandantId", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "User", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Workstation", System.Data.SqlDbType.NVarChar));
			// ConnectionID is plain text sent by the caller. This definition does not read it from
			// the connection.
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ConnectionID", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Ordnungsbegriff1", System.Data.SqlDbType.NVarChar));
			UVsaSperrenInsert = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Update finds the row by SddMandantId, so only User, Workstation, ConnectionID and
			// Ordnungsbegriff1 can change through it.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Sperren_Update]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddMandantId", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "User", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Workstation", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "ConnectionID", System.Data.SqlDbType.NVarChar));
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "Ordnungsbegriff1", System.Data.SqlDbType.NVarChar));
			UVsaSperrenUpdate = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			// Delete and Select take only SddMandantId.
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Sperren_Delete]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddMandantId", System.Data.SqlDbType.NVarChar));
			UVsaSperrenDelete = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
			
			Info = new SPInfo("[TORDEREL].[p_p_u_vsa_dly_Sperren_Select]");
			Info.ParameterList.Add(new SPParameterInfo(System.Data.ParameterDirection.Input, "SddMandantId", System.Data.SqlDbType.NVarChar));
			UVsaSperrenSelect = Torderel.Framework.Data.DataObjects.SPInfoProvider.Instance.AddSPInfo(Info);
        }
    }
}
