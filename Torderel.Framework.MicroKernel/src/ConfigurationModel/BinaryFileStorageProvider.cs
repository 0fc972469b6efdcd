/*
 * Stores the raw bytes of configuration sections as files on disk and hands them to callers
 * through a BinaryProtocol object. Init must run first: it checks that the configured protocol is
 * BinaryProtocol and builds the base path from the FileName parameter. It can put a special folder
 * in front of that path, and it roots a relative result at the configuration context location or
 * at the application base directory. Read, Write and ReadKeys all derive their file names from
 * that base path through GetFullFileName, which puts "_" plus the key in front of the extension.
 * Dispose drops all SectionDataChanged subscribers.
 */
namespace Torderel.Framework.ConfigurationModel
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Runtime.InteropServices;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.Diagnostics.Exceptions;
	using Torderel.Framework.ObjectBuilder;
	using Torderel.Framework.Properties;
	using Torderel.Framework.ServiceModel;
	using Torderel.Framework.WorkItemModel;

	/// <summary>
	/// Implementation of <see cref="IStorageProvider"/> interface.
	/// Supported protocol types are <c>BinaryProtocol</c>.
	/// </summary>
	public sealed class BinaryFileStorageProvider : IStorageProvider, IControlCaching, IDisposable
	{
		#region Fields

		/// <summary>
		/// Required custom parameter whose value becomes the starting point of the base path.
		/// </summary>
		private const string FileNameKey = "FileName";
		/// <summary>
		/// Optional custom parameter naming an Environment.SpecialFolder member; that folder's path
		/// is put in front of the file name.
		/// </summary>
		private const string RootFolderKey = "RootFolder";
		private WorkItem workItem;
		/// <summary>
		/// Full path of the file without a key, set by Init; every file name used by Read, Write
		/// and ReadKeys is built from it.
		/// </summary>
		private string basePath;
		/// <summary>
		/// When this is injected and has a non-null Location, Init roots relative paths there
		/// instead of at the application base directory.
		/// </summary>
		private IConfigurationContext configurationContext;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the current <see cref="Torderel.Framework.WorkItemModel.WorkItem" />.
		/// </summary>
		/// <value>The current <see cref="Torderel.Framework.WorkItemModel.WorkItem" />.</value>
		[ServiceDependency(Required = false)]
		public WorkItem WorkItem
		{
			get
			{
				return this.workItem;
			}

			set
			{
				this.workItem = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="IConfigurationContext"/> instance associated
		/// with the section objects.
		/// Default value is <c>null</c>.
		/// </summary>
		/// <value>The configuration context.</value>
		[Dependency(Name = "configurationContext", NotPresentBehavior = ObjectBuilder.NotPresentBehavior.ReturnNull)]
		public IConfigurationContext ConfigurationContext
		{
			get
			{
				return this.configurationContext;
			}

			set
			{
				this.configurationContext = value;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when the data of a section has changed.
		/// </summary>
		public event EventHandler<SectionDataChangedEventArgs> SectionDataChanged
		{
			add { this.onSectionDataChanged += value; }
			remove { this.onSectionDataChanged -= value; }
		}

		/// <summary>
		/// Backing delegate for SectionDataChanged; Dispose(true) sets it to null so subscribers
		/// are no longer referenced.
		/// </summary>
		private event EventHandler<SectionDataChangedEventArgs> onSectionDataChanged;

		#endregion

		#region IStorageProvider Members

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		/// <param name="section">The <see cref="ISectionSetup"/> instance describing the hosted data.</param>
		/// <param name="setup">The <see cref="IStorageProviderSetup"/> instance.</param>
		public void Init(ISectionSetup section, IStorageProviderSetup setup)
		{
			Guard.ArgumentNotNull(setup, "setup");
			Guard.ArgumentNotNull(section, "section");

			// check if protocol is supported (does not work if a protocol has subclasses, should be ok since added to prevent user's mistake)
			if (setup.ManagerProtocolTypeRef != typeof(BinaryProtocol).FullName)
			{
				throw Tracer.ErrorException(
					Namespace.TraceCategory,
					new ConfigurationException(
						string.Format(CultureInfo.CurrentCulture, Properties.Resources.Configuration_ProtocolNotSupported, setup.ManagerProtocolTypeRef, section.Key)));
			}

			// check if basePath available
			if (!setup.CustomParameters.ContainsKey(FileNameKey))
			{
				throw Tracer.ErrorException(
					Namespace.TraceCategory,
					new ConfigurationException(
						string.Format(
							CultureInfo.CurrentCulture,
							Resources.Configuration_InvalidCustomParameterValue,
							FileNameKey)));
			}

			// The "as" cast gives null when the parameter value is not a string.
			this.basePath = setup.CustomParameters[FileNameKey] as string;

			// add RootFolder
			if (setup.CustomParameters.ContainsKey(RootFolderKey))
			{
				// Critical runtime exceptions are rethrown unchanged below; other failures are
				// handled by the general catch.
				try
				{
					string rootFolderSr = setup.CustomParameters[RootFolderKey] as string;
					// Parsing ignores case, so "applicationdata" matches ApplicationData; a name
					// that matches no member throws ArgumentException, which the general catch
					// below wraps.
					var specialFolder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), rootFolderSr, true);
					this.basePath = Path.Combine(Environment.GetFolderPath(specialFolder), this.basePath);
				}
				catch (OutOfMemoryException)
				{
					throw;
				}
				catch (AccessViolationException)
				{
					throw;
				}
				catch (SEHException)
				{
					throw;
				}
				catch (Exception exc)
				{
					// Exceptions whose display style is NewStartRecommendation pass through
					// unchanged; any other failure becomes a ConfigurationException that names
					// RootFolder and keeps the original as its inner exception.
					if (exc.GetExceptionDisplayStyle() == ExceptionDisplayStyle.NewStartRecommendation)
					{
						throw;
					}

					throw Tracer.ErrorException(
						Namespace.TraceCategory,
						new ConfigurationException(
							string.Format(
								CultureInfo.CurrentCulture,
								Resources.Configuration_InvalidCustomParameterValue,
								RootFolderKey),
							exc));
				}
			}

			// Path.Combine returns its second argument unchanged when that argument is already
			// rooted. An absolute FileName, or one already prefixed with a special folder,
			// therefore keeps its location. A relative "cfg\app.bin" becomes
			// "<Location>\cfg\app.bin", or falls back to the application base directory when there
			// is no context location.
			if (this.configurationContext != null && this.configurationContext.Location != null)
			{
				this.basePath = Path.Combine(this.configurationContext.Location, this.basePath);
				return;
			}

			this.basePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.basePath);
		}

		/// <summary>
		/// Loads the whole file for the key into the protocol's Data and returns true; a missing
		/// file throws a ConfigurationException. The protocol argument is checked only after the
		/// file has been read.
		/// </summary>
		public bool Read(object protocol, object key)
		{
			string fileName = this.GetFullFileName(key);

			if (!File.Exists(fileName))
			{
				throw Tracer.ErrorException(
					Namespace.TraceCategory,
					new ConfigurationException(
						string.Format(CultureInfo.CurrentCulture, Resources.Configuration_NoDataSource, key)));
			}

			// 2147483647 = Int32.MaxValue: Restriction because the file length is assigned to an array later
			// and therefore limited to its allowed length.
			byte[] data;
			// The stream is opened read-only and disposed before the protocol is touched, so the
			// file handle is released even if the protocol checks throw.
			using (var file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				if (file.Length > 2147483647)
				{
					throw Tracer.ErrorException(
						Namespace.TraceCategory,
						new ConfigurationException(
							string.Format(
								CultureInfo.CurrentCulture,
								Resources.Configuration_ConfigFileTooBig,
								fileName)));
				}

				data = new byte[file.Length];
				file.Read(data, 0, data.Length);
			}

			Guard.ArgumentNotNull(protocol, "protocol");
			Guard.TypeIsAssignableFromType(typeof(BinaryProtocol), protocol.GetType(), "protocol");
			var binaryProtocol = (BinaryProtocol)protocol;
			binaryProtocol.Data = data;
			return true;
		}

		/// <summary>
		/// Finds keys in stored data
		/// </summary>
		/// <returns>array of possible keys</returns>
		public object[] ReadKeys()
		{
			// Passing "*" as the key turns the file name into a search pattern. For example, a
			// base path "C:\cfg\app.bin" gives the folder "C:\cfg" and the pattern "app_*.bin".
			string basePath = this.GetFullFileName("*");
			string rootFolder = Path.GetDirectoryName(basePath);
			string namePattern = Path.GetFileName(basePath);

			// are wish version names "Similar to base path"?
			string tmpFileName = Path.GetFileNameWithoutExtension(this.basePath) + "_";

			string[] searchedFiles = Directory.GetFiles(rootFolder, namePattern, SearchOption.TopDirectoryOnly);

			// When no file matches, the result is null rather than an empty array.
			if (searchedFiles.Length == 0)
			{
				return null;
			}

			var names = new List<string>(searchedFiles);
			return names.ConvertAll<object>(
				delegate(string item)
				{
					// Strips the folder and the extension, then removes "app_", so
					// "C:\cfg\app_user1.bin" becomes the key "user1". Keys therefore come back as
					// strings, whatever type was used when writing.
					item = Path.GetFileNameWithoutExtension(item);
					return item.Replace(tmpFileName, String.Empty); // replace wished version name + "_"
				}).ToArray();
		}

		/// <summary>
		/// Writes the protocol's Data to the file for the key, or deletes that file when Data is
		/// null.
		/// </summary>
		public void Write(object protocol, object key)
		{
			string fileName = this.GetFullFileName(key);
			if (!File.Exists(fileName))
			{
				// Creates the target folder when the file does not exist yet, so a first write
				// into a new folder succeeds.
				Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			}

			Guard.ArgumentNotNull(protocol, "protocol");
			Guard.TypeIsAssignableFromType(typeof(BinaryProtocol), protocol.GetType(), "protocol");
			var binaryProtocol = (BinaryProtocol)protocol;
			byte[] data = binaryProtocol.Data;

			if (data != null)
			{
				using (var file = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write))
				{
					// OpenOrCreate does not truncate an existing file, so the length is reset
					// first; otherwise shorter data would leave old bytes at the end.
					file.SetLength(0);
					file.Write(data, 0, data.Length);
				}
			}
			else
			{
				// File.Delete does not throw when the file is already absent, so writing null for
				// a key with no file succeeds.
				File.Delete(fileName);
			}
		}

		/// <summary>
		/// This provider always reports that it is not locked.
		/// </summary>
		public bool IsLocked
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// A null key returns the base path itself. Otherwise the key is formatted with the
		/// invariant culture and put in front of the extension. For example, "C:\cfg\app.bin" with
		/// key 3 gives "C:\cfg\app_3.bin".
		/// </summary>
		private string GetFullFileName(object key)
		{
			if (key == null)
			{
				return this.basePath;
			}

			string fileName = Path.Combine(Path.GetDirectoryName(this.basePath), Path.GetFileNameWithoutExtension(this.basePath));
			fileName = string.Format(CultureInfo.InvariantCulture, "{0}_{1}{2}", fileName, key, Path.GetExtension(this.basePath));
			return fileName;
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// see http://msdn.microsoft.com/de-de/library/fs2xkftw%28v=VS.80%29.aspx
		/// </summary>
		public void Dispose()
		{
			// Dispose of mananaged and unmanaged resources
			Dispose(true);

			/* We're telling the CLR to not run the Finalizer
			 * method for this object.  We can do this because
			 * Dispose has already done evderything it acutally
			 * needs to and we're basically sayign, "We're done here".
			 * This allows a sluggish Finalize method queue to catch up.
			 * This is purely a mememory saving procedure used to prevent
			 * race conditions that occur when you are using a few very large
			 * classes in your code at runtime.
			 */
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// explicit dispose Call by the client (and not the GC)
			if (disposing)
			{
				// Only the explicit Dispose call clears the subscribers; the class has no
				// finalizer path that would pass false.
				this.onSectionDataChanged = null;
			}
		}

		#endregion
	}
}
