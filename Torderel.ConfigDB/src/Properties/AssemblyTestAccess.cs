using System.Runtime.CompilerServices;

// The tests reach the internal API (IConfigDBIntern, data path bridge, service calls) as the
// program's own hosts do.
[assembly: InternalsVisibleTo("Torderel.ConfigDB.Tests")]
