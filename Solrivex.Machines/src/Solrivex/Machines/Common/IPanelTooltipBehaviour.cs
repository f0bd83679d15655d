/*
 * Registers and unregisters IPanelTooltipsSupport panels and toggles their tooltips; each toggle
 * takes an optional list of feature names that defaults to null.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Common
{
    public interface IPanelTooltipBehaviour
    {
        void RegisterPanel(IPanelTooltipsSupport panel);

        void RemovePanelRegistration(IPanelTooltipsSupport panel);

        void EnableTooltips(List<string> featureNames = null);

        void DisableTooltips(List<string> featureNames = null);
    }
}
