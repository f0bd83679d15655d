/*
 * Declares two marker attributes: SuspendAllAttribute carries no data, and SuspendGameAttribute
 * holds a KeepSounds flag that defaults to false.
 */
using Autofac;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    public class SuspendAllAttribute : System.Attribute
    {
    }

    public class SuspendGameAttribute : System.Attribute
    {
        public bool KeepSounds { get; }

        public SuspendGameAttribute(bool keepSound = false)
        {
            KeepSounds = keepSound;
        }
    }
}
