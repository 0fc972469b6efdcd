using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Permissions;


namespace Torderel.Framework.Data
{
	/// <summary>
	/// DatabaseManagerLockException
	/// </summary>
   [Serializable()]
   public class DatabaseManagerLockException : DatabaseManagerException
   {
      /// <summary>Gets the lock the infos.</summary>
      /// <value>The lock the infos.</value>
      public Array LockInfos
      {
         get
         {
            return _lockInfos;
         }
      }

      private int _countSharedLocks;
      private Array _lockInfos;


      /// <summary>Gets or sets the number of shared locks.</summary>
      /// <value>The number of shared locks.</value>
      public int CountSharedLocks
      {
         get
         {
            return _countSharedLocks;
         }
         set
         {
            _countSharedLocks = value;
         }
      }

      /// <summary>
      /// for old framework objects
      /// </summary>
      public DatabaseManagerLockException(string id, string message, string details
         , IDatabaseManager dbManager, COMException comEx, string databasePathName
         , IDatabaseManagerLockingResult lockResult, string flatLockInfo) : base(id, message, details, dbManager, comEx)
      {
         // With a null lockResult, CountSharedLocks stays 0, and that 0 goes into the Details
         // line.
         if (lockResult != null)
         {
            CountSharedLocks = lockResult.CountLocks;            
         }

         if (flatLockInfo != null)
         {
            // The text is split on ';', so "a;b" gives two entries and "" gives one empty entry.
            // It is only kept for LockInfos and the indexer. The details below come from
            // lockResult instead.
            _lockInfos = flatLockInfo.Split(';');
         }

         LockResult = lockResult;
         

	     string sAppendDetailString = "";
		 // This uses the field, not a parameter, so it shows the count taken from lockResult, or
		 // 0.
		 sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "Database: {0} Number of existing sharedLocks: {1}", databasePathName, _countSharedLocks); 
		 this.Details+=sAppendDetailString;

