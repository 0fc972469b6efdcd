namespace Torderel.Ixrenex.VVpro.Data
{
    #region Imports

    using System.CodeDom.Compiler;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Framework.Data.DataObjects;

    #endregion

    /// <summary>
    ///   Die Klasse <see cref="DataAccessBase" /> ist die Basisklasse aller Datenzugriffe. Sie stellt den
    ///   DataAdapter, den ContextManager und den Kontext bereit.
    /// </summary>
    [GeneratedCode("SOLVERIA Cockpit2", "4.0")]
    public abstract class DataAccessBase
    {
        #region Fields

        protected SPInfoProvider _myProvider;
        private WorkItem _workItem;
        private IDataObjectDataAdapter _dataAdapter;
        private IDataObjectsContextManager _contextManager;
        private string _contextKey;
        private IDataObjectsContext _context;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessBase" />-Klasse für die Übergabe im WorkItem.
        /// </summary>
        protected DataAccessBase(WorkItem item, string contextKey)
        {
            _workItem = item;
            ContextKey = contextKey;
        }

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DataAccessBase" />-Klasse für die Übergabe in der Applikation.
        /// </summary>
        protected DataAccessBase(IDataObjectsContext context)
        {
            Context = context;
            _workItem = context.WorkItem;
        }
        #endregion

        #region Properties

        /// <summary>
        ///   Liefert den DataAdapter aus den Services des WorkItems, verbunden mit dem aktuellen Kontext.
        /// </summary>
        protected IDataObjectDataAdapter DataAdapter
        {
            get
            {
                if (_dataAdapter == null)
                {
                    _dataAdapter = _workItem.Services.Get<IDataObjectDataAdapter>();
                    _dataAdapter.Context = Context;
                }
                return _dataAdapter;
            }
        }

        /// <summary>
        ///   Liefert den ContextManager aus den Services des WorkItems.
        /// </summary>
        protected IDataObjectsContextManager ContextManager
        {
            get
            {
                return _contextManager ?? (_contextManager = _workItem.Services.Get<IDataObjectsContextManager>());
            }
        }

        /// <summary>
        ///   Der Schlüssel des Kontexts. Beim Setzen wird der Kontext über den ContextManager ermittelt.
        /// </summary>
        public string ContextKey
        {
            get
            {
                return _contextKey;
            }
            set
            {
                _contextKey = value;
                _context = ContextManager.GetContext(_contextKey);
                _dataAdapter = null;
            }
        }

        /// <summary>
        ///   Der Kontext der Daten.
        /// </summary>
        public IDataObjectsContext Context
        {
            get
            {
                return _context;
            }
            set
            {
                _context = value;
                if (value == null)
                {
                    _contextKey = "";
                    _workItem = null;
                }
                else
                {
                    _workItem = value.WorkItem;
                }
                _dataAdapter = null;
            }
        }
        #endregion
    }
}
