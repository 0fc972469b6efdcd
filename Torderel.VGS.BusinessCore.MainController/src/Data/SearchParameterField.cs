/*
 * Search fields offered as parameters, each with a German display label in its Description
 * attribute. The values 1 to 6 match SearchField, but the names differ and there are no Note or
 * ClientInformation members.
 */
using System.ComponentModel;


namespace Torderel.VGS.BusinessCore.MainController.Data
{
    public enum SearchParameterField
    {
        [Description("Keine")] None = 0,

        [Description("Prozessname")] ProcessName = 1,

        [Description("Prozesspunkt")] ActivityName = 2,

        [Description("Detailinformation")] ActivityDetail = 3,

        [Description("Ziel/Nutzen")] ActivityZielNutzen = 4,

        [Description("Verknüpfung")] CallingFunction = 5,

        [Description("Zuständigkeit")] Qualification = 6
    }
}
