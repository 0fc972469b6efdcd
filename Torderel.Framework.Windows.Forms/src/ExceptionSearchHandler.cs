using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Torderel.Framework.Windows.Forms.Properties;

namespace Torderel.Framework.Windows.Forms
{
    #region DataContract
    /// <summary>
    /// DataContract for Exception Search Result
    /// </summary>
    public class ExceptionSearchResult
    {
        /// <summary>
        /// Gets or sets the redirect url.
        /// </summary>
        /// <value>The redirect address.</value>
        public string RedirectAddress { get; set; }

        /// <summary>
        /// Gets or sets the results.
        /// </summary>
        /// <value>The results.</value>
        public Collection<ExceptionSearchResultItem> Results
        {
            get { return results; }
            set { results = value; }
        }

        /// <summary>
        /// DataContractJsonSerializer does not run field initializers when it deserializes, so
        /// Results can still be null when the JSON omits it.
        /// </summary>
        private Collection<ExceptionSearchResultItem> results = new Collection<ExceptionSearchResultItem>();
    }

    /// <summary>
    /// DataContract for Exception Search Result Items.
    /// </summary>
    public class ExceptionSearchResultItem
    {
        /// <summary>
        /// Gets or sets the document address.
        /// </summary>
        /// <value>The document address.</value>
        public string DocumentAddress { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }
    }
    #endregion

    /// <summary>
    /// Looks up an error code on a background worker, then replaces the content of a
    /// caller-supplied panel with document links, a hit-count link, or a link that starts a local
    /// program.
    /// </summary>
    internal static class ExceptionSearchHandler
    {
        /// <summary>
        /// These resource strings are read once, at type initialization, so a later change of UI
        /// culture does not reach them.
        /// </summary>
        private static readonly string DocumentAmountSuffix = LocalizableResources.ExcSearchDocumentAmountSuffix;
        private static readonly string DocumentListPrefix = LocalizableResources.ExcSearchDocumentListPrefix;
        private static readonly string HitListPrefix = LocalizableResources.ExcSearchHitListPrefix;
        private static readonly string HitListSuffix = LocalizableResources.ExcSearchHitListSuffix;
        private static readonly string LexConProText = LocalizableResources.ExcSearchLexConProText;
        private static readonly string RequestHeaderConsultantNumber = LocalizableResources.ExcSearchRequestHeaderConsultantNumber;
        private static readonly string RequestHeaderLatestVersion = LocalizableResources.ExcSearchRequestHeaderLatestVersion;
        private static readonly string RequestHeaderMachine = LocalizableResources.ExcSearchRequestHeaderMachine;
        private static readonly string NoDocumentsFound = LocalizableResources.ExcSearchNoDocumentsFound;

        private static readonly string CannotOpenProgrammMessageBoxCaption = LocalizableResources.CannotStartApplicationExceptionMessageBoxCaption;
        private static readonly string CannotOpenProgrammMessageBoxText = LocalizableResources.CannotStartApplicationExceptionMessageBoxText;
       
        private static readonly Color DefaultForeColor = Color.FromArgb(15, 15, 15);
        private static readonly Color DefaultLinkColor = Color.FromArgb(0, 119, 119);
        private static readonly Color ActiveColor = Color.FromArgb(94, 178, 38);

            private static readonly Padding DefaultMargin = new Padding(0);
        private static readonly Padding DefaultMarginLabel = new Padding(0, 2, 0, 2);
        /// <summary>
        /// One ToolTip instance is shared by every link label this class creates.
        /// </summary>
        private static readonly ToolTip ToolTipService = new ToolTip();

        /// <summary>
        /// {0} receives the XML-escaped error id. The template must contain no other braces,
        /// because it is passed through string.Format.
        /// </summary>
        private const string FormatForLexinformProRequest = "<RequestData><ForceRzConnection>true</ForceRzConnection><SearchRequestData><QueryContent><QueryRows><QueryContentRow><SegmentKey>BigVolltext</SegmentKey><SimilarSearch>false</SimilarSearch><SearchOperator>And</SearchOperator><SearchStrings><string>{0}</string></SearchStrings></QueryContentRow></QueryRows></QueryContent><execute>True</execute></SearchRequestData></RequestData>";

