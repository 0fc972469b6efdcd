/*
 * Names which field of a process or activity a search looks in; Undefined is zero, the default.
 */
namespace Torderel.VGS.BusinessCore.MainController.Data
{
    public enum SearchField
    {
        Undefined = 0,

        ProcessName = 1,

        ActivityName = 2,

        Detail = 3,

        Benefit = 4,

        Link = 5,

        Qualification = 6,

        Note = 7,

        ClientInformation = 8
    }
}
