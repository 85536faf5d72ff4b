// Stand-in for SQL Server's Entity Framework provider: the provider factory, registered under
// <system.data><DbProviderFactories>, that hands connections to MySqlConnector (MariaDB) and
// offers the provider services Entity Framework asks for.
using System;
using System.Data.Common;
using MySqlConnector;

namespace BibliotekaWeb.MariaDb
{
    public sealed class MariaDbProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly MariaDbProviderFactory Instance = new MariaDbProviderFactory();

        static MariaDbProviderFactory()
        {
            // Mono's System.Data.Entity ships without its XML schemas; the EntityFramework 6 package
            // embeds the same resources under the same names. Entity Framework asks for this factory
            // before it reads the model, so the handler is in place in time.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith("System.Data.Resources.") ? typeof(System.Data.Entity.DbContext).Assembly : null;
        }

        public override DbConnection CreateConnection()
        {
            return new MySqlConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new MySqlCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new MySqlParameter();
        }

        public override DbConnectionStringBuilder CreateConnectionStringBuilder()
        {
            return new MySqlConnectionStringBuilder();
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? MariaDbProviderServices.Instance : null;
        }
    }
}