        /// <summary>
        /// This limit is compared against the combined length of prefix, link text and suffix.
        /// </summary>
        private const int LengthToCutLongTexts = 80;
        
        /// <summary>
        /// Captured on the calling thread before the worker starts. Every width computed later
        /// derives from it, and each new call overwrites it.
        /// </summary>
        private static int panelWidth;
        /// <summary>
        /// The search interface: the base URL from the setting "ExceptionSearchBaseUrl" (appSettings), the
        /// escaped error id appended as {0}.
        /// </summary>
        private static readonly string UriStringToSearchInterface =
            (System.Configuration.ConfigurationManager.AppSettings["ExceptionSearchBaseUrl"] ?? "http://www.knowledge-search.example/excSearch/") + "{0}";
        private const int Timeout = 2000;
        
        private static BackgroundWorker backgroundWorker;

        internal static void DoWebRequest(Control panel, string exceptionId, string consultant, string machine, string dvdVersion)
        {
            panelWidth = panel.Width;
            try
            {
                backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += OnBackgroundWorkerDoWork;
                // The arguments are packed in a fixed order. OnBackgroundWorkerDoWork reads them
                // by index and requires exactly five.
                backgroundWorker.RunWorkerAsync(new object[]
                                                    {
                                                        panel,
                                                        exceptionId,
                                                        consultant,
                                                        machine,
                                                        dvdVersion
                                                    });
            }
            catch
            {
            }
        }

        private static void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var parameters = e.Argument as object[];

            // Any other argument shape leaves the panel unchanged.
            if (parameters != null && parameters.Length == 5)
            {
                var panel = (Control)parameters[0];
                var exceptionId = (string)parameters[1];
                var consultant = (string)parameters[2];
                var machine = (string)parameters[3];
                var dvdVersion = (string)parameters[4];

                // A blank id sends no request and leaves the panel unchanged.
                if (!string.IsNullOrWhiteSpace(exceptionId))
                {
                    HttpWebRequest request = CreateRequest(exceptionId, consultant, machine, dvdVersion);
                    // Null means the request failed or timed out, and it produces the program link
                    // below.
                    byte[] searchResultBytes = GetResponse(request);
                    ExceptionSearchResult searchResult = null;
                    if (searchResultBytes != null)
                    {
                        // Malformed JSON throws here, on the worker thread, before the panel is
                        // touched.
                        searchResult = Deserialize<ExceptionSearchResult>(searchResultBytes);
                    }

                    // Controls must be created and added on the UI thread. Invoke blocks the
                    // worker until the lambda has finished.
                    panel.Invoke(
                        new MethodInvoker(
                            () =>
                                {
                                    // The panel is cleared before the result is evaluated. With
                                    // four or more hits and no RedirectAddress, nothing is added
                                    // afterwards and the panel stays empty.
                                    panel.Controls.Clear();
                                    Control resultControl = EvaluteResultOfExceptionSearch(searchResult, exceptionId);
                                    AddControlToCell(panel, resultControl);
                                }));
                }
            }
        }

        private static void AddControlToCell(Control panel, Control control)
        {
            if (control != null)
            {
                AdjustHeight(panel, control);
                panel.Controls.Add(control);
            }
        }

        private static void AddToParent(TableLayoutPanel parent, Control control, int rowNumber)
        {
            parent.Controls.Add(control, 0, rowNumber);
            // The extra 4 is the 2 + 2 vertical margin of DefaultMarginLabel. A 13 px label grows
            // the parent by 17 px.
            parent.Height = parent.Height + control.Height + 4;
        }

        private static void AddLabelToParent(TableLayoutPanel parent, string textContent, int rowNumber)
        {
            Label label = CreateLabel(textContent);
            AddToParent(parent, label, rowNumber);
        }

