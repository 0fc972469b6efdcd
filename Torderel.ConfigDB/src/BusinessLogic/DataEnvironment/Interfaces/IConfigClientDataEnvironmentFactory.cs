using System;
using Torderel.ConfigDB.DataEnvironment;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IConfigClientDataEnvironmentFactory

    internal interface IConfigClientDataEnvironmentFactory
    {
        /// <summary>
        /// The id generator is a delegate, so ids are produced when they are needed rather than
        /// passed in fixed.
        /// </summary>
        IConfigDataEnvironment CreateWindowsUserActiveDataEnvironment(Func<string> duIdGenerator, IDataEnvCompCatsFactory dataEnvCompCatsFactory);
        IConfigDataEnvironment CreateInstallDataEnvironment(Func<string> duIdGenerator, IDataEnvCompCatsFactory dataEnvCompCatsFactory);
    }

    #endregion IConfigClientDataEnvironmentFactory
}