		 // Per-lock lines need both values non-null, but only lockResult.LockingInfos is listed. A
		 // null flatLockInfo therefore suppresses them even when lockResult has locks.
		 if(_lockInfos != null && lockResult != null)
		 {
			 foreach(IDatabaseManagerLockingInfo lockingInfo in lockResult.LockingInfos)
			 {
                 StringBuilder lockingInfoString = new StringBuilder();
                 // The labels are appended with no separator after each value, e.g. "User:
                 // saWorkstation: PC1...".
                 lockingInfoString.Append("User: "); lockingInfoString.Append(lockingInfo.UserName); // Name des SQL-Benutzers, unter dem die Transaktion ausgeführt wird
                 lockingInfoString.Append("Workstation: "); lockingInfoString.Append(lockingInfo.WorkStationName);
                 lockingInfoString.Append("Application: "); lockingInfoString.Append(lockingInfo.ApplicationName);
                 lockingInfoString.Append("Comment: "); lockingInfoString.Append(lockingInfo.Comment);
						
				 sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "The exclusive lock failed, because of this sharedLock: {0}", lockingInfoString.ToString());
                 Details += sAppendDetailString;
			 }
		 }
      }

      /// <summary>
      /// In this constructor the caller gives the count and the entries directly. Each entry in
      /// lockInfos must be a string, or the foreach throws.
      /// </summary>
      public DatabaseManagerLockException(string id, string message, string details
         , IDatabaseManager dbManager, COMException comex, string databasePathName, int countSharedLocks, Array lockInfos)
         : base(id, message, details, dbManager, comex)
      {         
         CountSharedLocks = countSharedLocks;
         _lockInfos = lockInfos;

	     string sAppendDetailString = "";
		 sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "Database: {0} Number of existing sharedLocks: {1}", databasePathName, countSharedLocks); 
		 this.Details+=sAppendDetailString;

		 if(_lockInfos != null)
		 {
			 foreach(string lockInfo in _lockInfos)
			 {
				 sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "The exclusive lock failed, because of this sharedLock: {0}", lockInfo);
				 this.Details+=sAppendDetailString;
			 }
		 }
      }


      /// <summary>
      /// for old framework objects
      /// </summary>
      public DatabaseManagerLockException(string id, string message, string details
         , IDatabaseManager dbManager, Exception ex, string databasePathName
         , IDatabaseManagerLockingResult lockResult, string flatLockInfo) : base(id, message, details, dbManager, ex)
      {
         // Same as the COMException overload above. Null lockResult leaves the count at 0 and adds
         // no per-lock lines.
         if (lockResult != null)
         {
            CountSharedLocks = lockResult.CountLocks;
         }

         if (flatLockInfo != null)
         {
            _lockInfos = flatLockInfo.Split(';');
         }

         LockResult = lockResult;

	     string sAppendDetailString = "";
		 sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "Database: {0} Number of existing sharedLocks: {1}", databasePathName, _countSharedLocks); 
		 this.Details+=sAppendDetailString;

		 if(_lockInfos != null && lockResult != null)
		 {
			 foreach(IDatabaseManagerLockingInfo lockingInfo in lockResult.LockingInfos)
			 {
                 StringBuilder lockingInfoString = new StringBuilder();
                 lockingInfoString.Append("User: "); lockingInfoString.Append(lockingInfo.UserName); // Name des SQL-Benutzers, unter dem die Transaktion ausgeführt wird
                 lockingInfoString.Append("Workstation: "); lockingInfoString.Append(lockingInfo.WorkStationName);
                 lockingInfoString.Append("Application: "); lockingInfoString.Append(lockingInfo.ApplicationName);
                 lockingInfoString.Append("Comment: "); lockingInfoString.Append(lockingInfo.Comment);
			
				 sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "The exclusive lock failed, because of this sharedLock: {0}", lockingInfoString.ToString());
                 Details += sAppendDetailString;
			 }
		 }
      }

      /// <summary>
      /// Here the count is used exactly as given and is not checked against the length of
      /// lockInfos.
      /// </summary>
      public DatabaseManagerLockException(string id, string message, string details
         , IDatabaseManager dbManager, Exception ex, string databasePathName
         , int countSharedLocks, Array lockInfos)
         : base(id, message, details, dbManager, ex)   
      {         
         CountSharedLocks = countSharedLocks;
         _lockInfos = lockInfos;         

         string sAppendDetailString = "";
         sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "Database: {0} Number of existing sharedLocks: {1}", databasePathName, countSharedLocks);
         this.Details += sAppendDetailString;

         if (_lockInfos != null)
         {
            foreach (string lockInfo in _lockInfos)
            {
               sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "The exclusive lock failed, because of this sharedLock: {0}", lockInfo);
               this.Details += sAppendDetailString;
            }
         }
      }


      /// <summary>Indexer that returns the sharedlock at the supplied index</summary>
      /// <param name="sharedlock">The zero-based index of the sharedlock.</param>
      /// <returns>The lockinfo at the supplied index.</returns>
      public string this[int sharedlock]
      {
         get
         {
            // Needs LockInfos to be a string[]. Split output always is, but an array passed to the
            // other constructors may not be.
            return ((string[])_lockInfos)[sharedlock];
         }
         set
         {
            ((string[])_lockInfos)[sharedlock] = value;
         }
      }

      /// <summary>
      /// LockResult
      /// </summary>
      public IDatabaseManagerLockingResult LockResult
      {
         // Set only by the constructors that take lockResult, and not written in GetObjectData, so
         // it is absent after deserialization.
         get;
         set;
      }

      /// <summary>
      ///     <para>When overridden in a derived class, sets the <see cref="SerializationInfo"></see>
      ///      with information about the exception.</para>
      /// </summary>
      /// <param name="info">The <see cref="SerializationInfo"></see> that holds the serialized 
      ///   object data about the exception being thrown.</param>
      /// <param name="context">The <see cref="StreamingContext"></see> that contains contextual 
      ///   information about the source or destination.</param>
      /// <exception cref="ArgumentNullException">The <paramref name="info"/> parameter is a null reference (Nothing in Visual Basic).</exception>
      /// <filterpriority>1</filterpriority>
      /// <PermissionSet><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" FullAccess="True" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="SerializationFormatter" /></PermissionSet>
      [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         if (info != null)
         {
            // The key names must match whatever deserializing constructor reads them back.
            info.AddValue("countSharedLocks", this.CountSharedLocks);

            info.AddValue("lockInfos", this.LockInfos);
         }
         base.GetObjectData(info, context);
      }

   }
}
