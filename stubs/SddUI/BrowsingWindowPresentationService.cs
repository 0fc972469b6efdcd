// Stand-in for the browsing dialogs of the SDD master-data user interface (the service behind
// Torderel.Sdd.UI.ClientInterfaces.IWindowPresentationService; not part of this source tree). It shows a
// browsing dialog whose entries it reads from the SDD data service (Torderel.Sdd.Data.ClientPlugIn's
// Proxy, browse contract "Torderel.Sdd.Contract.Browse.1.2"), and writes the ids the user selects back
// into the BrowsingInfo.
namespace Torderel.Sdd.UI.ClientInterfaces
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Torderel.Framework.PlugInModel;
    using Torderel.Sdd.Data.ClientInterfaces;
    using Torderel.Sdd.Data.ClientPlugIn;

    /// <summary>
    /// Shows the browsing dialogs. Browsing types: ".../Clients" lists the clients (element "Mandant";
    /// the custom parameter "...MdtBrowsing.FilterIstEOMandant" = "1" keeps only those with
    /// IstEOMandant 1), ".../Addressee" the addressees (element "SchnellInformation").
    /// </summary>
    [Service(typeof(IWindowPresentationService))]
    public class BrowsingWindowPresentationService : IWindowPresentationService
    {
        /// <summary>
        /// ShowBrowsing clears the ids of the BrowsingInfo, loads the entries for its browsing type
        /// through ReadEntries and shows them in a modal BrowsingForm. It writes the selected ids
        /// back as an object array only when the user confirms with OK and a row is selected;
        /// otherwise Ids stays null. ReadEntries picks the element name, and for clients an
        /// optional IstEOMandant filter, from the browsing type. It throws for an unknown type or a
        /// data service that is not connected. It turns each matching element of the response into
        /// an entry, taking number and name from an attribute or else a child element.
        /// </summary>
        public const string ContractIdentifier = "Torderel.Sdd.Contract.Browse.1.2";
        public const string DataEnvironment = "Torderel.DataEnvironment.Default";
        public const string ClientsBrowsingType = "BrowsingType://Torderel.Sdd.Ui.Browsing/Clients";
        public const string AddresseeBrowsingType = "BrowsingType://Torderel.Sdd.Ui.Browsing/Addressee";
        public const string FilterIstEOMandantParameter = "Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.FilterIstEOMandant";

        public event EventHandler<EditorDataActionEventArgs> EditorDataActionOccurred;

        public void ShowBrowsing(BrowsingInfo parameters, object owner)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }

            parameters.Ids = null;
            IList<BrowsingEntry> entries = ReadEntries(parameters);
            using (var form = new BrowsingForm(parameters.BrowsingType, entries))
            {
                if (form.ShowDialog(owner as IWin32Window) == DialogResult.OK && form.SelectedEntries.Count > 0)
                {
                    parameters.Ids = form.SelectedEntries.Select(e => (object)e.Id).ToArray();
                }
            }
        }

        /// <summary>Reads the entries of a browsing from the data service.</summary>
        public static IList<BrowsingEntry> ReadEntries(BrowsingInfo parameters)
        {
            string elementName;
            string filter = string.Empty;
            if (parameters.BrowsingType == ClientsBrowsingType)
            {
                elementName = "Mandant";
                object eoFilter;
                if (parameters.CustomParameters.TryGetValue(FilterIstEOMandantParameter, out eoFilter) && Convert.ToString(eoFilter, CultureInfo.InvariantCulture) == "1")
                {
                    filter = "<FilterExpression><ComparisonExpression operator=\"Equals\"><LeftOperand><Field name=\"IstEOMandant\"/></LeftOperand>" +
                             "<RightOperand><Literal type=\"Int32\" value=\"1\"/></RightOperand></ComparisonExpression></FilterExpression>";
                }
            }
            else if (parameters.BrowsingType == AddresseeBrowsingType)
            {
                elementName = "SchnellInformation";
            }
            else
            {
                throw new NotSupportedException("The browsing " + parameters.BrowsingType + " is not known.");
            }

            IRequestHelper requestHelper = Proxy.Instance.RequestHelper;
            IRequestHandler requestHandler = Proxy.Instance.RequestHandler;
            if (requestHelper == null || requestHandler == null)
            {
                throw new InvalidOperationException("The SDD data service is not connected.");
            }

            var entries = new List<BrowsingEntry>();
            Request request = requestHelper.CreateDataObjectCollectionAccessReadRequest(elementName, ContractIdentifier, DataEnvironment, filter);
            using (Response response = requestHandler.Execute(request))
            {
                if (response.HasData)
                {
                    XElement root = XElement.Load(response.CreateReader());
                    foreach (XElement element in root.Descendants().Where(e => e.Name.LocalName == elementName && e.Attribute("ID") != null))
                    {
                        entries.Add(new BrowsingEntry(
                            new Guid((string)element.Attribute("ID")),
                            Text(element, "Nummer"),
                            Text(element, "Name") ?? Text(element, "Bezeichnung")));
                    }
                }
            }

            return entries;
        }

        protected virtual void OnEditorDataActionOccurred(EditorDataActionEventArgs e)
        {
            EventHandler<EditorDataActionEventArgs> handler = this.EditorDataActionOccurred;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private static string Text(XElement element, string name)
        {
            XAttribute attribute = element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
            if (attribute != null)
            {
                return attribute.Value;
            }

            XElement child = element.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return child == null ? null : child.Value;
        }
    }

    /// <summary>One entry of a browsing dialog.</summary>
    public sealed class BrowsingEntry
    {
        public BrowsingEntry(Guid id, string number, string name)
        {
            this.Id = id;
            this.Number = number;
            this.Name = name;
        }

        public Guid Id { get; private set; }

        public string Number { get; private set; }

        public string Name { get; private set; }
    }

    /// <summary>The browsing dialog: a list of the entries, OK takes the selected ones.</summary>
    public sealed class BrowsingForm : Form
    {
        private readonly ListView list;

        public BrowsingForm(string browsingType, IList<BrowsingEntry> entries)
        {
            this.Text = "Auswahl";
            this.Name = "BrowsingForm";
            this.Width = 480;
            this.Height = 360;
            this.StartPosition = FormStartPosition.CenterScreen;

            this.list = new ListView { Name = "entries", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            this.list.Columns.Add("Nummer", 100);
            this.list.Columns.Add("Name", 340);
            foreach (BrowsingEntry entry in entries)
            {
                this.list.Items.Add(new ListViewItem(new[] { entry.Number ?? string.Empty, entry.Name ?? string.Empty }) { Tag = entry });
            }

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Name = "cancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var ok = new Button { Name = "ok", Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.list.DoubleClick += (sender, e) => { this.DialogResult = DialogResult.OK; };

            this.Controls.Add(this.list);
            this.Controls.Add(buttons);
        }

        /// <summary>The entries the dialog lists.</summary>
        public ListView Entries
        {
            get { return this.list; }
        }

        public IList<BrowsingEntry> SelectedEntries
        {
            get { return this.list.SelectedItems.Cast<ListViewItem>().Select(i => (BrowsingEntry)i.Tag).ToList(); }
        }
    }
}