        private static void AddLinkLabelToParent(TableLayoutPanel parent, string textContent, string linkUri, int rowNumber)
        {
            LinkLabel linkLabel = CreateLinkLabel(parent, textContent, linkUri);
            AddToParent(parent, linkLabel, rowNumber);
        }

        private static void AddLabelAndLinkLabelToParent(TableLayoutPanel parent, string startString, string linkLabelText, string linkUri, string endstring, int rowNumber)
        {
            LinkLabel linkLabel = CreateLinkLabel(startString, linkLabelText, endstring, linkUri);
            AddToParent(parent, linkLabel, rowNumber);
        }

        private static Control CreateApplicationLinkLabel(string text, string exceptionId)
        {
            // Tag holds the error id, not a URI. The click handler builds the program arguments
            // from it.
            var linkLabel = new LinkLabel
                        {
                            AutoSize = true,
                            TabIndex = 1,
                            LinkColor = DefaultLinkColor,
                            ActiveLinkColor = ActiveColor,
                            TabStop = true,
                            Text = text,
                            Margin = DefaultMarginLabel,
                            Tag = exceptionId,
                        };

            linkLabel.LinkClicked += OnLexConProLinkLabelClicked;

            return linkLabel;
        }

        private static TableLayoutPanel CreateContainer()
        {
            var container = new TableLayoutPanel
                                {
                                    TabIndex = 1,
                                    AutoSize = true,
                                    AutoSizeMode = AutoSizeMode.GrowAndShrink,
                                    Dock = DockStyle.Fill,
                                    Padding = DefaultMargin
                                };

            // Height 0 is passed because AutoSize sets the real height, and AddToParent
            // accumulates it row by row.
            AdjustWidth(container, 0);
            return container;
        }

        private static Label CreateLabel(string text)
        {
            return new Label
                       {
                           AutoSize = true,
                           TabIndex = 1,
                           ForeColor = DefaultForeColor,
                           Dock = DockStyle.Fill,
                           TabStop = true,
                           Margin = DefaultMarginLabel,
                           Text = text
                       };
        }

        private static LinkLabel CreateLinkLabel(TableLayoutPanel parent, string text, string uri)
        {
            string shortCutText = text;
            string lableText = text;
            var measuredLabelWidth = TextRenderer.MeasureText(lableText, SystemFonts.MessageBoxFont).Width;
            bool tooltip = false;
            if (!string.IsNullOrWhiteSpace(shortCutText))
            {
                var i = text.Length;
                // The text is shortened one character at a time, with the ellipsis resource
                // appended, until it fits the parent width. At least one character is always kept,
                // even if the result is still too wide.
                while (measuredLabelWidth > parent.Width && i > 1)
                {
                    tooltip = true;
                    i--;
                    lableText = text.Substring(0, i) + LocalizableResources.ExcSearchLexDot;
                    measuredLabelWidth = TextRenderer.MeasureText(lableText, SystemFonts.MessageBoxFont).Width;
                }

                shortCutText = lableText;
            }

            var linkLabel = new LinkLabel
                                {
                                    AutoSize = true,
                                    TabIndex = 1,
                                    LinkColor = DefaultLinkColor,
                                    ActiveLinkColor = ActiveColor,
                                    TabStop = true,
                                    Text = shortCutText,
                                    Margin = DefaultMarginLabel,
                                    Tag = uri
                                };

            // The tooltip shows the full text, and only when the text was shortened.
            if (tooltip)
            {
                ToolTipService.SetToolTip(linkLabel, text);
            }

            linkLabel.LinkClicked += OnLinkLabelLinkClicked;
            return linkLabel;
        }

