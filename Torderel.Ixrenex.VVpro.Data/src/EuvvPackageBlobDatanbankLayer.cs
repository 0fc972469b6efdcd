using System.Collections.Generic;
using System.IO;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Ixrenex.VVpro.Interface;
using System;

namespace Torderel.Ixrenex.VVpro.Data
{
	/// <summary>
	/// Zugriff auf die VVpro-Datenbank für die Blob-Anbindung und der Pakete.
	/// </summary>
	[Service(typeof(IEuvvPackageBlobDatanbankLayer))]
	public sealed class EuvvPackageBlobDatanbankLayer : IEuvvPackageBlobDatanbankLayer
	{
		// The data manager
		private IDataManager dataManager;

		#region Constructor

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="EuvvPackageBlobDatanbankLayer"/> Klasse.
		/// </summary>
		/// <param name="dataManager">Der Datenmanager für den Datenbankzugriff auf VVPro</param>
		[InjectionConstructor]
		public EuvvPackageBlobDatanbankLayer([ServiceDependency] IDataManager dataManager)
		{
			this.dataManager = dataManager;
		}

		#endregion
		#region Public Methods

		/// <summary>
		/// Gets den Fehlerprotokollstatus für das Paket.
		/// </summary>
		/// <param name="packageId">
		/// Die Pakete Id.
		/// </param>
		/// <returns>
		/// Die Protokoll Id.
		/// </returns>
		public int? GetProtocolIdForPackage(int packageId)
		{
			foreach (var blob in dataManager.ReadPaketBlobFuerPaket(packageId))
			{
				// The file type comparison is ordinal and case-sensitive, so "ptk" does not match.
				if (blob.FileTyp == "PTK")
				{
					// Returns the first matching blob in the order the data manager yields them;
					// further "PTK" blobs for the same package are ignored.
					return blob.IdVatRefundApplicationPackageBlob;
				}
			}

			// Null means the package has no protocol blob yet, as distinct from an id.
			return null;
		}

		/// <summary>
		/// Ruft die IDs aller in der Datenbank gespeicherten Pakete eines übergebenen Mandanten ab,
		/// für die der Versandschritt durchgeführt wurde (Also versendet sind).
		/// </summary>
		/// <param name="internalMandantId">
		/// Die Id des internen Mandanten, dessen versendete Pakete zurückgegeben werden sollen.
		/// </param>
		/// <returns>
		/// Die IDs aller in der Datenbank gespeicherten Pakete des angegebenen Mandanten,
		/// für die der Versandschritt durchgeführt wurde (Also versendet sind).
		/// </returns>
		public IEnumerable<int> GetAllSentPackageIdsInDatabaseForMandant(int internalMandantId)
		{
			// This is an iterator, so the database read only happens when the caller enumerates,
			// and happens again on every enumeration.
			foreach (IVATRefundApplicationPackage paket in dataManager.ReadPaketeFuerMandant(internalMandantId))
			{
				if (IstPaketVersendet(paket))
				{
					yield return paket.IdVatRefundApplicationPackage;
				}
			}
		}

		private bool IstPaketVersendet(IVATRefundApplicationPackage paket)
		{
			// A package counts as sent exactly when a send timestamp is stored; no other status is
			// consulted.
			return paket.SentDateTime.HasValue;
		}

		/// <summary>
		/// Ermittelt den gesuchten Protokoll Datei Namen durch Ersetzen der Erweiterung durch die für ein Protokoll
		/// übliche Erweiterung.
		/// </summary>
		/// <param name="idVatRefundApplicationPackageId">
		/// Die Id des VATRefundApplicationPackage.
		/// </param>
		/// <returns>
		/// Der geratene Protokollname.
		/// </returns>
		public string GetEstimatedProtocolFileNameFromPackage(int idVatRefundApplicationPackageId)
		{
			var xmlFileName = string.Empty;

			foreach (var blob in dataManager.ReadPaketBlobFuerPaket(idVatRefundApplicationPackageId))
			{
				if (blob.FileTyp == "XML")
				{
					// Only the extension is swapped: for a blob named "antrag.xml" this returns
					// "antrag.mrp". Any directory part of FileName is dropped as well, and a
					// FileName of null returns ".mrp".
					return Path.GetFileNameWithoutExtension(blob.FileName) + ".mrp";
				}
			}

			// With no "XML" blob for the package the result is an empty string, never null.
			return xmlFileName;
		}

		/// <summary>
		/// Ruft den FileName aus einem Paket-Blob ab, der dem angefragten Wert entspricht. Diese Methode
		/// benötigt lediglich die VATRefundApplicationPackageBlobID und greift dann auf das VApro-Modell zu.
		/// </summary>
		/// <param name="idVatRefundPackageBlob">
		/// Die Id des VATRefundPackageBlob Datensatzes.
		/// </param>
		/// <returns>
		/// Den Dateinamen.
		/// </returns>
		public string GetFileNameFromPackageBlob(int idVatRefundPackageBlob)
		{
			// The result of the read is dereferenced directly, so an id without a matching record
			// fails here rather than returning null.
			var blob = dataManager.ReadSingleVATRefundApplicationPackageBlob(idVatRefundPackageBlob);
			return blob.FileName;
		}

		/// <summary>
		/// Ruft den FileTyp aus einem Paket-Blob ab, der dem angefragten Wert entspricht. Diese Methode
		/// benötigt lediglich die VATRefundApplicationPackageBlobID und greift dann auf das VApro-Modell zu.
		/// </summary>
		/// <param name="idVatRefundPackageBlob">
		/// Die Id des VATRefundPackageBlob Datensatzes.
		/// </param>
		/// <returns>
		/// Den DateiTyp des angegebenen Datensatzes.
		/// </returns>
		public string GetFileTypeFromPackageBlob(int idVatRefundPackageBlob)
		{
			var blob = dataManager.ReadSingleVATRefundApplicationPackageBlob(idVatRefundPackageBlob);
			return blob.FileTyp;
		}

		/// <summary>
		/// Ruft den FileBlob aus einem Paket-Blob ab, der dem angefragten Wert entspricht. Diese Methode
		/// benötigt lediglich die VATRefundApplicationPackageBlobID und greift dann auf das VApro-Modell zu.
		/// </summary>
		/// <param name="idVatRefundPackageBlob">
		/// Die Id des VATRefundPackageBlob Datensatzes.
		/// </param>
		/// <returns>
		/// Den Dateiblob als Byte-Array.
		/// </returns>
		public byte[] GetBlobFromPackageBlobId(int idVatRefundPackageBlob)
		{
			var blob = dataManager.ReadSingleVATRefundApplicationPackageBlob(idVatRefundPackageBlob);
			// The "as" cast yields null instead of throwing when FileBinary holds something other
			// than a byte array, so callers must handle a null result.
			return blob.FileBinary as byte[];
		}

		#endregion
	}
}
