/*
 * A feature-named panel whose tooltips can be enabled and disabled on request.
 */
using Solrivex.Features.FeatureSystem;

namespace Solrivex.Machines.Common
{
    public interface IPanelTooltipsSupport : IFeatureNameHolder
    {
        void EnableTooltips();

        void DisableTooltips();
    }
}
