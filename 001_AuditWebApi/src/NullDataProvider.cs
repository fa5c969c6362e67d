namespace Audit.Core.Providers;

/// <summary>
/// Discards every audit event.
/// </summary>
public class NullDataProvider : AuditDataProvider
{
}
