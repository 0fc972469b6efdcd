namespace Torderel.SiPa.Info
{
}
