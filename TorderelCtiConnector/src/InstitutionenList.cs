using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Torderel.Sdd.Data.ClientPlugIn;
using Torderel.Sdd.Data.ClientInterfaces;

namespace Torderel
{
	public class InstitutionenList : List<CtiListItem>
	{

		/// <summary>
		/// Contract, data environment and element name for reading institution phone data.
		/// </summary>
		private const string contractIdentifierInst = "Torderel.Inst.Contract.1.0";
		private const string dataEnvironment = "Torderel.DataEnvironment.Default";
		private const string elementNameInstTelefonie = "TELEFONIE";

		internal void Init()
		{
			IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
			IRequestHandler requestHandler = Proxy.Instance.RequestHandler;

			// Reads the TELEFONIE collection for the current client.
			Request requestInst = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementNameInstTelefonie, contractIdentifierInst, dataEnvironment, string.Empty);  // string.Empty steht hier für "Current Client"

			using (Response response = requestHandler.Execute(requestInst))
			{
				if (response == null)
				{
					throw new ArgumentNullException(nameof(response));
				}

				if (response.HasData)
				{
					// Create XML for entire Institution collection
					XElement xelRoot = XElement.Load(response.CreateReader());
					if (xelRoot == null)
					{
						throw new Exception("XElement inst ist NULL");
					}

					var ns = xelRoot.Name.Namespace;
					// Entries without an ID attribute, or with an empty one, are skipped.
					IEnumerable<XElement> telList = xelRoot.Descendants(ns + elementNameInstTelefonie).Where(el => !string.IsNullOrEmpty((string)el.Attribute("ID")));
					foreach (XElement telItem in telList)
					{
						CtiListItem item = new CtiListItem((string)telItem.Attribute("ID"), (string)telItem.Element(ns + "Name"));
						if (item == null)
						{
							throw new OutOfMemoryException("Beim Anlegen eines InstitutionenListItem.");
						}

						XElement xelKommunikationen = telItem.Element(ns + "Kommunikationen");
						// Communication entries are read only when the element exists.
						if (xelKommunikationen != null) item.ReadKommunikationen(xelKommunikationen);

						this.Add(item);
					}
				}
				else
				{
					Console.WriteLine("Response has no data");
				}
			}

			// Sorts with the default comparer of CtiListItem; runs even when the response had no
			// data.
			this.Sort();
		}

	}
}
