/*
 * Loads the addressees' telephony records from the SDD data service into a list of CtiListItem.
 * Init clears the list and reads every TELEFONIE object of the contract, or only those with Status
 * 1. It turns each element with an ID into an item with its name and communication entries, then
 * sorts. Calling Init again replaces the earlier contents.
 */
using System.Xml.Linq;
using Torderel.Sdd.Data.ClientInterfaces;

namespace Torderel
{
    /// <summary>
    /// The addressees (Adressaten) with their phone numbers, read like InstitutionenList from the
    /// SDD data service; the filter chooses all or only the active ones.
    /// </summary>
    public class AdressatenList : List<CtiListItem>
    {
        private const string contractIdentifierAdressat = "Torderel.PFT.DataModelSdd.Contract.Core.1.2";
        private const string dataEnvironment = "Torderel.DataEnvironment.Default";
        private const string elementNameAdressatTelefonie = "TELEFONIE";

        internal void Init(IRequestHelper requestHelper, IRequestHandler requestHandler, AdressatenFilter filter)
        {
            this.Clear();
            // An empty filter expression reads all addressees; only OnlyActiveAdressaten restricts
            // the read to Status eq 1.
            string filterExpression = filter == AdressatenFilter.OnlyActiveAdressaten ? "Status eq 1" : string.Empty;
            Request request = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementNameAdressatTelefonie, contractIdentifierAdressat, dataEnvironment, filterExpression);

            using (Response response = requestHandler.Execute(request))
            {
                if (response == null)
                {
                    // A null response is reported as ArgumentNullException; the list was cleared
                    // before, so it is left empty.
                    throw new ArgumentNullException(nameof(response));
                }
                if (response.HasData)
                {
                    XElement xelRoot = XElement.Load(response.CreateReader());
                    // Element names are taken in the root's namespace, so the lookups match
                    // whatever namespace the service puts on its answer.
                    var ns = xelRoot.Name.Namespace;
                    // Elements whose ID attribute is missing or empty are skipped. A missing Name
                    // element gives the item a null name.
                    foreach (XElement telItem in xelRoot.Descendants(ns + elementNameAdressatTelefonie).Where(el => !string.IsNullOrEmpty((string)el.Attribute("ID"))))
                    {
                        CtiListItem item = new CtiListItem((string)telItem.Attribute("ID"), (string)telItem.Element(ns + "Name"));
                        XElement xelKommunikationen = telItem.Element(ns + "Kommunikationen");
                        if (xelKommunikationen != null) item.ReadKommunikationen(xelKommunikationen);
                        this.Add(item);
                    }
                }
            }
            // Sorting happens once, after the response has been disposed, by the default ordering
            // of CtiListItem.
            this.Sort();
        }
    }
}
