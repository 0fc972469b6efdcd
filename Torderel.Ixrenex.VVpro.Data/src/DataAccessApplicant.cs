namespace Torderel.Ixrenex.VVpro.Data
{
    #region Imports

    using System;
    using System.CodeDom.Compiler;
    using Torderel.Framework.WorkItemModel;
    using System.Data;
    using Torderel.Framework.Data.DataObjects;

    #endregion

    /// <summary>
    ///   Die Klasse <see cref="DataAccessApplicant" /> ist der Datenzugriff auf die View<b>u_vsa_Applicant</b>.
    /// </summary>
    [DataAccessClass("u_vsa_Applicant", DisplayName = "Applicant")]
    [GeneratedCode("SOLVERIA Cockpit", "2.2")]
    public class DataAccessApplicant : DataAccessBase, IDataAccessApplicant
    {
        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessApplicant" />-Klasse für die Übergabe im WorkItem.
        /// </summary>
        public DataAccessApplicant(WorkItem item, string contextKey)
          : base(item, contextKey)
        {
            _myProvider = SPInfoProvider.Provider;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessApplicant" />-Klasse für die Übergabe in der Applikation.
        /// </summary>
        public DataAccessApplicant(IDataObjectsContext context)
          : base(context)
        {
            _myProvider = SPInfoProvider.Provider;
        }
        #endregion

        /// <summary>
        ///   Die Methode GetApplicantList liefert die IDataObjectList vom Typ Applicant zurück.
        /// </summary>
        [DataAccessMethod()]
        public IDataObjectList GetApplicantList()
        {
          return DataAdapter.GetList("Applicant",_myProvider.UVsaApplicantSelect);
        }

        /// <summary>
        ///   Die Methode GetMappedApplicantList liefert die IMappedDataObjectList vom Typ Applicant zurück.
        /// </summary>
        public IMappedDataObjectList<IApplicant> GetMappedApplicantList()
        {
          return DataAdapter.GetMappedList<IApplicant>("Applicant", _myProvider.UVsaApplicantSelect);
        }

        /// <summary>
        ///   Die Methode GetApplicant liefert die IDataObject vom Typ Applicant zurück.
        /// </summary>
        [DataAccessMethod()]
        public IApplicant GetApplicant(Int32 IdApplicant)
        {
          return DataAdapter.GetMappedObject<Applicant>("Applicant", _myProvider.UVsaApplicantSelect, IdApplicant);
        }

        /// <summary>
        ///   Die Methode DSGetApplicant liefert das DataSet passend zur View <see cref="DataAccessApplicant" />.
        /// </summary>
        public DataSet DSGetApplicant(Int32 IdApplicant)
        {
          return DataAdapter.GetDataSet(_myProvider.UVsaApplicantSelect ,IdApplicant);
        }

        /// <summary>
        ///   Die Methode SetApplicant setzt das DataObject ein oder aktualisiert es. Das ist
        ///   abhängig davon, ob das DataObject zum Löschen markiert ist oder noch nicht in der
        ///   Datenbank vorhanden ist.
        /// </summary>
        [DataAccessMethod()]
        public void SetApplicant(Boolean fNachlesen, IDataObject data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaApplicantInsert, _myProvider.UVsaApplicantUpdate, _myProvider.UVsaApplicantDelete);;
        }

        /// <summary>
        ///   Die Methode SetApplicant setzt die DataObjectList ein oder aktualisiert sie. Das ist
        ///   abhängig davon, welcher Status die einzelnen DataObjects haben und modifiziert die
        ///   Datenbank der View <see cref="DataAccessApplicant" />.
        /// </summary>
        [DataAccessMethod()]
        public void SetApplicant(Boolean fNachlesen, IDataObjectList data)
        {
          this.DataAdapter.Update(data, _myProvider.UVsaApplicantInsert, _myProvider.UVsaApplicantUpdate, _myProvider.UVsaApplicantDelete);
        }
    }
}
