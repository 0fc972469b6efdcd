/*
 * Converts a configuration object and its metadata dictionary to and from the bytes in a
 * BinaryProtocol, using BinaryFormatter. Both objects are wrapped in one private serializable
 * helper so that a single byte stream carries them together. Init only checks that the configured
 * protocol is BinaryProtocol; Serialize fills the protocol's Data and Deserialize reads it back.
 */
namespace Torderel.Framework.ConfigurationModel
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;
	using Torderel.Framework.Diagnostics;

	/// <summary>
	/// Implementation of <see cref="ISectionHandler"/> interface.
	/// Supported protocol types are <c>BinaryProtocol</c>.
	/// </summary>
	public sealed class BinarySectionHandler : ISectionHandler
	{
		[ContractAnnotation("section:null => halt; setup:null => halt")]
		public void Init(Type type, [NotNull] ISectionSetup section, [NotNull] ISectionHandlerSetup setup)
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
		}

		[ContractAnnotation("protocol:null => halt")]
		public object Deserialize([NotNull] object protocol, out IDictionary<string, string> metadata)
		{
			// Data must hold a stream written by Serialize. If the root object is not a
			// SerializeHelper, the cast below throws InvalidCastException, and null Data makes the
			// MemoryStream constructor throw.
			Guard.ArgumentNotNull(protocol, "protocol");
			Guard.TypeIsAssignableFromType(typeof(BinaryProtocol), protocol.GetType(), "protocol");

			SerializeHelper helper;
			using (var memStream = new MemoryStream(((BinaryProtocol)protocol).Data))
			{
				BinaryFormatter bFormatter = new BinaryFormatter();
				helper = (SerializeHelper)bFormatter.Deserialize(memStream);
			}

			// The metadata comes back as the same dictionary type that was serialized, or null if
			// null was written.
			metadata = helper.MetaData;
			return helper.ConfigObj;
		}

		public void Serialize(object protocol, object configObj, IDictionary<string, string> metadata)
		{
			// A null configObj returns at once and leaves the protocol's Data as it was.
			if (configObj == null)
			{
				return;
			}

			BinaryFormatter bFormatter = new BinaryFormatter();
			using (MemoryStream memStream = new MemoryStream())
			{
				var helper = new SerializeHelper(configObj, metadata);
				bFormatter.Serialize(memStream, helper);

				Guard.ArgumentNotNull(protocol, "protocol");
				Guard.TypeIsAssignableFromType(typeof(BinaryProtocol), protocol.GetType(), "protocol");
				var binaryProtocol = (BinaryProtocol)protocol;
				// ToArray copies only the bytes that were written, not the stream's whole internal
				// buffer.
				binaryProtocol.Data = memStream.ToArray();
			}
		}

		/// <summary>
		/// BinaryFormatter requires this Serializable mark. The wrapped configObj and the metadata
		/// dictionary must be serializable too, or Serialize throws.
		/// </summary>
		[Serializable]
		private sealed class SerializeHelper
		{
			private readonly object configObj;
			private readonly IDictionary<string, string> metadata;

			public object ConfigObj
			{
				get
				{
					return this.configObj;
				}
			}

			public IDictionary<string, string> MetaData
			{
				get
				{
					return this.metadata;
				}
			}

			public SerializeHelper(object configObj, IDictionary<string, string> metadata)
			{
				this.configObj = configObj;
				this.metadata = metadata;
			}
		}
	}
}
