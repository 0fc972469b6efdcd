using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Xml.Serialization;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ApplicationModel
{
	/// <summary>
	/// The application section of the configuration: its name (which also names the default
	/// plug-in package) and whether only one instance may run per session.
	/// </summary>
	[ConfigurationSerializable(typeof(ApplicationSetupXml))]
	public sealed class ApplicationSetup : IConfigurationSerializable
	{
		public ApplicationSetup()
		{
		}

		public ApplicationSetup([NotNull] object data)
		{
			var setupXml = data as ApplicationSetupXml;
			if (setupXml == null)
				throw new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.Configuration_NotSupportedSerializationType, data == null ? string.Empty : data.GetType().ToString()));
			Name = setupXml.Name;
			SingleInstance = setupXml.SingleInstance;
		}

		[CanBeNull]
		public string Name { get; set; }

		public bool SingleInstance { get; set; }

		public object GetConfigurationData()
		{
			return new ApplicationSetupXml { Name = Name, SingleInstance = SingleInstance };
		}
	}

	[Serializable]
	[GeneratedCode("SOLVERIA xsd.exe", "")]
	[XmlRoot("application")]
	public sealed class ApplicationSetupXml
	{
		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("singleInstance")]
		public bool SingleInstance { get; set; }
	}

	/// <summary>
	/// Facts about the running process, read once.
	/// </summary>
	public static class CurrentProcessInfo
	{
		private static readonly Lazy<Process> ProcessLazy = new Lazy<Process>(Process.GetCurrentProcess, LazyThreadSafetyMode.ExecutionAndPublication);
		private static readonly Lazy<string> MainModuleFileNameLazy = new Lazy<string>(ReadMainModuleFileName);
		private static readonly Lazy<string> FileVersionLazy = new Lazy<string>(ReadFileVersion);

		[NotNull]
		public static Process Process
		{
			get { return ProcessLazy.Value; }
		}

		public static int Id
		{
			get { return Process.Id; }
		}

		[NotNull]
		public static string IdString
		{
			get { return Id.ToString(CultureInfo.InvariantCulture); }
		}

		[NotNull]
		public static string ProcessName
		{
			get { return Process.ProcessName; }
		}

		public static int SessionId
		{
			get { return Process.SessionId; }
		}

		public static DateTime StartTime
		{
			get { return Process.StartTime; }
		}

		/// <summary>
		/// The full file name of the main module; <see langword="null"/> when it cannot be read.
		/// </summary>
		[CanBeNull]
		public static string MainModuleFileName
		{
			get { return MainModuleFileNameLazy.Value; }
		}

		/// <summary>
		/// The file name (without path) of the main module.
		/// </summary>
		[NotNull]
		public static string MainModuleName
		{
			get
			{
				string fileName = MainModuleFileName;
				return fileName == null ? ProcessName : System.IO.Path.GetFileName(fileName);
			}
		}

		/// <summary>
		/// The file version of the main module.
		/// </summary>
		[NotNull]
		public static string FileVersion
		{
			get { return FileVersionLazy.Value; }
		}

		private static string ReadMainModuleFileName()
		{
			try
			{
				return Process.MainModule?.FileName;
			}
			catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is InvalidOperationException || ex is NotSupportedException)
			{
				return null;
			}
		}

		private static string ReadFileVersion()
		{
			string fileName = MainModuleFileName;
			try
			{
				if (fileName != null && System.IO.File.Exists(fileName))
					return FileVersionInfo.GetVersionInfo(fileName).FileVersion ?? string.Empty;
			}
			catch (System.IO.IOException)
			{
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Why the power state changed.
	/// </summary>
	public enum PowerStateChangeReason
	{
		Suspend,
		Resume,
		Shutdown
	}

	/// <summary>
	/// Why the user's session state changed.
	/// </summary>
	public enum UserStateChangeReason
	{
		SessionLogon,
		SessionLogoff
	}

	/// <summary>
	/// Published on <c>topic://ApplicationBase/PowerStateChanged</c>.
	/// </summary>
	public class PowerStateEventArgs : EventArgs
	{
		public PowerStateEventArgs(PowerStateChangeReason reason)
		{
			Reason = reason;
		}

		public PowerStateChangeReason Reason { get; }
	}

	/// <summary>
	/// Published on <c>topic://ApplicationBase/UserStateChanged</c>.
	/// </summary>
	public class UserStateEventArgs : EventArgs
	{
		public UserStateEventArgs(UserStateChangeReason reason)
		{
			Reason = reason;
		}

		public UserStateChangeReason Reason { get; }
	}

	/// <summary>
	/// When a plug-in package is loaded at start (the package's <c>action</c>).
	/// </summary>
	public enum PackageAction
	{
		/// <summary>Loaded only on request.</summary>
		None,

		/// <summary>Loaded before the first activation of the plug-ins.</summary>
		LoadOnActivation,

		/// <summary>Loaded after the first activation, followed by a second activation.</summary>
		LoadAfterActivation
	}

	/// <summary>
	/// Keeps track of the applications running in the process: the first one started is the main
	/// application.
	/// </summary>
	internal static class SolveriaMainThreadHelper
	{
		private static int runningApplications;
		private static int mainThreadId;

		/// <summary>
		/// The managed id of the thread that started the main application (0 when none runs).
		/// </summary>
		internal static int MainThreadId
		{
			get { return Volatile.Read(ref mainThreadId); }
		}

		/// <summary>
		/// Called when an application starts; returns whether it is the main application.
		/// </summary>
		internal static bool OnApplicationStarting()
		{
			if (Interlocked.Increment(ref runningApplications) == 1)
			{
				Volatile.Write(ref mainThreadId, Thread.CurrentThread.ManagedThreadId);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Called when an application ends, with the value its start returned.
		/// </summary>
		internal static void OnApplicationTerminating(bool isMainApplication)
		{
			if (Interlocked.Decrement(ref runningApplications) < 0)
				Interlocked.Exchange(ref runningApplications, 0);
			if (isMainApplication)
				Volatile.Write(ref mainThreadId, 0);
		}
	}

	/// <summary>
	/// Settings of the .NET Framework the framework depends on.
	/// </summary>
	internal static class NetFrameworkCompatFixer
	{
		private const string UseSha1InPipeConnectionGroupName = "Switch.System.IO.Pipes.UseSha1InPipeConnectionGroupName";

		/// <summary>
		/// Sets the AppContext switch that chooses the hash algorithm of named pipe connection
		/// group names (SHA1 when <paramref name="useSha1"/>, else the current one).
		/// </summary>
		internal static void FixPipeConnectionHashAlgorithm(bool useSha1)
		{
			AppContext.SetSwitch(UseSha1InPipeConnectionGroupName, useSha1);
		}
	}
}
