namespace Torderel.VGS.Data
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Torderel.VGS.DataContracts;

    [XmlRoot("instanzpunktstatusliste")]
    [XmlInclude(typeof(ActivityState))]
    public class ActivityStateList : List<ActivityState>, IActivityStateList
    {
        /// <summary>
        /// A state that is not an ActivityState is added as null.
        /// </summary>
        public void AddState(IActivityState state)
        {
            this.Add(state as ActivityState);
        }
    }
}
