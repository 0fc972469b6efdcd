using System;
using System.IO;

namespace Torderel.IXRENEX.Business
{
    /// <summary>
    /// Describes a firm-wide filed template for its temporary copy:
    /// &lt;BasePath&gt;\&lt;IdAblageKanzleiweit&gt;\&lt;file name of DocBinaryPath&gt;.
    /// </summary>
    public class DocumentDescriptor
    {
        public DocumentDescriptor()
        {
            BasePath = Path.GetTempPath();
        }

        public int IdAblageKanzleiweit { get; set; }

        /// <summary>Path the template was filed from; its file name names the temporary copy.</summary>
        public string DocBinaryPath { get; set; }

        /// <summary>File name of the template (the temporary copy's name).</summary>
        public string DocBinaryName
        {
            get { return Path.GetFileName(DocBinaryPath); }
        }

        public string DocumentName { get; set; }

        public string Notice { get; set; }

        public DateTime Stand { get; set; }

        /// <summary>Directory of the temporary copies; the user's temporary directory unless set.</summary>
        public string BasePath { get; set; }
    }
}
