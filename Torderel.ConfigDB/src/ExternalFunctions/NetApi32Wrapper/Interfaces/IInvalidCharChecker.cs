namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    internal interface IInvalidCharChecker
    {
        bool CheckContainsInvalidChar(string text);
    }
}
