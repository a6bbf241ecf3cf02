// Stand-in for EFOracleProvider's EFOracleConnection (Entity Framework provider for Oracle), which no
// package registry serves. Ellatro.Common35 only tests a connection's type against it.
using System.Data.Common;

namespace EFOracleProvider
{
    public abstract class EFOracleConnection : DbConnection { }
}
