using Torderel.Arbeitsplatz.Core.Business;

namespace Torderel.Ixrenex.VVpro.DapEntry.Interface
{
    /// <summary>
    /// Snapshot of one active object context, taken once at construction; later changes to the
    /// source context are not reflected.
    /// </summary>
    public class SingleObjectContext : ISingleObjectContext
    {
        #region Constructor
        
        public SingleObjectContext(IActiveObjectContext objectContext)
        {
            // The source context is read only here, and every setter is private, so the values
            // stay fixed for the life of the instance.
            InitializeProperties(objectContext);
        }
        
        private void InitializeProperties(IActiveObjectContext objectContext)
        {


            // Each key is optional: a missing key leaves its property null rather than throwing,
            // so callers must expect null for any property.
            if (objectContext.Data.ContainsKey("Jahr"))
            {
                this.Jahr = objectContext.Data["Jahr"];
            }

           

            if (objectContext.Data.ContainsKey("Mandant_Guid"))
            {
                this.ClientGuid = objectContext.Data["Mandant_Guid"];
            }

            if (objectContext.Data.ContainsKey("Datenpfad"))
            {
                this.Datenpfad = objectContext.Data["Datenpfad"];
            }

            if (objectContext.Data.ContainsKey("ProgrammKompID"))
            {
                this.ProgrammKompId = objectContext.Data["ProgrammKompID"];
            }

            if (objectContext.Data.ContainsKey("ProgrammNr"))
            {
                // The context key is "ProgrammNr", but the property keeps the name
                // LueProgramNumber.
                this.LueProgramNumber = objectContext.Data["ProgrammNr"];
            }

            if (objectContext.Data.ContainsKey("Mandant_Nummer"))
            {
                // "Mandant_Nummer" and "MandantenNr" are different keys, filling
                // CentralClientNumber and ClientNumber respectively.
                this.CentralClientNumber = objectContext.Data["Mandant_Nummer"];
            }

            if (objectContext.Data.ContainsKey("Mandant_Name"))
            {
                this.ClientName = objectContext.Data["Mandant_Name"];
            }

            if (objectContext.Data.ContainsKey("BeraterNr"))
            {
                this.ConsultantNumber = objectContext.Data["BeraterNr"];
            }

            if (objectContext.Data.ContainsKey("MandantenNr"))
            {
                this.ClientNumber = objectContext.Data["MandantenNr"];
            }

            if (objectContext.Data.ContainsKey("FreiNummer"))
            {
                this.SerialNumber = objectContext.Data["FreiNummer"];
            }

            if (objectContext.Data.ContainsKey("DatenpfadGUID"))
            {
                this.DatenpfadGuid = objectContext.Data["DatenpfadGUID"];
            }
        }
        #endregion


        #region ISingleObjectContext Members
        public string CentralClientNumber
        {
            get;
            private set;
        }

        public string ClientGuid
        {
            get;
            private set;
        }

        public string ClientName
        {
            get;
            private set;
        }

        public string ConsultantNumber
        {
            get;
            private set;
        }

        public string Datenpfad
        {
            get;
            private set;
        }

        public string DatenpfadGuid
        {
            get;
            private set;
        }

        public string ProgrammKompId
        {
            get;
            private set;
        }

        public string LueProgramNumber
        {
            get;
            private set;
        }

        public string ClientNumber
        {
            get;
            private set;
        }

        public string SerialNumber
        {
            get;
            private set;
        }

        public string Jahr
        {
            get;
            private set;
        }

        #endregion
    }
}
