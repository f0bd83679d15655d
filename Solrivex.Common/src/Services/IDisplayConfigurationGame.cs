/*
 * Holds a settable display configuration.
 */
using Solrivex.Common.View;

namespace Solrivex.Common.Services
{
    public interface IDisplayConfigurationGame
    {
        IDisplayConfiguration DisplayConfiguration { get; set; }
    }
}
