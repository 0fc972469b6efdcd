using System;
using System.Collections.Generic;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Utility;

namespace Torderel.Framework.ConfigurationModel
{
	/// <summary>
	///   Provides the configuration data of the <see cref="XsltVersionConverter"/>.
	/// </summary>
	[ConfigurationSerializable(typeof (XsltVersionConverterSetupXml), UseTokenReplacer = true)]
	public sealed class XsltVersionConverterSetup :
		IConfigurationSerializable
	{
		#region Fields

		private readonly List<XsltVersionStylesheetSetup> readTransformations = new List<XsltVersionStylesheetSetup>();
		private readonly List<XsltVersionStylesheetSetup> writeTransformations = new List<XsltVersionStylesheetSetup>();

		#endregion

		#region Constructors

		/// <summary>
		///   Creates a new instance of <see cref="XsltVersionConverterSetup"/>.
		/// </summary>
		public XsltVersionConverterSetup()
		{
		}

		/// <summary>
		///   Creates a new instance of <see cref="XsltVersionConverterSetup"/> with loading
		///   configuration information provided in initialized data object. This data object can
		///   be obtained by sending a <c>GetConfigurationData</c> message to an initilized
		///   <see cref="XsltVersionConverterSetup"/> object.
		/// </summary>
		/// <param name="dataObj">
		///   The data model which should get loaded with data dependend the associated
		///   <see cref="IStorageProvider"/>.
		/// </param>
		public XsltVersionConverterSetup(object dataObj)
			: this(dataObj, null, null)
		{
		}

		/// <summary>
		///   Creates a new instance of <see cref="XsltVersionConverterSetup"/> with loading
		///   configuration information provided in initialized data object. This data object can
		///   be obtained by sending a <c>GetConfigurationData</c> message to an initilized
		///   <see cref="IConfigurationSerializable"/> object.
		/// </summary>
		/// <param name="dataObj">
		///   The data model which should get loaded with data dependend the associated
		///   <see cref="IStorageProvider"/>.
		/// </param>
		/// <param name="tokenReplacer">
		///   The <see cref="ITokenReplacer"/> instance to use.
		/// </param>
		/// <param name="tokenProviderContext">
		///   The token provider context to use.
		/// </param>
		public XsltVersionConverterSetup([NotNull] object dataObj, [CanBeNull] ITokenReplacer tokenReplacer,
		                                 [CanBeNull] object tokenProviderContext)
		{
			// The token replacer and its context are optional. Without a replacer, file names are
			// taken literally.
			LoadSetup(dataObj as XsltVersionConverterSetupXml, tokenReplacer, tokenProviderContext);
		}

		#endregion

		#region Properties

		/// <summary>
		///   Gets a list of version and stylesheet tuples. These stylesheets can be applied on data objects
		///   version 1.0 upto the given version.
		/// </summary>
		[NotNull]
		public ICollection<XsltVersionStylesheetSetup> ReadTransformations
		{
			get { return readTransformations; }
		}

		/// <summary>
		///   Gets a list of version and stylesheet tuples. These stylesheets can be applied on
		///   data objects, which are based on the given version. The result is always a
		///   version 1.0 object.
		/// </summary>
		[NotNull]
		public ICollection<XsltVersionStylesheetSetup> WriteTransformations
		{
			get { return writeTransformations; }
		}

		#endregion

		#region IConfigurationSerializable Implementation

		private void LoadSetup(XsltVersionConverterSetupXml setupXml, ITokenReplacer tokenReplacer, object tokenProviderContext)
		{
			// Clearing first makes a load replace any earlier contents instead of appending to
			// them.
			readTransformations.Clear();
			writeTransformations.Clear();

			// XmlSerializer leaves an array null when the XML has no matching elements, so each
			// array is checked.
			if (setupXml.ReadTransformations != null)
			{
				foreach (XsltVersionStylesheetSetupXml rTrans in setupXml.ReadTransformations)
				{
					if (tokenReplacer != null)
					{
						// Only the file name goes through token replacement. The version string is
						// used as it appears.
						readTransformations.Add(new XsltVersionStylesheetSetup(rTrans.Version,
						                                                       tokenReplacer.ReplaceTokens(rTrans.FileName,
						                                                                                   tokenProviderContext)));
					}
					else
					{
						readTransformations.Add(new XsltVersionStylesheetSetup(rTrans.Version, rTrans.FileName));
					}
				}
			}

			if (setupXml.WriteTransformations != null)
			{
				foreach (XsltVersionStylesheetSetupXml wTrans in setupXml.WriteTransformations)
				{
					if (tokenReplacer != null)
					{
						writeTransformations.Add(new XsltVersionStylesheetSetup(wTrans.Version,
						                                                        tokenReplacer.ReplaceTokens(wTrans.FileName,
						                                                                                    tokenProviderContext)));
					}
					else
					{
						writeTransformations.Add(new XsltVersionStylesheetSetup(wTrans.Version, wTrans.FileName));
					}
				}
			}
		}

		private void SaveSetup(XsltVersionConverterSetupXml setupXml)
		{
			// The arrays are sized exactly to the lists. Empty lists give empty arrays, not null,
			// so a round trip turns absent elements into empty arrays.
			setupXml.ReadTransformations = new XsltVersionStylesheetSetupXml[readTransformations.Count];
			setupXml.WriteTransformations = new XsltVersionStylesheetSetupXml[writeTransformations.Count];

			XsltVersionStylesheetSetupXml xsxml;
			int index = 0;
			foreach (XsltVersionStylesheetSetup rTrans in readTransformations)
			{
				xsxml = new XsltVersionStylesheetSetupXml();
				xsxml.Version = rTrans.Version;
				xsxml.FileName = rTrans.FileName;
				setupXml.ReadTransformations[index] = xsxml;
				index++;
			}

			// The index restarts because each list fills its own array.
			index = 0;
			foreach (XsltVersionStylesheetSetup wTrans in writeTransformations)
			{
				xsxml = new XsltVersionStylesheetSetupXml();
				xsxml.Version = wTrans.Version;
				xsxml.FileName = wTrans.FileName;
				setupXml.WriteTransformations[index] = xsxml;
				index++;
			}
		}

		#region Implementation of IConfigurationSerializable

		/// <summary>
		///   Gets the data model of an initialized ConfigurationSetup instance that
		///   can be used be the associated <see cref="IStorageProvider"/> to
		///   persist the configuration information.
		/// </summary>
		/// <returns>
		///   The datamodel of initilized <see cref="XsltVersionConverterSetup"/>.
		/// </returns>
		public object GetConfigurationData()
		{
			// A fresh data object is built on every call, so callers can modify it without
			// affecting this instance.
			XsltVersionConverterSetupXml setupXml = new XsltVersionConverterSetupXml();
			SaveSetup(setupXml);
			return setupXml;
		}

		#endregion

		#endregion
	}
}
