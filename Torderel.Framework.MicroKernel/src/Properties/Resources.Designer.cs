using System.Globalization;
using System.Resources;

namespace Torderel.Framework.Properties
{
	/// <summary>
	/// The strings of Resources.resx.
	/// </summary>
	internal static class Resources
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceManager == null)
					resourceManager = new ResourceManager("Torderel.Framework.Properties.Resources", typeof(Resources).Assembly);
				return resourceManager;
			}
		}

		internal static CultureInfo Culture { get; set; }

		internal static string ArgumentNotMatchingCondition => ResourceManager.GetString("ArgumentNotMatchingCondition", Culture);

		internal static string AssemblyNameValidationFailed => ResourceManager.GetString("AssemblyNameValidationFailed", Culture);

		internal static string BuilderHasNoStrategies => ResourceManager.GetString("BuilderHasNoStrategies", Culture);

		internal static string Component_ConfigProfileTypeNotSupported => ResourceManager.GetString("Component_ConfigProfileTypeNotSupported", Culture);

		internal static string Configuration_AutoSaveFailed => ResourceManager.GetString("Configuration_AutoSaveFailed", Culture);

		internal static string Configuration_AutoSaveFailedNoSection => ResourceManager.GetString("Configuration_AutoSaveFailedNoSection", Culture);

		internal static string Configuration_AutoSaveFailedNoService => ResourceManager.GetString("Configuration_AutoSaveFailedNoService", Culture);

		internal static string Configuration_ConfigFileNotExist => ResourceManager.GetString("Configuration_ConfigFileNotExist", Culture);

		internal static string Configuration_ConfigFileTooBig => ResourceManager.GetString("Configuration_ConfigFileTooBig", Culture);

		internal static string Configuration_IOFailure => ResourceManager.GetString("Configuration_IOFailure", Culture);

		internal static string Configuration_InvalidArgument => ResourceManager.GetString("Configuration_InvalidArgument", Culture);

		internal static string Configuration_InvalidCustomParameterValue => ResourceManager.GetString("Configuration_InvalidCustomParameterValue", Culture);

		internal static string Configuration_NoData => ResourceManager.GetString("Configuration_NoData", Culture);

		internal static string Configuration_NoDataSource => ResourceManager.GetString("Configuration_NoDataSource", Culture);

		internal static string Configuration_NoSectionHandlerInfo => ResourceManager.GetString("Configuration_NoSectionHandlerInfo", Culture);

		internal static string Configuration_NoSectionInfo => ResourceManager.GetString("Configuration_NoSectionInfo", Culture);

		internal static string Configuration_NoStorageProviderInfo => ResourceManager.GetString("Configuration_NoStorageProviderInfo", Culture);

		internal static string Configuration_NotSupportedSerializationType => ResourceManager.GetString("Configuration_NotSupportedSerializationType", Culture);

		internal static string Configuration_ProtocolMismatch => ResourceManager.GetString("Configuration_ProtocolMismatch", Culture);

		internal static string Configuration_ProtocolNotSupported => ResourceManager.GetString("Configuration_ProtocolNotSupported", Culture);

		internal static string Configuration_RequiredDataNotExist => ResourceManager.GetString("Configuration_RequiredDataNotExist", Culture);

		internal static string Configuration_UnableToTransformVersion => ResourceManager.GetString("Configuration_UnableToTransformVersion", Culture);

		internal static string Configuration_WriteNotSupported => ResourceManager.GetString("Configuration_WriteNotSupported", Culture);

		internal static string DuplicateID => ResourceManager.GetString("DuplicateID", Culture);

		internal static string DuplicateRemoteService => ResourceManager.GetString("DuplicateRemoteService", Culture);

		internal static string DuplicateService => ResourceManager.GetString("DuplicateService", Culture);

		internal static string EncodingNotSupported => ResourceManager.GetString("EncodingNotSupported", Culture);

		internal static string ExceptionNextSeparator => ResourceManager.GetString("ExceptionNextSeparator", Culture);

		internal static string ExceptionSeparator => ResourceManager.GetString("ExceptionSeparator", Culture);

		internal static string FileNotFound => ResourceManager.GetString("FileNotFound", Culture);

		internal static string FileNotFoundInSearchPath => ResourceManager.GetString("FileNotFoundInSearchPath", Culture);

		internal static string Guard_KeyAlreadyExistsInDictionary => ResourceManager.GetString("Guard_KeyAlreadyExistsInDictionary", Culture);

		internal static string Guard_KeyNotFoundInDictionary => ResourceManager.GetString("Guard_KeyNotFoundInDictionary", Culture);

		internal static string Guard_MemberNotNull => ResourceManager.GetString("Guard_MemberNotNull", Culture);

		internal static string Guard_ReturnValue0 => ResourceManager.GetString("Guard_ReturnValue0", Culture);

		internal static string Guard_ReturnValueNot0 => ResourceManager.GetString("Guard_ReturnValueNot0", Culture);

		internal static string Guard_StringCannotBeEmpty => ResourceManager.GetString("Guard_StringCannotBeEmpty", Culture);

		internal static string IntrinsicPropertyError => ResourceManager.GetString("IntrinsicPropertyError", Culture);

		internal static string InvalidEnumValue => ResourceManager.GetString("InvalidEnumValue", Culture);

		internal static string InvalidOperation => ResourceManager.GetString("InvalidOperation", Culture);

		internal static string KeyAlreadyPresentInDictionary => ResourceManager.GetString("KeyAlreadyPresentInDictionary", Culture);

		internal static string NoAssemblyLoaderSpecified => ResourceManager.GetString("NoAssemblyLoaderSpecified", Culture);

		internal static string PlugIn_CyclicDependency => ResourceManager.GetString("PlugIn_CyclicDependency", Culture);

		internal static string PlugIn_CyclicEvaluation => ResourceManager.GetString("PlugIn_CyclicEvaluation", Culture);

		internal static string PlugIn_LoadError => ResourceManager.GetString("PlugIn_LoadError", Culture);

		internal static string PlugIn_PlugInPackageNotFound => ResourceManager.GetString("PlugIn_PlugInPackageNotFound", Culture);

		internal static string PlugIn_TracePlugInBuildExceptions => ResourceManager.GetString("PlugIn_TracePlugInBuildExceptions", Culture);

		internal static string RemoteServiceMissingExceptionMessage => ResourceManager.GetString("RemoteServiceMissingExceptionMessage", Culture);

		internal static string RemoteServiceMissingExceptionSimpleMessage => ResourceManager.GetString("RemoteServiceMissingExceptionSimpleMessage", Culture);

		internal static string ServiceMissingExceptionMessage => ResourceManager.GetString("ServiceMissingExceptionMessage", Culture);

		internal static string ServiceMissingExceptionSimpleMessage => ResourceManager.GetString("ServiceMissingExceptionSimpleMessage", Culture);

		internal static string SettingsModel_CircularDependency => ResourceManager.GetString("SettingsModel_CircularDependency", Culture);

		internal static string SettingsModel_ConfiguredActiveSettingsContextNotFound => ResourceManager.GetString("SettingsModel_ConfiguredActiveSettingsContextNotFound", Culture);

		internal static string SettingsModel_CouldNotReadSettingsException => ResourceManager.GetString("SettingsModel_CouldNotReadSettingsException", Culture);

		internal static string SettingsModel_DefaultSettingsContextLocationMissing => ResourceManager.GetString("SettingsModel_DefaultSettingsContextLocationMissing", Culture);

		internal static string SettingsModel_SettingsAlreadyExists => ResourceManager.GetString("SettingsModel_SettingsAlreadyExists", Culture);

		internal static string SettingsModel_SettingsContextKeyNotFound => ResourceManager.GetString("SettingsModel_SettingsContextKeyNotFound", Culture);

		internal static string StatePersistenceService_CannotLoad => ResourceManager.GetString("StatePersistenceService_CannotLoad", Culture);

		internal static string StatePersistenceService_CannotSave => ResourceManager.GetString("StatePersistenceService_CannotSave", Culture);

		internal static string TraceActivityEndMessage => ResourceManager.GetString("TraceActivityEndMessage", Culture);

		internal static string TraceActivityStartMessage => ResourceManager.GetString("TraceActivityStartMessage", Culture);

		internal static string TraceDefaultFileName => ResourceManager.GetString("TraceDefaultFileName", Culture);

		internal static string TraceDefaultTextFormat => ResourceManager.GetString("TraceDefaultTextFormat", Culture);

		internal static string TraceIgnoreException => ResourceManager.GetString("TraceIgnoreException", Culture);

		internal static string TraceLoadAssembly => ResourceManager.GetString("TraceLoadAssembly", Culture);

		internal static string TraceMethodEnter => ResourceManager.GetString("TraceMethodEnter", Culture);

		internal static string TraceMethodExit => ResourceManager.GetString("TraceMethodExit", Culture);

		internal static string TraceNullValue => ResourceManager.GetString("TraceNullValue", Culture);

		internal static string TraceProxyCreated => ResourceManager.GetString("TraceProxyCreated", Culture);

		internal static string TraceRemoteServiceAdded => ResourceManager.GetString("TraceRemoteServiceAdded", Culture);

		internal static string TraceRemoteServiceRemoved => ResourceManager.GetString("TraceRemoteServiceRemoved", Culture);

		internal static string TraceRequiredRemoteServiceMissing => ResourceManager.GetString("TraceRequiredRemoteServiceMissing", Culture);

		internal static string TraceTemporaryBufferFileName => ResourceManager.GetString("TraceTemporaryBufferFileName", Culture);

		internal static string TraceTimestampSubDirFormat => ResourceManager.GetString("TraceTimestampSubDirFormat", Culture);

		internal static string TraceTorderelLogSubDir => ResourceManager.GetString("TraceTorderelLogSubDir", Culture);

		internal static string TraceUnhandledExceptionFallbackFile => ResourceManager.GetString("TraceUnhandledExceptionFallbackFile", Culture);

		internal static string TraceWriteInvalidOperation => ResourceManager.GetString("TraceWriteInvalidOperation", Culture);

		internal static string Trace_BootBeforeAuthentication => ResourceManager.GetString("Trace_BootBeforeAuthentication", Culture);

		internal static string Trace_BootBeforeConfiguredServices => ResourceManager.GetString("Trace_BootBeforeConfiguredServices", Culture);

		internal static string Trace_BootBeforeCreateBuilder => ResourceManager.GetString("Trace_BootBeforeCreateBuilder", Culture);

		internal static string Trace_BootBeforeRequiredServices => ResourceManager.GetString("Trace_BootBeforeRequiredServices", Culture);

		internal static string Trace_BootBeforeRootWorkItem => ResourceManager.GetString("Trace_BootBeforeRootWorkItem", Culture);

		internal static string Trace_BootBeforeRootWorkItemBuildUp => ResourceManager.GetString("Trace_BootBeforeRootWorkItemBuildUp", Culture);

		internal static string TypeIsNoClassType => ResourceManager.GetString("TypeIsNoClassType", Culture);

		internal static string TypeNotAssignable => ResourceManager.GetString("TypeNotAssignable", Culture);

		internal static string TypeNotCompatible => ResourceManager.GetString("TypeNotCompatible", Culture);

		internal static string TypeNotRegistered => ResourceManager.GetString("TypeNotRegistered", Culture);

		internal static string TypeResolveError => ResourceManager.GetString("TypeResolveError", Culture);

		internal static string ValueTypeNotSupported => ResourceManager.GetString("ValueTypeNotSupported", Culture);

		internal static string WorkItemNotAvailable => ResourceManager.GetString("WorkItemNotAvailable", Culture);

	}
}
