using Torderel.ConfigDB.DataEnvironment;
using System.Collections.Generic;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IDataEnvCompCatsFactory

    internal interface IDataEnvCompCatsFactory
    {
        /// <summary>
        /// Each call creates a new collection.
        /// </summary>
        ICollection<Implementation.DataEnvCompCat> CreateCompCats();
    }

    #endregion IDataEnvCompCatsFactory
}
