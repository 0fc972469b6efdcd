using System;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    public partial class WizardStarkSchwachService
    {
        public IDrsLightAllData GetDatas(int zmsdId, int knotenId, string progPath)
        {
            throw new NotSupportedException();
        }
    }
}
