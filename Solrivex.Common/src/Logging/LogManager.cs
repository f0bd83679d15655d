using System.Diagnostics;
using System.Runtime.CompilerServices;
using MetroLog;

namespace Solrivex.Common.Logging
{
    /// <summary>
    /// Hands out MetroLog loggers named after the class that asks for them.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// The logger of the class whose code reads this property, e.g. from a static field
        /// initializer.
        /// </summary>
        public static ILogger CurrentClassLogger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var type = new StackFrame(1, false).GetMethod()?.DeclaringType;
                return type != null
                    ? LogManagerFactory.DefaultLogManager.GetLogger(type)
                    : LogManagerFactory.DefaultLogManager.GetLogger("Default");
            }
        }
    }
}
