namespace Torderel
{
    public enum AdressatenFilter
    {
        AllAdressaten = 0,
        OnlyActiveAdressaten = 1,
    }
}
