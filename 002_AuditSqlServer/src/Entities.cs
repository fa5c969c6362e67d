/*
 * Entity Framework context with an empty model, connecting through the "Entities" config entry or
 * a caller-given name or connection string, configured by DbConfig.
 */
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.SqlServer;

namespace Audit.SqlServer
{
    [DbConfigurationType(typeof(DbConfig))]
    public class Entities : DbContext
    {
        public Entities(string nameOrConnectionString)
            :base(nameOrConnectionString)
        {
        }
        public Entities()
            : base("name=Entities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {            
        }

        static Entities()
        {
            // Null turns off database initialization, so EF neither creates nor checks the schema.
            Database.SetInitializer<Entities>(null);
        }
    }

    public class DbConfig : DbConfiguration
    {
        public DbConfig()
        {
            // SQL Server commands retry on transient errors; this strategy rejects user-started
            // transactions.
            this.SetExecutionStrategy("System.Data.SqlClient", () => new SqlAzureExecutionStrategy());
            // A bare database name without a connection string resolves to the v11.0 LocalDB
            // instance.
            SetDefaultConnectionFactory(new LocalDbConnectionFactory("v11.0"));
        }
    }
}
