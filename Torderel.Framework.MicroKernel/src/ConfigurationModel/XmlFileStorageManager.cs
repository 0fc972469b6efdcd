using System;
using System.Globalization;
using System.IO;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.Exceptions;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ConfigurationModel
{
	/// <summary>
	///   Storage management implementation for xml files.
	/// </summary>
	public sealed class XmlFileStorageManager :
		IStorageManagement
	{
		#region Fields

		/// <summary>
		/// This repository is shared with the storage providers. The lock, release and delete calls
		/// here act on the same entries.
		/// </summary>
		private readonly XmlDocumentRepository dataRepository;

		#endregion

		#region Constructors

		/// <summary>
		///   Creates a new instance of <see cref="XmlFileStorageManager"/>.
		/// </summary>
		/// <param name="repository">
		///   A reference to the <see cref="XmlDocumentRepository"/> to use.
		/// </param>
		public XmlFileStorageManager([NotNull] XmlDocumentRepository repository)
		{
			Guard.ArgumentNotNull(repository, "repository");

			dataRepository = repository;
		}

		#endregion

		#region IStorageManagement Implementation

		/// <summary>
		///   Clears the storage. Provider has to delete file.
		/// </summary>
		/// <param name="setup">
		///   The <see cref="IStorageProviderSetup"/> instance to perform clean on.
		/// </param>
		/// <param name="confContext">
		///   The configuration context.
		/// </param>
		public void ClearStorage(IStorageProviderSetup setup, IConfigurationContext confContext)
		{
			Guard.ArgumentNotNull(setup, "setup");
			// A missing or unparsable ReadWrite parameter counts as read-only, so the file is
			// never deleted unless ReadWrite is explicitly true.
			if (!IsStorageReadWrite(setup))
			{
				Tracer.Information(Namespace.TraceCategory, "Storage '{0}' is read only -> nothing to do.", setup.Key);
				return;
			}

			string fileName = GetStorageFileName(setup, confContext);
			if ((fileName == null) || !File.Exists(fileName))
			{
				Tracer.Information(Namespace.TraceCategory, "Storage '{0}' does not exist -> nothing to do.", setup.Key);
				return;
			}

			// remove document from repository and delete file
			lock (dataRepository.SyncRoot)
			{
				// Forced removal ignores the reference count, but pending unlocked changes are
				// still flushed before the entry goes. The file is deleted afterwards.
				dataRepository.ReleaseXmlDocument(fileName, true);
			}
			Tracer.Information(Namespace.TraceCategory, "Deleting configuration file '{0}'.", fileName);
			File.Delete(fileName);
		}

		/// <summary>
		///   Locks the specified storage within a write transaction (Called when storage is written by reflection).
		/// </summary>
		/// <remarks>
		///   To avoid deadlocks, this method must not be called within a read transaction.
		/// </remarks>
		/// <param name="setup">
		///   The <see cref="IStorageProviderSetup"/> instance to lock.
		/// </param>
		/// <param name="confContext">
		///   The configuration context.
		/// </param>                
		public void LockStorage(IStorageProviderSetup setup, IConfigurationContext confContext)
		{
			string fileName = GetStorageFileName(setup, confContext);

			lock (dataRepository.SyncRoot)
			{
				// LockXmlDocument takes SyncRoot itself. The outer lock is reentrant and only
				// widens the critical section.
				dataRepository.LockXmlDocument(fileName, true);
			}

			Tracer.Information(Namespace.TraceCategory, "Configuration file '{0}' locked.", fileName);
		}

		/// <summary>
		///   Unlocks the specified storage (Called after write by reflection).
		/// </summary>
		/// <remarks>
		///   This method must be called after specified storage is written.
		/// </remarks>
		/// <param name="setup">
		///   The <see cref="IStorageProviderSetup"/> instance to unlock.
		/// </param>
		/// <param name="confContext">
		///   The configuration context.
		/// </param>                
		public void UnlockStorage(IStorageProviderSetup setup, IConfigurationContext confContext)
		{
			string fileName = GetStorageFileName(setup, confContext);

			lock (dataRepository.SyncRoot)
			{
				dataRepository.LockXmlDocument(fileName, false);
			}

			Tracer.Information(Namespace.TraceCategory, "Configuration file '{0}' unlocked.", fileName);
		}

		#endregion

		#region Helper functions

		private static string GetStorageFileName(IStorageProviderSetup setup, IConfigurationContext confContext)
		{
			// FileName is required. RootFolder and the context Location are optional prefixes.
			if (!setup.CustomParameters.ContainsKey("FileName"))
			{
				throw Tracer.ErrorException(Namespace.TraceCategory,
				                            new ConfigurationException(
				                                	String.Format(CultureInfo.CurrentCulture,
				                                	              Resources.Configuration_InvalidCustomParameterValue, "FileName"))
					);
			}

			string fileName = setup.CustomParameters["FileName"] as string;
			if (setup.CustomParameters.ContainsKey("RootFolder"))
			{
				try
				{
					string rootFolder = setup.CustomParameters["RootFolder"] as string;
					// RootFolder must name an Environment.SpecialFolder member, matched ignoring
					// case, for example "applicationdata". An unknown name makes Enum.Parse throw,
					// and that is reported below as an invalid RootFolder.
					fileName = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder) Enum.Parse(typeof(Environment.SpecialFolder), rootFolder, true)), fileName);
				}
				catch (OutOfMemoryException)
				{
					// Do not convert critical exceptions to something else.
					throw;
				}
				catch (AccessViolationException)
				{
					// Do not convert critical exceptions to something else.
					throw;
				}
				catch (System.Runtime.InteropServices.SEHException)
				{
					// Do not convert critical exceptions to something else.
					throw;
				}
				catch (Exception e)
				{
					// Exceptions marked as needing a restart propagate unchanged, just like the
					// critical types above.
					if (e.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
					{
						// Do not convert critical exceptions to something else.
						throw;
					}

					throw Tracer.ErrorException(Namespace.TraceCategory,
					                            new ConfigurationException(
					                                	String.Format(CultureInfo.CurrentCulture,
					                                	              Resources.Configuration_InvalidCustomParameterValue,
					                                	              "RootFolder"), e));
				}
			}
			if ((confContext != null) && (null != confContext.Location))
			{
				// Path.Combine drops the earlier parts when a later part is rooted, so an absolute
				// FileName or RootFolder result survives these prefixes.
				fileName = Path.Combine(confContext.Location, fileName);
			}
			// Example: FileName "cfg\a.xml", no RootFolder, no Location, base directory "C:\App\"
			// gives "C:\App\cfg\a.xml". Normalizing with GetFullPath keeps repository keys
			// comparable with watcher paths.
			fileName = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
			return fileName;
		}

		private static bool IsStorageReadWrite(IStorageProviderSetup setup)
		{
			bool readWrite;
			// Any value is converted with ToString, so both a bool and the string "True" count as
			// read-write.
			if (!setup.CustomParameters.ContainsKey("ReadWrite")
			    || !Boolean.TryParse(setup.CustomParameters["ReadWrite"].ToString(), out readWrite))
			{
				readWrite = false;
			}
			return readWrite;
		}

		#endregion
	}
}
