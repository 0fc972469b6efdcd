using System;
using Torderel.Framework.Diagnostics;


namespace Torderel.Framework.ConfigurationModel
{
	#region IStorageProvider
	public interface IStorageProvider
	{
		#region Events

		event EventHandler<SectionDataChangedEventArgs> SectionDataChanged;

		#endregion


		#region Methods
		#region Init

		void Init([NotNull]ISectionSetup section, [NotNull]IStorageProviderSetup setup);
		#endregion


		#region Storage
		/// <summary>
		/// Read reports its result as a bool. The key must not be null for Read, but Write accepts
		/// a null key.
		/// </summary>
		bool Read([NotNull] object protocol, [NotNull] object key);
		object[] ReadKeys();
		void Write([NotNull] object protocol, [CanBeNull] object key);
		#endregion
		#endregion
	}
	#endregion
}
