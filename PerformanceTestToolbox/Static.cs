using System.Diagnostics;
using System.Reflection;

namespace Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox
{
    /// <summary>
    /// Static class with different functions and tooling
    /// </summary>
    internal class Static
    {
        /// <summary>
        /// Named after this assembly, so trace listeners are configured under the assembly name.
        /// </summary>
        internal static TraceSource Trace = new TraceSource(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
