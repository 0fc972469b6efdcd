using System;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    /// <summary>
    /// Both identifiers are independent random GUIDs in the default hyphenated format.
    /// </summary>
    internal class GuidGenerate : IGuidGenerate
    {
        public string GenerateGuidForDataPath()
        {
            return Guid.NewGuid().ToString();
        }

        public string GenerateGuidForDataEnvironment()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
