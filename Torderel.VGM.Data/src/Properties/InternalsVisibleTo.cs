using System.Runtime.CompilerServices;

// The catalogue writing of Datenzugriff (AddBezeichnung, AddQuelle, AddMuster, LoescheMuster) is
// internal to the assembly; its tests reach it.
[assembly: InternalsVisibleTo("Torderel.VGM.Data.Tests")]
