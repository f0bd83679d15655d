/*
 * Keeps a registry of tooltip-capable panels keyed by feature name and switches their tooltips on
 * or off, either all together or by name. Registration, removal and lookup all go through
 * FeatureName, so at most one panel per feature is held.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Common
{
    public class PanelTooltipBehaviour : IPanelTooltipBehaviour
    {
        private readonly Dictionary<string, IPanelTooltipsSupport> _panels = new Dictionary<string, IPanelTooltipsSupport>();

        public void RegisterPanel(IPanelTooltipsSupport panel)
        {
            // The first registration wins. A second panel with the same FeatureName is ignored,
            // not swapped in.
            if (!_panels.ContainsKey(panel.FeatureName))
            {
                _panels[panel.FeatureName] = panel;
            }
        }

        public void RemovePanelRegistration(IPanelTooltipsSupport panel)
        {
            // Removal goes by name alone, so it drops whichever panel holds that name, even if a
            // different instance was passed in.
            if (_panels.ContainsKey(panel.FeatureName))
            {
                _panels.Remove(panel.FeatureName);
            }
        }

        public void EnableTooltips(List<string> featureNames = null)
        {
            // A null list targets every registered panel, while an empty list targets none. Names
            // with no registered panel are skipped.
            if (featureNames != null)
            {
                foreach (var featureName in featureNames)
                {
                    if (_panels.TryGetValue(featureName, out var panel))
                    {
                        panel.EnableTooltips();
                    }
                }
            }
            else
            {
                foreach (var panel in _panels)
                {
                    panel.Value.EnableTooltips();
                }
            }
        }

        public void DisableTooltips(List<string> featureNames = null)
        {
            // Uses the same selection rules as EnableTooltips: null means all panels, and unknown
            // names are skipped.
            if (featureNames != null)
            {
                foreach (var featureName in featureNames)
                {
                    if (_panels.TryGetValue(featureName, out var panel))
                    {
                        panel.DisableTooltips();
                    }
                }
            }
            else
            {
                foreach (var panel in _panels)
                {
                    panel.Value.DisableTooltips();
                }
            }
        }
    }
}
