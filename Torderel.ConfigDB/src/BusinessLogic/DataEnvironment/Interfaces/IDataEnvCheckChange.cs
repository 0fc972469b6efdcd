namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces
{
    #region IDataEnvCheckChange

    internal interface IDataEnvCheckChange
    {
        /// <summary>
        /// Together with HasChanged, reports whether a count moved since the last check.
        /// </summary>
        int LastCount { get; }
        bool HasChanged { get; }
    }

    #endregion IDataEnvCheckChange
}
