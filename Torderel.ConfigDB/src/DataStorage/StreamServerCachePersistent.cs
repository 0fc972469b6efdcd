using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Logging;
using System;
using System.Linq;

using System.IO;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.DataStorage
{
	/// <summary>
	/// Implements a persistent file-cache for streams using little RAM for caching.
	/// </summary>
	class StreamServerCachePersistent : StreamServerBase, IServiceCallTarget
	{
		private string m_DatabaseInfoFilePath;
		private readonly ConcurrentDataBaseInfoCache m_InMemDatabaseInfoCache;

		public StreamServerCachePersistent(string additionalCreationContextInfoString, IStreamServer nextStreamServerStage, string targetPath, bool deliverUnrequestedStreams)
			: base(additionalCreationContextInfoString)
		{
			DatabaseInfoDirectory = targetPath;
			var typedInternalSettings = InternalSettings.InternalSettingsTyped.GetTypedInternalSettings();
			IoDefaultTimeOutSec = typedInternalSettings.GtmAquireReadWriteFileAccessTimeout;
			DelivierUnrequestedStreams = deliverUnrequestedStreams;
			this.NextStreamServerStage = nextStreamServerStage;
			// The in-memory index is reused for two seconds, which saves reading the version file
			// on quick repeated pulls.
			m_InMemDatabaseInfoCache = new ConcurrentDataBaseInfoCache(TimeSpan.FromSeconds(2));
		}

		/// <summary>
		/// Gets the next GTM stage
		/// </summary>
		public IStreamServer NextStreamServerStage { get; private set; }

		internal void SetNextStreamServerStageForTest(IStreamServer value)
		{
			this.NextStreamServerStage = value;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public void SetNextStageForTestIssues(object o)
		{
			var pippo = o as IStreamServer;
			this.NextStreamServerStage = pippo;
		}

		public bool DelivierUnrequestedStreams { get; private set; }
		public string DatabaseInfoDirectory { get; private set; }

		protected string DatabaseInfoFilePath
		{
			get
			{
				if (m_DatabaseInfoFilePath == null)
				{
					CreateCacheDirectoryIfNotExists();
					// The path is computed once and the directory is created on first access, so
					// every later file operation can assume the directory exists.
					m_DatabaseInfoFilePath = DatabaseInfoDirectory + "\\_version.fvt";
				}
				return m_DatabaseInfoFilePath;
			}
		}

		void CreateCacheDirectoryIfNotExists()
		{
			var path = DatabaseInfoDirectory;
			var pi = new DirectoryInfo(path);
			if (!pi.Exists)
			{
				Helpers.TorderelSecureDirectory.Create(pi);
			}
		}

		public int IoDefaultTimeOutSec { get; private set; }

		protected override StreamsAndVersionInfos InternalPullStreams(EnvironmentAndParameters env, DatabaseInfo clientDatabaseInfo)
		{
			return InternalPullStreams(env, clientDatabaseInfo, false);
		}

		private StreamsAndVersionInfos InternalPullStreams(EnvironmentAndParameters env, DatabaseInfo clientDatabaseInfo, bool thisIsTheSecandChance)
		{
			using (var mf = ConfigLog.StartMethodTracing(this, env))
			{
				var wrapper = new ReaderWriterLockWrapperVersionFvt(DatabaseInfoFilePath, IoDefaultTimeOutSec, true);
				// A copy is taken so the prioritization and merges below never change the shared
				// in-memory value; it is only replaced through SetCachedValue.
				var ownDatabaseInfo = m_InMemDatabaseInfoCache.TryGetCachedValueAsCopy();
				if (ownDatabaseInfo == null)
				{
					// A missing or unreadable version file yields a fresh empty DatabaseInfo
					// instead of failing the pull, so the next stage is asked for everything.
					ownDatabaseInfo = AquireReadDatabaseInfoSafe(wrapper);
					m_InMemDatabaseInfoCache.SetCachedValue(ownDatabaseInfo.Clone());
				}

				GtmHelpers.PriorizeStreamsInDatabaseInfo(ownDatabaseInfo, clientDatabaseInfo, 5);

				ConfigLog.TraceMessage(mf, "1. Performing Serverrequest...");
				var nextCallResponse = NextStreamServerStage.PullStreams(env, ownDatabaseInfo);

				ConfigLog.TraceMessage(mf, "2. Integrating response to own persistent cache...");

				// The content of the response is only of intereset when the db-info is out of date
				var integrateResponseToOwnDatabase = !GtmHelpers.ValidateOwnDatabaseInfoAgainstNextStage(nextCallResponse.DatabaseInfo, ownDatabaseInfo, false);
				// Even when the headers agree, received streams must still be written to disk and
				// to the index.
				if (!integrateResponseToOwnDatabase)
				{
					if (nextCallResponse.Streams.Count > 0)
					{
						integrateResponseToOwnDatabase = true;
					}
				}
				if (integrateResponseToOwnDatabase)
				{
					using (var mfa2 = AquireWriteWithExceptionOnTimeoutAndToleranceOnSyntaxError(wrapper))
					{
						var ownDatabaseInfoInMfa = mfa2.DatabaseInfo;
						// The file contents may differ from the in-memory copy checked above, so
						// the comparison is repeated on the locked instance before counting a
						// cache clear.
						if (!GtmHelpers.ValidateOwnDatabaseInfoAgainstNextStage(nextCallResponse.DatabaseInfo, ownDatabaseInfoInMfa, true))
						{
							QoSCallStatistics.ClearCacheCount += 1;
						}
						var somethingChanged = MergeResponseToOwnDatabase(ownDatabaseInfoInMfa, nextCallResponse);
						// The in-memory cache expires after two seconds, so stale values are replaced
						// again soon even if this one is not refreshed.
						m_InMemDatabaseInfoCache.SetCachedValue(ownDatabaseInfoInMfa.Clone());
						if (somethingChanged)
						{
							// The version file is only rewritten when the merge changed the header
							// or stored at least one stream.
							mfa2.ReleaseLockAndWrite();
						}
						else
						{
							mfa2.ReleaseLockWithoutWrite(); 
						}
					}
				}

				GtmHelpers.PriorizeStreamsInDatabaseInfo(ownDatabaseInfo, clientDatabaseInfo, 5);

				StreamsAndVersionInfos resultInfo;
				try
				{
					ConfigLog.TraceMessage(mf, "3. Delivering requested streams to clientrequest...");
					var serverSettings = Torderel.ConfigDB.InternalSettings.InternalSettingsTyped.GetTypedInternalSettings();

					// The response is merged into the local copy as well, because the locked
					// instance above was a separate object and GenerateResponse reads from this
					// one.
					MergeResponseToOwnDatabase(ownDatabaseInfo, nextCallResponse);
					resultInfo = GenerateResponse(ownDatabaseInfo, clientDatabaseInfo, serverSettings);
					if (DelivierUnrequestedStreams)
					{
						AppendAdditionalStreamsToResponse(ownDatabaseInfo, clientDatabaseInfo, resultInfo, serverSettings);
					}
				}
				catch (Exception)
				{
					// The rebuild below is attempted once; a failure during the recursive second
					// attempt is rethrown to the caller.
					if (thisIsTheSecandChance)
					{
						throw;
					}
					CreateCacheDirectoryIfNotExists();
					using (var mfa2 = AquireWriteWithExceptionOnTimeoutAndToleranceOnSyntaxError(wrapper))
					{
						var ownDatabaseInfoInMfa = mfa2.DatabaseInfo;

						// Resets the cached header from the next stage's answer and persists it,
						// so the retry starts from an index that matches the next stage.
						ownDatabaseInfoInMfa.ReinitializeHeaderInformationFrom(nextCallResponse.DatabaseInfo);
						m_InMemDatabaseInfoCache.SetCachedValue(ownDatabaseInfoInMfa.Clone());

						mfa2.ReleaseLockAndWrite();
					}
					// Recursion depth is bounded at one because the retry passes true.
					resultInfo = InternalPullStreams(env, clientDatabaseInfo, true);
				}
				return resultInfo;
			}
		}

		private static ReaderWriterLockWrapperVersionFvt.LockInstanceVersionFvt AquireWriteWithExceptionOnTimeoutAndToleranceOnSyntaxError(ReaderWriterLockWrapperVersionFvt theLocker2Use)
		{
			return AquireWriteWithExceptionOnTimeoutAndToleranceOnSyntaxError(theLocker2Use, true);

		}

		private static ReaderWriterLockWrapperVersionFvt.LockInstanceVersionFvt AquireWriteWithExceptionOnTimeoutAndToleranceOnSyntaxError(ReaderWriterLockWrapperVersionFvt theLocker2Use, bool tryAgainOnSyntaxError)
		{
			try
			{
				return theLocker2Use.AquireWriteWithExceptionOnTimeout();
			}
			catch (ConfigException ceMain)
			{
				if (tryAgainOnSyntaxError)
				{
					var innerEx = ceMain.InnerException as ConfigException;
					// Only a ConfigException with id KD01903 that wraps another ConfigException
					// leads to deleting the version file; any other failure, including timeouts,
					// is rethrown unchanged.
					if ((innerEx != null) && (ceMain.AsFrameworkException.Id == "KD01903"))
					{
						File.Delete(theLocker2Use.VersionFvtFilePath);
						// Passing false allows exactly one retry, so a second failure after the
						// file was deleted propagates instead of recursing again.
						return AquireWriteWithExceptionOnTimeoutAndToleranceOnSyntaxError(theLocker2Use, false);
					}
				}
				throw;
			}
		}

		private static DatabaseInfo AquireReadDatabaseInfoSafe(ReaderWriterLockWrapperVersionFvt theLocker2Use)
		{
			DatabaseInfo result;
			try
			{
				result = theLocker2Use.AquireReadDatabaseInfoWithExceptionOnTimeout();
				return result;
			}
			catch (Exception )
			{
				result = DatabaseInfo.CreateNew();
			}
			return result;
		}

		protected override StreamsAndVersionInfos InternalPushStreams(EnvironmentAndParameters env, StreamsAndVersionInfos Streams2Set)
		{
			StreamsAndVersionInfos serverResponse = NextStreamServerStage.PushStreams(env, Streams2Set);

			var wrapper = new ReaderWriterLockWrapperVersionFvt(DatabaseInfoFilePath, IoDefaultTimeOutSec, true);
			// The in-memory value is dropped before writing, so a later pull reads the file
			// instead of an index from before this push.
			m_InMemDatabaseInfoCache.SetCachedValue(null);

			DatabaseInfo ownDatabaseInfo;
			using (var mfa = AquireWriteWithExceptionOnTimeoutAndToleranceOnSyntaxError(wrapper))
			{
				DatabaseInfo ownDatabaseInfoInMfa = mfa.DatabaseInfo;

				// Sent streams must be recorded before the server's response is merged; otherwise
				// a response stream under the same name could be stored under a content the client
				// never sent.
				MergeSentStreamsToOwnDatabase(ownDatabaseInfoInMfa, Streams2Set, serverResponse);

				var integrateResponseToOwnDatabase = MergeResponseToOwnDatabase(ownDatabaseInfoInMfa, serverResponse);
				ownDatabaseInfo = ownDatabaseInfoInMfa;
				if (integrateResponseToOwnDatabase)
				{
					mfa.ReleaseLockAndWrite();
				}
				else
				{
					mfa.ReleaseLockAndWrite();
				}
				QoSCallStatistics.DownstreamStreamsReceivedCount += Streams2Set.Streams.Count;
			}

			var settings = Torderel.ConfigDB.InternalSettings.InternalSettingsTyped.GetTypedInternalSettings();
			StreamsAndVersionInfos result = GenerateResponse(ownDatabaseInfo, Streams2Set.DatabaseInfo, settings);
			if (DelivierUnrequestedStreams)
			{
				AppendAdditionalStreamsToResponse(ownDatabaseInfo, Streams2Set.DatabaseInfo, result, settings);
			}

			return result;
		}

		private StreamsAndVersionInfos GenerateResponse(DatabaseInfo ownDatabaseInfoReadOnly, DatabaseInfo clientDatabaseInfo, Torderel.ConfigDB.InternalSettings.InternalSettingsTyped serverSettings)
		{
			using (ConfigLog.StartMethodTracing(this))
			{
				var result = new StreamsAndVersionInfos();
				result.DatabaseInfo = ownDatabaseInfoReadOnly.Clone();

				// When the header does not match the client, every requested stream is sent again
				// regardless of its RSN.
				var needRawFiles = !GtmHelpers.ValidateOwnDatabaseInfoAgainstNextStage(ownDatabaseInfoReadOnly, clientDatabaseInfo, false);

				int counter = 0;
				foreach (var streamInfo in clientDatabaseInfo.StreamInfos)
				{
					// The test uses ">", so up to GtmMaxTransferStreamsCount + 1 streams are
					// returned; with a limit of 10, counter stops the loop at 11.
					if (counter > serverSettings.GtmMaxTransferStreamsCount) break;
					StreamInfo siNext = ownDatabaseInfoReadOnly.GetStreamInfo(streamInfo.Name);
					// A stream unknown to this cache is returned with an empty payload and its
					// new-stream info, so the client learns it does not exist.
					if (siNext.IsNewlyCreated)
					{
						byte[] a = new byte[0];
						result.Streams.Add(siNext.Name, a);
						result.DatabaseInfo.SetOrOverwriteStreamInfo(siNext);
						counter++;
					}
					else if (!(siNext.RSN == streamInfo.RSN) | needRawFiles)
					{
						// Multiple downstream versions of one stream require
						// more then one update operation as the DatabaseInfo object
						// only holds one version number pro stream name
						// It is important that only COPIES of the match are returned
						// as they must be immutable, because they might
						// be kept by the caller as history items.
						// It is also important that EVERY change of version is detected
						// because the upper client stage will measure the time in ms since the last change
						var siNextStream = RawGetSingleStream(siNext);
						result.Streams.Add(siNext.Name, siNextStream);
						counter++;
					}
				}

				return result;
			}
		}

		private void MergeSentStreamsToOwnDatabase(DatabaseInfo ownDatabaseInfoReadWrite, StreamsAndVersionInfos StreamsSentSuccessfully, StreamsAndVersionInfos serverResponse)
		{
			// Purpose of this method is to resolve the case when the server returns OutOfSync after a stream transmission,
			// In this case the stream in its response will contain the stream,
			// which was transfered to the server and is not stored there.
			// Therefore the correspondingdatabase info must be modified

			var serverVersionOK = GtmHelpers.ValidateOwnDatabaseInfoAgainstNextStage(serverResponse.DatabaseInfo, ownDatabaseInfoReadWrite, false);
			if (!serverVersionOK)
			{
				ownDatabaseInfoReadWrite.ReinitializeHeaderInformationFrom(serverResponse.DatabaseInfo);
				QoSCallStatistics.ClearCacheCount += 1;
			}

			// Now we write back each of the streams, which where sent successfully to the database
			// This is important in the following scenario:
			// Client A sends a stream which does not exist on the database, assuming it will be created
			// Meanwhile client B sends a non-exitsting stream with same name, but different content,
			// which will be created on the database with a new random file name.
			// For client A the database will then return OutOfSync and will contain his stream, which will
			// be stored in the cache - wrongly, as the content is completely different from what A has sent.
			foreach (var streamInfoToWrite in StreamsSentSuccessfully.Streams)
			{
				// The server's stream info is used, not the client's, because the server may have
				// assigned a different file name or version.
				StreamInfo siServer = serverResponse.DatabaseInfo.GetStreamInfo(streamInfoToWrite.Key);
				ownDatabaseInfoReadWrite.SetOrOverwriteStreamInfo(siServer);
				byte[] theStream2Write = streamInfoToWrite.Value;
				// A stream in the server response takes precedence over the bytes sent, covering
				// the OutOfSync case described above.
				if (serverResponse.Streams.ContainsKey(siServer.Name))
				{
					byte[] responseStream = serverResponse.Streams[siServer.Name];
					theStream2Write = responseStream;
				}
				RawSaveSingleStream(siServer, theStream2Write);
			}

		}

		private bool MergeResponseToOwnDatabase(DatabaseInfo ownDatabaseInfoReadWrite, StreamsAndVersionInfos serverResponse)
		{
			var result = false;
			var serverVersionOK = GtmHelpers.ValidateOwnDatabaseInfoAgainstNextStage(serverResponse.DatabaseInfo, ownDatabaseInfoReadWrite, false);
			if (!serverVersionOK)
			{
				ownDatabaseInfoReadWrite.ReinitializeHeaderInformationFrom(serverResponse.DatabaseInfo);
				QoSCallStatistics.ClearCacheCount += 1;
				result = true;
			}

			foreach (var sstw in serverResponse.Streams)
			{
				StreamInfo siServer = serverResponse.DatabaseInfo.GetStreamInfo(sstw.Key);
				// Newly created entries carry no file and are skipped, so placeholders are never
				// written to the cache.
				if (!siServer.IsNewlyCreated)
				{
					ownDatabaseInfoReadWrite.SetOrOverwriteStreamInfo(siServer);
					RawSaveSingleStream(siServer, sstw.Value);
					// Any stored stream counts as a change, even if its content is identical,
					// which forces the caller to rewrite the version file.
					result = true;
				}
			}
			return result;
		}

		private void AppendAdditionalStreamsToResponse(DatabaseInfo DatabaseInfoServer, DatabaseInfo DatabaseInfoClient, StreamsAndVersionInfos inOutServerResponse, Torderel.ConfigDB.InternalSettings.InternalSettingsTyped ServerSets)
		{
			using (var mf = ConfigLog.StartMethodTracing(this))
			{
				var count0 = inOutServerResponse.Streams.Count;
				int count = count0;

				// Extra streams are only added while room remains under the transfer limit; like
				// GenerateResponse, the loop limit allows one stream beyond it.
				if (count0 < ServerSets.GtmMaxTransferStreamsCount)
				{
					ConfigLog.TraceMessage(mf, "Appending additional streams to response...");
					foreach (var si in DatabaseInfoServer.StreamInfos)
					{
						if (count > ServerSets.GtmMaxTransferStreamsCount) break;
						// Streams already in the response are skipped so Dictionary.Add cannot
						// throw on a duplicate name.
						if (!inOutServerResponse.Streams.ContainsKey(si.Name))
						{
							var needSend = false;
							StreamInfo siClient = DatabaseInfoClient.GetStreamInfo(si.Name);
							if (siClient.IsNewlyCreated)
							{
								needSend = true;
								ConfigLog.TraceParam(mf, si.ToString(), "due to not in client database info");
							}
							else if (siClient.RSN != si.RSN)
							{
								needSend = true;
								ConfigLog.TraceParam(mf, si.ToString(), "due to client version outdated:" + siClient?.ToString());
							}
							if (needSend)
							{
								byte[] rawStream = RawGetSingleStream(si);
								inOutServerResponse.Streams.Add(si.Name, rawStream);
								count++;
							}
						}
					}
					ConfigLog.TraceParam(mf, "Additional streams appended", count - count0);
				}


			}
		}

		protected override bool OnServiceCallScGetDatabaseStorageInformation(EnvironmentAndParameters env, ServiceCalls.ScGetDatabaseStorageInformation theServiceCallInstance)
		{
			theServiceCallInstance.AddStageInfo(this, DatabaseInfoDirectory);
			return true;
		}

		protected override bool OnServiceCallScGetDatabaseStorageStageInformation(EnvironmentAndParameters env, DsServiceCalls.ScGetDatabaseStorageStageInformation theServiceCallInstance)
		{
			// This reader does not pass the third constructor argument, so it may behave
			// differently from the wrappers used for pull and push; a read timeout raises an
			// exception here instead of falling back to an empty index.
			var ROwrapper = new ReaderWriterLockWrapperVersionFvt(DatabaseInfoFilePath, IoDefaultTimeOutSec);
			var theDatabaseInfo = ROwrapper.AquireReadDatabaseInfoWithExceptionOnTimeout();

			theServiceCallInstance.DatabaseInfo = theDatabaseInfo;
			theServiceCallInstance.AdditionalStageInformation.Add("CacheDirectory", DatabaseInfoDirectory);

			return true;
		}

		protected override bool OnServiceCallScSetStreamServerAttribute(EnvironmentAndParameters env, ServiceCalls.ScSetStreamServerAttribute theServiceCallInstance)
		{
			// The new timeout only applies to wrappers created after this call; wrappers already
			// in use keep their value.
			this.IoDefaultTimeOutSec = theServiceCallInstance.FileAccessDefaultTimeout;
			return true;
		}

		protected override bool OnServiceCallScClearDataStorageCaches(EnvironmentAndParameters env, ServiceCalls.ScClearDataStorageCaches theServiceCallInstance)
		{
			m_InMemDatabaseInfoCache.SetCachedValue(null);
			if (theServiceCallInstance.ClearPersistentCaches)
			{
				try
				{
					// Only the version file is deleted; stream files stay on disk, but they are no
					// longer referenced by the rebuilt index.
					File.Delete(DatabaseInfoFilePath);
					theServiceCallInstance.AddResponseInformation(this, "Persistent cachefile at {0} successfully deleted.".FormatInvariant(DatabaseInfoFilePath));
				}
				catch (Exception ex)
				{
					theServiceCallInstance.AddResponseInformation(this, "Persistent cachefile at {0} FAILED to delete. {1}".FormatInvariant(DatabaseInfoFilePath, ex.ToString()));
				}
			}
			else
			{
				theServiceCallInstance.AddResponseInformation(this, "Persistent cachefile at {0} NOT cleared due to servicecall setting.".FormatInvariant(DatabaseInfoFilePath));
			}
			return true;
		}

		public override bool IsEndpoint()
		{
			return false;
		}

		protected byte[] RawGetSingleStream(StreamInfo si)
		{
			var fileName = GetStreamFilePath(si);
			return GtmHelpers.StreamLoadFromFile(fileName);
		}

		protected void RawSaveSingleStream(StreamInfo si, byte[] stream2Save)
		{
			var fileName = GetStreamFilePath(si);
			GtmHelpers.StreamSaveToFile(fileName, stream2Save);
		}

		private string GetStreamFilePath(StreamInfo si)
		{
			// The path is built from the configured directory plus the stream's FileName and is
			// only returned after the check below confirms it stays inside that directory.
			var fileName = this.DatabaseInfoDirectory + "\\" + si.FileName;
			var baseDir = Path.GetFullPath(this.DatabaseInfoDirectory + "\\");
			var fullPath = Path.GetFullPath(fileName);
			// Path.GetFullPath resolves any ".." or rooted segments in si.FileName, so this prefix
			// test rejects names that would escape the cache directory; the length test also
			// rejects a name that resolves to the directory itself.
			if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseDir.Length)
			{
				throw new InvalidDataException("Stream file name '" + si.FileName + "' does not denote a file inside the cache directory.");
			}
			return fileName;
		}

		internal bool DatabaseInfoDirectoryCheckExistance()
		{
			return Directory.Exists(this.DatabaseInfoDirectory);
		}



		public void OnServiceCall(IServiceCallBase serviceCall)
		{
		}

		protected override IStreamServer GetNextStreamServerStage()
		{
			return NextStreamServerStage;
		}
	}
}
