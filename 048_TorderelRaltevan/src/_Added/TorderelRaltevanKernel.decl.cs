namespace Torderel.Raltevan.Kernel
{
}
