using System;
using System.Globalization;
using System.Security.Permissions;
using System.Runtime.Serialization;
using Torderel.Framework;

namespace Torderel.Framework.Data
{
   /// <summary>
   /// DatabaseManagerDetachException
   /// </summary>
   [Serializable()]
   public class DatabaseManagerDetachException : DatabaseManagerException
   {
      /// <summary>Gets the detach info for folder</summary>
      /// <value>The detach info for folder.</value>
      public Array DatabasesNotDetached
      {
         get
         {
            return _databasesNotDetached;
         }
      }

      private int _countDatabasesFound;
      private Array _databasesNotDetached;

      /// <summary>Gets or sets the number of database found.</summary>
      /// <value>The number of database found.</value>
      public int CountDatabasesFound
      {
         get
         {
            return _countDatabasesFound;
         }
         set
         {
            _countDatabasesFound = value;
         }
      }      
      /// <summary>
      /// Appends one "Folder:" line, then one line per undetached database, to the Details text the
      /// base constructor set. Null databasesNotDetached adds only the folder line.
      /// </summary>
      public DatabaseManagerDetachException(string id, string message, string details
         , IDatabaseManager dbManager, Exception ex, string folderName
         , int countDatabasesFound
         , Array databasesNotDetached)
         : base(id, message, details, dbManager, ex)   
      {         
         CountDatabasesFound = countDatabasesFound;
         _databasesNotDetached = databasesNotDetached;

         string sAppendDetailString = "";
         sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "Folder: {0} Number of DatabasesFound in Folder: {1}", folderName, countDatabasesFound);
         this.Details += sAppendDetailString;

         if (_databasesNotDetached != null)
         {
            // Every element must be a string, or the foreach cast throws InvalidCastException
            // inside the constructor.
            foreach (string sDatabaseNotDetached in _databasesNotDetached)
            {
               sAppendDetailString = string.Format(CultureInfo.InvariantCulture, Environment.NewLine + "This database could not be detached: {0}", sDatabaseNotDetached);
               this.Details += sAppendDetailString;
            }            
         }
      }


      /// <summary>Indexer that returns the databasesNotDetached at the supplied index</summary>
      /// <param name="db">The zero-based index of the databasesNotDetached.</param>
      /// <returns>The databasesNotDetail at the supplied index.</returns>
      public string this[int db]
      {
         get
         {
            // Works only when the array passed in is a string[]. A null array throws
            // NullReferenceException, and any other element type throws InvalidCastException.
            return ((string[])_databasesNotDetached)[db];
         }
         set
         {
            ((string[])_databasesNotDetached)[db] = value;
         }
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
         // With a null info the base call still runs and does its own argument check.
         if (info != null)
         {
            // These key names are the serialized form. A deserializing constructor must read the
            // same names, so renaming them breaks round-tripping.
            info.AddValue("countDatabasesFound", this.CountDatabasesFound);

            info.AddValue("databasesNotDetached", this.DatabasesNotDetached);
         }
         base.GetObjectData(info, context);
      }
   }
}
