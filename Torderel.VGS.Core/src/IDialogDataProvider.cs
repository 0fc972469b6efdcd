namespace Torderel.VGS.Core
{
    using System;
    using System.Collections.Generic;

    public interface IDialogDataProvider
    {
        IDictionary<String, object> Data { get; }

        /// <summary>
        /// The given entries are merged into Data.
        /// </summary>
        void AddData(IDictionary<string, object> data);

        bool ValidateDialogData();

        /// <summary>
        /// Only to be called after ValidateDialogData has returned true.
        /// </summary>
        void WriteDialogDataAndFireCreate();
    }
}
