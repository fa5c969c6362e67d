/*
 * Creates an audit scope wired to a NullDataProvider, so its events are not stored.
 */
using Audit.Core;
using Audit.Core.Providers;
using System.Runtime.CompilerServices;

namespace Audit.WebApi;

internal class AuditScopeFactory
{
    /// <summary>
    /// Keeps this call as its own stack frame instead of being inlined.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static AuditScope CreateNoOp() => AuditScope.Create(new AuditScopeOptions() { DataProvider = new NullDataProvider() });
}
