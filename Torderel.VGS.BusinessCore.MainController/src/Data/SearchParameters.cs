using System;
using System.Collections.Generic;

namespace Torderel.VGS.BusinessCore.MainController.Data
{
    /// <summary>
    /// Search criteria. The list properties have no setters and are created empty on first read, so
    /// they never return null and callers fill them in place.
    /// </summary>
    public class SearchParameters
    {
        private IList<string> funktionen;

        private IList<string> qualifikationen;

        private IList<SearchParameterField> felder;

        private IList<int> prozesseTreeIds;

        public string Suchbegriff { get; set; }

        public DateTime? DatumVon { get; set; }

        public DateTime? DatumBis { get; set; }

        public IList<string> Qualifikationen
        {
            get
            {
                return this.qualifikationen ?? (this.qualifikationen = new List<string>());
            }
        }

        public IList<string> Funktionen
        {
            get
            {
                return this.funktionen ?? (this.funktionen = new List<string>());
            }
        }

        public IList<SearchParameterField> Felder
        {
            get
            {
                return this.felder ?? (this.felder = new List<SearchParameterField>());
            }
        }

        public bool HiddenProcess { get; set; }

        public IList<int> ProzesseTreeIds
        {
            get
            {
                return this.prozesseTreeIds ?? (this.prozesseTreeIds = new List<int>());
            }
        }
    }
}
