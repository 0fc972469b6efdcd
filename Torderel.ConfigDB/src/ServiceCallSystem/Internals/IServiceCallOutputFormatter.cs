namespace Torderel.ConfigDB.ServiceCallSystem.Internals
{
    internal interface IServiceCallOutputFormatter
    {
        /// <summary>
        /// Each call creates a new formatter, so output from parallel calls does not get mixed
        /// together.
        /// </summary>
        IServiceCallOutputFormatter CreateFormatter();

        /// <summary>
        /// Start and End calls are expected to be written in matching pairs, including batch,
        /// container, parameter and document blocks.
        /// </summary>
        void WriteSCStart();
        void WriteSCName(string serviceCallName, string description);
        void WriteSCNameEx(string serviceCallName, string description, string typeAsString);

        void WriteSCStartTime();
        void WriteSCEndTime();

        void WriteSCBatchStart();
        void WriteSCBatchEnd();

        void WriteSCContainerStart(string name, string description);
        void WriteSCContainerEnd();

        void WriteSCEnd();

        void WriteValueName(string name);
        void WriteValue(string value, string description);
        void WriteCompleteValue(string name, string value, string description);

        void WriteKey(string keyName);

        /// <summary>
        /// Returns the text accumulated since the formatter was created.
        /// </summary>
        string GetFormattedOutput();

        void Append(string contentsToAppend);

        void DocumentStart(string startOff);
        void DocumentEnd(string finisher);

        void WriteStartInParams();
        void WriteEndInParams();

        void WriteStartOutParams();
        void WriteEndOutParams();

        void EndKey();

        void SetServiceCallBase(IServiceCallBase serviceCallBase);
    }
}
