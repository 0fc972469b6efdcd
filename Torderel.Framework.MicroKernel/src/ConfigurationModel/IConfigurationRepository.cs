using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.ConfigurationModel
{
	#region IConfigurationRepository
	/// <summary>
	/// Each family comes in two sets: one without a context, and one whose componentContext must
	/// not be null, where null halts. In the generic overloads the type comes from T.
	/// </summary>
	public interface IConfigurationRepository
	{

		#region Events

		/// <summary>
		/// The arguments carry a RepositoryChangeReason, so handlers must cope with setup changes
		/// as well as storage changes.
		/// </summary>
		event EventHandler<RepositoryChangedEventArgs> RepositoryChanged;

		#endregion


		#region Members

		#region Read
		object Read(Type type);
		object Read(Type type, object key);
		object Read(Type type, object key, object[] attributeOverrides);
		/// <summary>
		/// The metadata dictionary has the same string-to-string type that
		/// ISectionHandler.Deserialize returns and Serialize accepts.
		/// </summary>
		object Read(Type type, object key, object[] attributeOverrides, out IDictionary<string, string> metadata);

		/// <summary>
		/// The out parameter is always assigned, even when false is returned. Callers must check
		/// the result before using data.
		/// </summary>
		bool TryRead(Type type, out object data);
		bool TryRead(Type type, out object data, object key);
		bool TryRead(Type type, out object data, object key, object[] attributeOverrides);
		/// <summary>
		/// The parameter order differs from Read: the out data comes second, before key. The
		/// overloads are therefore not positional copies of each other.
		/// </summary>
		bool TryRead(Type type, out object data, object key, object[] attributeOverrides, out IDictionary<string, string> metadata);

		#endregion


		#region ReadKeys
		/// <summary>
		/// Keys come back as objects, matching the object key parameter of Read and Write.
		/// </summary>
		ReadOnlyCollection<object> ReadKeys(Type type);
		ReadOnlyCollection<object> ReadKeys(Type type, object[] attributeOverrides);
		#endregion


		#region Generic overrides
		#region Read

		T Read<T>();
		T Read<T>(object key);
		T Read<T>(object key, object[] attributeOverrides);
		T Read<T>(object key, object[] attributeOverrides, out IDictionary<string, string> metadata);

		bool TryRead<T>(out T data);
		bool TryRead<T>(out T data, object key);
		bool TryRead<T>(out T data, object key, object[] attributeOverrides);
		bool TryRead<T>(out T data, object key, object[] attributeOverrides, out IDictionary<string, string> metadata);
		#endregion
		#endregion

		#region Write

		void Write(Type type, object configItem);
		/// <summary>
		/// This is the only write without a type or T. Its context variant below halts on a null
		/// configItem.
		/// </summary>
		void Write(object configItem);

		/// <summary>
		/// Writes <paramref name="configItem"/> under <paramref name="key"/> in the section of its
		/// own type.
		/// </summary>
		void Write([NotNull] object configItem, object key);
		void Write(Type type, object configItem, object key);
		void Write(Type type, object configItem, object key, object[] attributeOverrides);
		void Write(Type type, object configItem, object key, object[] attributeOverrides, IDictionary<string, string> metadata);

		#endregion


		#region Generic overrides
		#region Write
		/// <summary>
		/// Write&lt;T&gt; takes configItem as object, so the compiler never checks the item against
		/// T.
		/// </summary>
		void Write<T>(object configItem);
		void Write<T>(object configItem, object key);
		void Write<T>(object configItem, object key, object[] attributeOverrides);
		void Write<T>(object configItem, object key, object[] attributeOverrides, IDictionary<string, string> metadata);
		#endregion
		#endregion


		#region Read with IConfigurationContext
		#region Read

		/// <summary>
		/// A null componentContext halts. Use the overloads without a context when none is
		/// available.
		/// </summary>
		[ContractAnnotation("componentContext:null => halt")]
		object Read(Type type, 
			[NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		object Read(Type type, 
			object key, 
			[NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		object Read(Type type, 
			object key, 
			object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		object Read(Type type, 
			object key, 
			object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext, 
			out IDictionary<string, string> metadata);


		/// <summary>
		/// Only the context TryRead overloads are marked Pure. Analysis flags a call whose result
		/// is ignored.
		/// </summary>
		[Pure]
		[ContractAnnotation("componentContext:null => halt")]
		bool TryRead(Type type, 
			out object data, 
			[NotNull] IConfigurationContext componentContext);

		[Pure]
		[ContractAnnotation("componentContext:null => halt")]
		bool TryRead(Type type, 
			out object data, 
			object key, 
			[NotNull] IConfigurationContext componentContext);

		[Pure]
		[ContractAnnotation("componentContext:null => halt")]
		bool TryRead(Type type, 
			out object data, 
			object key,
			object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext);

		[Pure]
		[ContractAnnotation("componentContext:null => halt")]
		bool TryRead(Type type, 
			out object data, 
			object key, 
			object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext, 
			out IDictionary<string, string> metadata);
		#endregion


		#region ReadKeys
		[ContractAnnotation("componentContext:null => halt")]
		ReadOnlyCollection<object> ReadKeys(Type type, 
			[NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		ReadOnlyCollection<object> ReadKeys(Type type, 
			object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext);
		#endregion
		#endregion


		#region Generic overrides with IConfigurationContext
		#region Read

		[ContractAnnotation("componentContext:null => halt")]
		T Read<T>([NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		T Read<T>(object key, [NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		T Read<T>(object key, object[] attributeOverrides, [NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		T Read<T>(object key, object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext, 
			out IDictionary<string, string> metadata);

		[ContractAnnotation("componentContext:null => halt")]
		bool TryRead<T>(out T data, [NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		bool TryRead<T>(out T data, object key, [NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		bool TryRead<T>(out T data, object key, object[] attributeOverrides, [NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		bool TryRead<T>(out T data, object key, object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext, out IDictionary<string, string> metadata);
		#endregion
		#endregion


		#region Write with IConfigurationContext

		/// <summary>
		/// Here a null type halts as well as a null context. The overloads without a context carry
		/// no such annotation.
		/// </summary>
		[ContractAnnotation("type:null => halt; componentContext:null => halt")]
		void Write([NotNull] Type type, 
			object configItem, 
			[NotNull] IConfigurationContext componentContext);

		/// <summary>
		/// Both the item and the context must be non-null, because no separate type is given.
		/// </summary>
		[ContractAnnotation("configItem:null => halt; componentContext:null => halt")]
		void Write([NotNull] object configItem, 
			[NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("type:null => halt; componentContext:null => halt")]
		void Write([NotNull] Type type, 
			object configItem, 
			object key, 
			[NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("type:null => halt; componentContext:null => halt")]
		void Write([NotNull] Type type, 
			object configItem, 
			object key, 
			object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("type:null => halt; componentContext:null => halt")]
		void Write([NotNull] Type type, 
			object configItem, 
			object key, 
			object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext,
			IDictionary<string, string> metadata);
		#endregion


		#region Generic overrides with IConfigurationContext
		#region Write
		/// <summary>
		/// The generic writes halt only on a null context, since T supplies the type.
		/// </summary>
		[ContractAnnotation("componentContext:null => halt")]
		void Write<T>(object configItem, [NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		void Write<T>(object configItem, object key, [NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		void Write<T>(object configItem, object key, object[] attributeOverrides, [NotNull] IConfigurationContext componentContext);

		[ContractAnnotation("componentContext:null => halt")]
		void Write<T>(object configItem, object key, object[] attributeOverrides, 
			[NotNull] IConfigurationContext componentContext, 
			IDictionary<string, string> metadata
			);
		#endregion
		#endregion

		#endregion
	}
	#endregion
}
