using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.ConfigurationModel
{
	/// <summary>
	///   Provides a version converter implementing the <see cref="IVersionConverter"/> interface.
	/// </summary>
	public class XsltVersionConverter :
		IVersionConverter
	{
		#region Fields

		/// <summary>
		/// These map a version string to a stylesheet path. The compiled transforms are cached by
		/// path and shared by both directions.
		/// </summary>
		private readonly Dictionary<string, string> inVersionStylesheets = new Dictionary<string, string>();
		private readonly Dictionary<string, string> outVersionStylesheets = new Dictionary<string, string>();
		private readonly Dictionary<string, XslCompiledTransform> loadedStylesheets = new Dictionary<string, XslCompiledTransform>();

		#endregion

		#region Constructors

		/// <summary>
		///   Creates a new instance of <see cref="XsltVersionConverter"/>.
		/// </summary>
		/// <param name="setup">
		///   A reference to the configuration setup of the <see cref="XsltVersionConverter"/>.
		/// </param>
		[InjectionConstructor]
		public XsltVersionConverter([ConfigurationDependency(NotPresentBehavior = NotPresentBehavior.SetNull)] XsltVersionConverterSetup setup)
		{
			// The setup may be null when no configuration section is present; LoadSetup then
			// leaves both maps empty.
			LoadSetup(setup);
		}

		#endregion

		#region Implementation of IVersionConverter

		/// <summary>
		///   A list of version and stylesheet tuples. These stylesheets can be applied on data objects
		///   version 1.0 upto the given version.
		/// </summary>
		/// <value>
		///   The input version stylesheets.
		/// </value>
		public IDictionary<string, string> InputVersionStylesheets
		{
			get { return inVersionStylesheets; }
		}

		/// <summary>
		///   A List of version and stylesheet tuples. These stylesheets can be applied on
		///   data objects, which are based on the given version. The result is always a
		///   version 1.0 object.
		/// </summary>
		/// <value>
		///   The output version stylesheets.
		/// </value>
		public IDictionary<string, string> OutputVersionStylesheets
		{
			get { return outVersionStylesheets; }
		}

		/// <summary>
		///   Checks whether this version converter can tranform XmlData from version 1.0
		///   to the specified version.
		/// </summary>
		/// <param name="version">
		///   The version for which transformation is checked.
		/// </param>
		/// <returns>
		///   <see langword="true"/> if the version converter can transform XmlData from version 1.0
		///   to the specified version; otherwise <see langword="false"/>.
		/// </returns>
		[Pure]
		[ContractAnnotation("version:null => halt")]
		public virtual bool CanTransformToVersion([NotNull] string version)
		{
			// Dictionary.ContainsKey throws on null, which matches the halt contract.
			return outVersionStylesheets.ContainsKey(version);
		}

		/// <summary>
		///   Checks whether this version converter is able to tranform XmlData from the specified
		///   version to version 1.0. An empty version is interpreted as version 1.0.
		/// </summary>
		/// <param name="version">
		///   The version for which transformation is checked.
		/// </param>
		/// <returns>
		///   <see langword="true"/> if the version converter can transform XmlData from
		///   specified version; otherwise <see langword="false"/>.
		/// </returns>
		[Pure]
		public virtual bool CanTransformFromVersion(string version)
		{
			// Only the read direction treats an empty version as "1.0". CanTransformToVersion has
			// no such default.
			if (string.IsNullOrEmpty(version))
			{
				version = "1.0";
			}
			return inVersionStylesheets.ContainsKey(version);
		}

		/// <summary>
		///   Transforms the xml data of the <see cref="XmlProtocol"/> from version 1.0 to the
		///   specified version.
		/// </summary>
		/// <param name="protocol">
		///   The reference to the <see cref="XmlProtocol"/> to transform.
		/// </param>
		/// <param name="version">
		///   The version to transform to.
		/// </param>
		/// <exception cref="RuntimeException">
		///   <see langword="if"/> transformation failed.
		/// </exception>
		public virtual void TransformToVersion(object protocol, string version)
		{
			// The indexer throws KeyNotFoundException for an unknown version, so callers check
			// CanTransformToVersion first.
			Transform(protocol as XmlProtocol, outVersionStylesheets[version]);
		}

		/// <summary>
		///   Transforms the xml data of the <see cref="XmlProtocol"/> from specified version
		///   to version 1.0. An empty version is interpreted as version 1.0.
		/// </summary>
		/// <param name="protocol">
		///   A reference to the <see cref="XmlProtocol"/> to transform.
		/// </param>
		/// <param name="version">
		///   The version to transform from.
		/// </param>
		/// <exception cref="RuntimeException">
		///   <see langword="if"/> transformation failed.
		/// </exception>
		public virtual void TransformFromVersion(object protocol, string version)
		{
			if (string.IsNullOrEmpty(version))
			{
				version = "1.0";
			}
			// After defaulting, an empty version looks up the "1.0" entry, so it works only when a
			// read stylesheet is configured for "1.0".
			Transform(protocol as XmlProtocol, inVersionStylesheets[version]);
		}

		#endregion

		#region Event Handling

		/// <summary>
		///   Handler for <see cref="IConfigurationManager.SectionAdded"/> event.
		/// </summary>
		[OnSectionAddedFilteredByType(typeof (XsltVersionConverterSetup))]
		public void OnConfigurationContextAdded(object sender, SectionAddedEventArgs eventArgs)
		{
			XsltVersionConverterSetup setupSection = null;

			IConfigurationManager manager = sender as IConfigurationManager;
			if ((manager != null)
			    && (eventArgs != null)
			    && manager.TryRead(out setupSection, eventArgs.ConfigurationContext)
				)
			{
				Tracer.Verbose(Namespace.TraceCategory, "XsltVersionConverterSetup found for configuration context '{0}'.",
				               eventArgs.ConfigurationContext.Key);

				// Entries are added on top of the existing ones. A version already present in
				// either map makes Dictionary.Add throw ArgumentException.
				LoadSetup(setupSection);
			}
		}

		#endregion

		#region Private properties and functions

		private void LoadSetup(XsltVersionConverterSetup setup)
		{
			if (setup != null)
			{
				foreach (XsltVersionStylesheetSetup xvs in setup.ReadTransformations)
				{
					// Duplicate versions within one setup also throw here.
					inVersionStylesheets.Add(xvs.Version, xvs.FileName);
				}
				foreach (XsltVersionStylesheetSetup xvs in setup.WriteTransformations)
				{
					outVersionStylesheets.Add(xvs.Version, xvs.FileName);
				}
			}
		}

		private void Transform(XmlProtocol protocol, string stylesheet)
		{
			XslCompiledTransform transformation;
			// Each stylesheet file is compiled on first use and reused afterwards.
			if (!loadedStylesheets.TryGetValue(stylesheet, out transformation))
			{
				transformation = new XslCompiledTransform();
				// If Load throws, nothing is cached, so the next call tries again.
				transformation.Load(stylesheet);
				loadedStylesheets.Add(stylesheet, transformation);
			}

			MemoryStream transformationStream = null;
			try
			{
				transformationStream = new MemoryStream();
				using (XmlWriter datiStreamWriter = XmlWriter.Create(transformationStream, transformation.OutputSettings))
				{
					// The output is built in memory and reloaded into a new XmlDocument, so the
					// protocol's data is replaced only when the transform and the load both
					// succeed.
					transformation.Transform(protocol.XmlData, datiStreamWriter);

					transformationStream.Seek(0, SeekOrigin.Begin);
					XmlDocument newData = new XmlDocument();
					newData.Load(transformationStream);
					// The protocol now points at a new document. Navigators to the old data no
					// longer reflect it.
					protocol.XmlData = newData.CreateNavigator();
				}
			}
			catch
			{
				// A using on a null reference is allowed, which covers a failure before the stream
				// was assigned.
				using (transformationStream)
				{
					// Only Dispose the stream.
				}
				throw;
			}
		}

		#endregion
	}
}
