/*
 * Holds an audit data provider: a scope takes it from the options and keeps it read-only.
 */
namespace Audit.Core;

public abstract class AuditDataProvider
{
}

public class AuditScopeOptions
{
    public AuditDataProvider DataProvider { get; set; }
}

public class AuditScope
{
    private AuditScope(AuditDataProvider dataProvider) => DataProvider = dataProvider;

    public AuditDataProvider DataProvider { get; }

    /// <summary>
    /// A null options argument throws NullReferenceException.
    /// </summary>
    public static AuditScope Create(AuditScopeOptions options) => new AuditScope(options.DataProvider);
}