        private static LinkLabel CreateLinkLabel(string startString, string linkText, string endString, string uri)
        {
            var labelText = startString + linkText + endString;
            var tooltip = false;
            if (!string.IsNullOrWhiteSpace(labelText) && labelText.Length > LengthToCutLongTexts)
            {
                tooltip = true;
                labelText = labelText.Substring(0, LengthToCutLongTexts) + LocalizableResources.ExcSearchLexDot;
            }

            // LinkArea covers only linkText, so startString and endString render as plain text.
            var linkLabel = new LinkLabel
            {
                AutoSize = true,
                TabIndex = 1,
                LinkColor = DefaultLinkColor,
                ActiveLinkColor = ActiveColor,
                LinkArea = new LinkArea(startString.Length, linkText.Length),
                TabStop = true,
                Text = labelText,
                Margin = DefaultMarginLabel,
                Tag = uri
            };

            if (tooltip)
            {
                ToolTipService.SetToolTip(linkLabel, linkText);
            }

            linkLabel.LinkClicked += OnLinkLabelLinkClicked;
            return linkLabel;
        }

        private static HttpWebRequest CreateRequest(string exceptionId, string consultant, string machine, string latestDvdVersion)
        {
            // The id is escaped as a single path segment, for example "A/B 1" becomes "A%2FB%201".
            var escapedException = Uri.EscapeDataString(exceptionId);
            var request = (HttpWebRequest)WebRequest.Create(new Uri(string.Format(CultureInfo.CurrentCulture, UriStringToSearchInterface, escapedException)));
            request.Method = "GET";
            request.PreAuthenticate = true;
            // Each header is sent only when its value is not blank. The header names come from
            // resources.
            if (!string.IsNullOrWhiteSpace(consultant))
            {
                request.Headers.Add(RequestHeaderConsultantNumber, consultant);
            }

            if (!string.IsNullOrWhiteSpace(machine))
            {
                request.Headers.Add(RequestHeaderMachine, machine);
            }

            if (!string.IsNullOrWhiteSpace(latestDvdVersion))
            {
                request.Headers.Add(RequestHeaderLatestVersion, latestDvdVersion);
            }

            // This timeout applies to GetResponse. Reading the response body is governed by
            // ReadWriteTimeout instead.
            request.Timeout = Timeout;
            // The cache is bypassed so that every lookup reaches the server.
            request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.BypassCache);
            return request;
        }

        private static string CreateTextForDocumentAmount(ExceptionSearchResult resultOfSearch)
        {
            // N0 adds group separators for the current culture, for example 1234 becomes "1,234"
            // under en-US.
            return resultOfSearch.Results.Count.ToString("N0", CultureInfo.CurrentCulture) + DocumentAmountSuffix;
        }

        private static void AdjustWidth(Control control, int height)
        {
            var factor = ExceptionInfoHelper.GetFactorFont();
            if (factor != 1)
            {
                // Example: with panelWidth 400 and factor 1.25, the width becomes 500.
                var width = panelWidth * factor;
                control.Size = new Size(Convert.ToInt32(width), height);
            }
            else
            {
                control.Size = new Size(panelWidth, height);
            }
        }

        private static void AdjustHeight(Control panel, Control control)
        {
            var factor = ExceptionInfoHelper.GetFactorFont();
            if (factor != 1)
            {
                // Berechnen des tatsächlich benötigten Faktors, bedingt durch Rahmen oder Zwischenräume der Steuerelemente
                var adjust = factor + (0.3);
                // Example: at factor 1.25 the multiplier is 1.55, so a 100 px control gets a 155
                // px panel.
                var height = (control.Height * adjust);
                panel.Size = new Size(control.Width, Convert.ToInt32(height));
            }
            else
            {
                panel.Size = new Size(control.Width, control.Height);
            }
        }

        private static T Deserialize<T>(byte[] bytes)
        {
            T result;
            // With no DataContract attributes present, public properties are matched to JSON keys
            // by their exact names.
            using (var stream = new MemoryStream(bytes))
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                result = (T)serializer.ReadObject(stream);
            }

            return result;
        }

        private static Control EvaluteResultOfExceptionSearch(ExceptionSearchResult resultOfSearch, string exceptionId)
        {
            // A null result gives the program link. Zero hits give a "none found" message. One to
            // three hits give one link per complete item. Four or more give a count link to
            // RedirectAddress, or null when RedirectAddress is blank.
            Control control = null;
            if (resultOfSearch == null)
            {
                control = CreateApplicationLinkLabel(LexConProText, exceptionId);
                AdjustWidth(control, control.Height);
            }
            else
            {
                if (resultOfSearch.Results == null || resultOfSearch.Results.Count == 0)
                {
                    var parent = CreateContainer();
                    AddLabelToParent(parent, DocumentListPrefix, 0);
                    AddLabelToParent(parent, NoDocumentsFound, 1);
                    control = parent;
                }
                else
                {
                    var parent = CreateContainer();
                    AddLabelToParent(parent, DocumentListPrefix, 0);
                    // The count includes null or incomplete items, which the filter drops, so
                    // three items with one blank title yield two links.
                    if (resultOfSearch.Results.Count < 4)
                    {
                        var rowCounter = 1;
                        foreach (var resultItem in resultOfSearch.Results.Where(resultItem => resultItem != null && !string.IsNullOrWhiteSpace(resultItem.DocumentAddress) && !string.IsNullOrWhiteSpace(resultItem.Title)))
                        {
                            AddLinkLabelToParent(parent, resultItem.Title, resultItem.DocumentAddress, rowCounter);
                            rowCounter++;
                        }

                        control = parent;
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(resultOfSearch.RedirectAddress))
                        {
                            var textForDocumentAmount = CreateTextForDocumentAmount(resultOfSearch);
                            AddLabelAndLinkLabelToParent(
                                parent,
                                HitListPrefix,
                                textForDocumentAmount,
                                resultOfSearch.RedirectAddress,
                                HitListSuffix,
                                1);
                            control = parent;
                        }
                    }
                }
            }

            return control;
        }

        /// <summary>
        /// Returns the raw body bytes, or null on any failure. Non-success status codes throw
        /// WebException from GetResponse and end up here as null.
        /// </summary>
        private static byte[] GetResponse(HttpWebRequest request)
        {
            using (var memoryStream = new MemoryStream())
            {
                try
                {
                    using (WebResponse response = request.GetResponse())
                    {
                        Stream responseStream = response.GetResponseStream();
                        if (responseStream != null)
                        {
                            using (var streamReader = new StreamReader(responseStream, Encoding.UTF8))
                            {
                                // The bytes are copied from BaseStream, so the reader's encoding
                                // has no effect on them.
                                streamReader.BaseStream.CopyTo(memoryStream);
                                return memoryStream.ToArray();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return null;
        }

        private static void OnLexConProLinkLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var linkLabel = sender as LinkLabel;
            if (linkLabel != null && linkLabel.Tag != null)
            {
                // SecurityElement.Escape turns characters such as < and & into entities before the
                // id is inserted into the XML, so "a<b" becomes "a&lt;b".
                var argument = string.Format(CultureInfo.CurrentUICulture, FormatForLexinformProRequest, SecurityElement.Escape(linkLabel.Tag.ToString()));
                try
                {
                    Process.Start(new ProcessStartInfo
                                      {
                                          Arguments = argument,
                                          FileName = LocalizableResources.ExcSearchFileName
                                      });
                }
                catch (Win32Exception)
                {
                    MessageBox.Show(CannotOpenProgrammMessageBoxText, CannotOpenProgrammMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private static void OnLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var linkLabel = sender as LinkLabel;
            if (linkLabel != null && linkLabel.Tag != null)
            {
                Uri target;
                // Only absolute http and https targets are opened. Anything else is ignored
                // without a message.
                if (!Uri.TryCreate(linkLabel.Tag.ToString(), UriKind.Absolute, out target) ||
                    (target.Scheme != Uri.UriSchemeHttp && target.Scheme != Uri.UriSchemeHttps))
                {
                    return;
                }

                try
                {
                    Process.Start(target.AbsoluteUri);
                }
                catch (Win32Exception ex)
                {
                    // Only this native error code shows a message box. Any other Win32Exception is
                    // swallowed.
                    if (ex.NativeErrorCode == -2147221003)
                    {
                        MessageBox.Show(CannotOpenProgrammMessageBoxText, CannotOpenProgrammMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }
    }
}
