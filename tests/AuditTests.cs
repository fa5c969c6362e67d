/*
 * Checks that the no-op scope factory discards through NullDataProvider, and how Entities turns
 * its argument into a connection: a full string is used as given, a bare name becomes a LocalDB
 * catalog, and no argument needs a config entry; the resolver must also supply SQL Azure retries
 * and no database initializer.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using Audit.Core.Providers;
using Audit.SqlServer;
using Audit.WebApi;
using Xunit;

public class AuditTests
{
    [Fact]
    public void NoOpScopeDiscardsThroughNullDataProvider()
    {
        Assert.IsType<NullDataProvider>(AuditScopeFactory.CreateNoOp().DataProvider);
    }

    [Fact]
    public void ConnectionStringOpensSqlServerWithRetriesAndNoInitializer()
    {
        const string cs = "Data Source=db;Initial Catalog=Audit";
        var connection = Assert.IsType<SqlConnection>(new Entities(cs).Database.Connection);
        Assert.Equal(cs, connection.ConnectionString);
        var resolver = DbConfiguration.DependencyResolver;
        Assert.IsType<SqlAzureExecutionStrategy>(
            resolver.GetService<Func<IDbExecutionStrategy>>(new ExecutionStrategyKey("System.Data.SqlClient", "db"))());
        Assert.IsType<NullDatabaseInitializer<Entities>>(resolver.GetService<IDatabaseInitializer<Entities>>());
    }

    [Fact]
    public void BareNameOpensLocalDbCatalog()
    {
        // The builder parses the string so the data source and catalog can be compared separately.
        var connection = new SqlConnectionStringBuilder(new Entities("Audit").Database.Connection.ConnectionString);
        Assert.Equal(@"(localdb)\v11.0", connection.DataSource);
        Assert.Equal("Audit", connection.InitialCatalog);
    }

    [Fact]
    public void DefaultConstructorNeedsConfigEntry()
    {
        var error = Assert.Throws<InvalidOperationException>(() => new Entities().Database.Connection);
        Assert.Contains("'Entities'", error.Message);
    }
}
