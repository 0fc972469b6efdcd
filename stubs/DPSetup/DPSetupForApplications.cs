// Stand-in for the DPSetup COM component (interop assembly TORDEREL.DPSetup3.Interop; the COM server is
// not part of this source tree): sets up an application's data path. Here it does the work itself:
// it creates the data path folder and registers the data category in the file "DPSetup.xml" there
// (component id, version, category, program), one entry per category.
namespace TORDEREL.DPSetup3.Interop
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>How the setup writes its log file.</summary>
    public enum SFALogfileStyle
    {
        SFALogfileStyleUndefined = 0,
        SFALogfileStyleNone = 1,
        SFALogfileStyleAppend = 2,
        SFALogfileStyleOverwrite = 3
    }

    /// <summary>
    /// The data-path setup for applications: initialize, give the required parameters and options,
    /// then run. RunDPSetup returns 0 on success, else an error code with its text in the first out
    /// parameter and the data path in the second.
    /// </summary>
    public class DPSetupForApplications
    {
        /// <summary>The file in the data path that records the set-up data categories.</summary>
        public const string RegistrationFileName = "DPSetup.xml";

        public const int ErrorNotInitialized = 1;
        public const int ErrorMissingParameter = 2;
        public const int ErrorDataPath = 3;

        private bool initialized;
        private string componentId;
        private string componentVersion;
        private string dataPath;
        private string dataCategory;
        private string title;
        private string programName;

        public void initializeDLL(string logFile, SFALogfileStyle logfileStyle, int flags, bool silent)
        {
            this.initialized = true;
        }

        public void SetDPSetupRequiredParameters(string compId, string compVersion, string dataPath, string dataCategory, string title, string programName)
        {
            this.componentId = compId;
            this.componentVersion = compVersion;
            this.dataPath = dataPath;
            this.dataCategory = dataCategory;
            this.title = title;
            this.programName = programName;
        }

        public void SetDPSetupOptions(string option1, string option2, string option3, string option4, string programName, string option6, bool showDialog, int mode, int flags)
        {
            if (!string.IsNullOrEmpty(programName))
            {
                this.programName = programName;
            }
        }

        public int RunDPSetup(out string errorText, out string errorDetail)
        {
            errorText = null;
            errorDetail = null;
            if (!this.initialized)
            {
                errorText = "DPSetup is not initialized.";
                return ErrorNotInitialized;
            }

            if (string.IsNullOrEmpty(this.componentId) || string.IsNullOrEmpty(this.dataPath) || string.IsNullOrEmpty(this.dataCategory))
            {
                errorText = "Component id, data path and data category are required.";
                errorDetail = this.dataPath;
                return ErrorMissingParameter;
            }

            try
            {
                Directory.CreateDirectory(this.dataPath);
                string file = Path.Combine(this.dataPath, RegistrationFileName);
                XDocument document = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("DPSetup"));
                XElement entry = document.Root.Elements("DataCategory").FirstOrDefault(e => (string)e.Attribute("Name") == this.dataCategory && (string)e.Attribute("ComponentId") == this.componentId);
                if (entry == null)
                {
                    entry = new XElement("DataCategory", new XAttribute("Name", this.dataCategory), new XAttribute("ComponentId", this.componentId));
                    document.Root.Add(entry);
                }

                entry.SetAttributeValue("ComponentVersion", this.componentVersion);
                entry.SetAttributeValue("Program", this.programName);
                entry.SetAttributeValue("Title", this.title);
                entry.SetAttributeValue("SetUp", DateTime.Now.ToString("s"));
                document.Save(file);
                return 0;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                errorText = ex.Message;
                errorDetail = this.dataPath;
                return ErrorDataPath;
            }
        }
    }
}
